/*
 * Fills the main form's data-source combo box with a fixed list of customer-source categories, and
 * loads every CustomerInfo row in a set sort order. BuildFileList writes only to
 * dataSourceComboBox and rethrows failures. SearchMainTaskList returns a table to its caller and
 * reports errors in a message box instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Customerinfo
{
    public partial class frmCsMain : FormBase
    {
        private void BuildFileList()
        {
            try
            {
                DataTable table = new DataTable();
                table.Columns.Add("value");
                table.Columns.Add("text");
                // Each entry uses the same string as its config value and its display text.
                List<operateHelp.filedData> list = new List<operateHelp.filedData>();
                operateHelp.filedData item = new operateHelp.filedData();
                item.filedConfigValue = "检测合作";
                item.displayExt = "检测合作";
                list.Add(item);
                item = new operateHelp.filedData();
                item.filedConfigValue = "网络营销";
                item.displayExt = "网络营销";
                list.Add(item);
                item = new operateHelp.filedData();
                item.filedConfigValue = "会议邀请";
                item.displayExt = "会议邀请";
                list.Add(item);
                item = new operateHelp.filedData();
                item.filedConfigValue = "刊物编辑合作";
                item.displayExt = "刊物编辑合作";
                list.Add(item);
                item = new operateHelp.filedData();
                item.filedConfigValue = "自然来源";
                item.displayExt = "自然来源";
                list.Add(item);
                item = new operateHelp.filedData();
                item.filedConfigValue = "自我注册";
                item.displayExt = "自我注册";
                list.Add(item);
                item = new operateHelp.filedData();
                item.filedConfigValue = "篮色助手";
                item.displayExt = "篮色助手";
                list.Add(item);
                item = new operateHelp.filedData();
                item.filedConfigValue = "搜索引擎来源";
                item.displayExt = "搜索引擎来源";
                list.Add(item);
                item = new operateHelp.filedData();
                item.filedConfigValue = "CAL新客户开拓";
                item.displayExt = "CAL新客户开拓";
                list.Add(item);
                item = new operateHelp.filedData();
                item.filedConfigValue = "其他";
                item.displayExt = "其他";
                list.Add(item);
                item = new operateHelp.filedData();
                item.filedConfigValue = "电销开拓";
                item.displayExt = "电销开拓";
                list.Add(item);
                // The placeholder row goes in first, so the bound list shows it above the eleven
                // categories, twelve rows in all.
                DataRow row = table.NewRow();
                row["value"] = "---请选择---";
                row["text"] = "---请选择---";
                table.Rows.Add(row);
                foreach (operateHelp.filedData data in list)
                {
                    row = table.NewRow();
                    row["value"] = data.filedConfigValue;
                    row["text"] = data.displayExt;
                    table.Rows.Add(row);
                }
                this.dataSourceComboBox.DataSource = table;
                // Every row holds the same string in both columns, so binding display to "value"
                // and value to "text" still gives matching shown text and SelectedValue.
                this.dataSourceComboBox.DisplayMember = "value";
                this.dataSourceComboBox.ValueMember = "text";
            }
            catch (Exception exception)
            {
                // The full exception text, including type and stack trace, becomes the message of
                // a new plain Exception passed to the caller.
                throw new Exception(exception.ToString());
            }
        }

        public DataTable SearchMainTaskList()
        {
            string sql = "";
            DataTable dataTable = new DataTable();
            try
            {
                operateHelp.dbOperate db = new operateHelp.dbOperate();
                // Rows sort by flag, then newest-first on CustomerAge, then CustomerSource, then
                // descending CustomerGrade and ProjectAge, then by name.
                sql = "select * from CustomerInfo order by flag,CustomerAge DESC,CustomerSource,CustomerGrade DESC,ProjectAge desc,CustomerName";
                // If search returns something other than a DataTable, the cast fails inside the
                // try and is handled below.
                return (DataTable)db.search(sql);
            }
            catch (Exception exception)
            {
                // On any failure the caller gets an empty table with no columns, not null.
                MessageBox.Show(exception.Message);
                return dataTable;
            }
        }
    }
}
