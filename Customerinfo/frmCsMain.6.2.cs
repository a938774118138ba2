/*
 * Builds a text from a pipe-separated description and runs a stored procedure that changes a
 * user's state. BuildExportText splits its input into filter, column and value sections and
 * appends text for each section to one result string. The value section can read rows from the
 * DataTable bound to dataSourceComboBox. InvokeFormModifyUserState passes both arguments through
 * QuoteSql before putting them into the exec text for dbOperate.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using Newtonsoft.Json;

namespace Customerinfo
{
    public partial class frmCsMain : FormBase
    {

        private string BuildExportText(string source)
        {
            try
            {
                string[] sections = new string[3]; string[] filterItems; string[] columnItems;
string[] valueItems; string[] itemParts; string result; string name; string kind;
string tail; DataTable table; int i; int row;
// When source is empty, sections keeps three null entries, so the Split below throws and the catch
// returns an empty string.
if (source != "")
{
        sections = source.Split('|');
}
       // Input with fewer than three pipe-separated sections fails on the index and also ends in
       // the catch.
       filterItems = sections[0].Split('+');
        columnItems = sections[1].Split('+');
       valueItems = sections[2].Split('+');
result = "";
    for (i = 0; i < filterItems.Length; i++)
    {
// Each item is read as "name,kind"; an item without a comma makes itemParts[1] throw.
itemParts = filterItems[i].Split(',');
name = itemParts[0].Trim();
kind = itemParts[1].Trim();
       if (kind == "")
            {
           if (name == "")
               result += "";
           else
               result += "" + name + "";
            }
}

for (i = 0; i < columnItems.Length; i++)
{
    itemParts = columnItems[i].Split(',');
    name = itemParts[0];
    kind = itemParts[1];
    if (name.ToLower() == "".ToLower())
    {
        if (kind == "")
            result += "" + "" + "" + "" + "" + "" + "" + "" + "" + "" + "" + "";
        else if (kind == "")
            result += "";
        else if (kind == "")
            result += "" + "" + "" + "";
        else if (kind == "")
            result += "" + "";
    }
}

tail = "";
for (i = 0; i < valueItems.Length; i++)
{
    itemParts = valueItems[0].Split(',');
    name = itemParts[0].Trim();
    kind = itemParts[1].Trim();
    // An empty kind stops the value loop and keeps the current tail.
    if (string.IsNullOrEmpty(kind))
        break;
    if (name == "")
    {
        table = dataSourceComboBox.DataSource as DataTable;
        tail = "";
        // With 4 rows, rows 1 to 3 are appended, and the loop breaks at row 3.
        for (row = 1; row < table.Rows.Count; row++)
        {
            if (row != table.Rows.Count - 1)
            {
                tail = tail + "" + table.Rows[row][""] + "" + kind + "";
            }
            else
            {
                tail = tail + "" + table.Rows[row][""] + "" + kind + "";
                break;
            }
        }
    }
    else
    {
        // tail is replaced here, so only the last processed value item reaches result.
        tail = "" + name + "" + kind + "";
    }
}
result += tail;
return result;
            }
            catch 
            {
                return "";
            }
        }

        //--客户端修改用户状态---
        public int InvokeFormModifyUserState(string id, string userState)
        {
            try
            {
                int i = 0; string strSql;
strSql = "exec pp_sys_InvokeFormModifyUserState '" + QuoteSql(userState) + "','" + QuoteSql(id) + "'";
                dbOperate dbOper = new dbOperate();
// Any exception, including a failed connection, returns -1 instead.
i = dbOper.DBConnReturn(strSql);
return i;
            }
            catch 
            {
                return -1;
            }
        }

        private static string QuoteSql(string value)
        {
            // Doubling quotes turns O'Neil into O''Neil inside the literal; a null value is passed
            // through as null.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
