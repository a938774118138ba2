/*
 * Fills the reason-for-purchase combo box from a fixed, coded list with a blank first entry, and
 * loads the customer task list into a DataTable through dbOperate. LoadInfoItems builds a
 * two-column table in memory and binds it to CustomerComboBox. SearchMainTaskList reads the
 * CustomerInfo table through ExecuteQuery and passes any failure on as a plain Exception. The two
 * methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public partial class frmCsMain : FormBase
    {

        #region 本类中涉及到的功能函数
        /// <summary>
        /// 功能描述:下拉控件赋值 
        /// 输入参数:
        /// 返回:
        /// 逻辑:
        /// </summary>
        private void LoadInfoItems()
        {
            // Both variables are reused for every entry, but each step makes a new filedData or a
            // new row, so the entries already added are not overwritten.
            filedData tmpfiledData;
            DataRow tmpRow;
            try
            {
                ///生成一个下来列表的数据信息，当使用下拉列表的时候，下拉列表有固定的数据结构，需要数据集合信息。使用数据集方式
                DataTable dt = new DataTable();
                // These column names must match the ValueMember and DisplayMember set at the end
                // of the method, or the binding fails.
                dt.Columns.Add("Value");
                dt.Columns.Add("DisplayText");
                // 生成下拉列表的数据信息
                List<filedData> imglist = new List<filedData>();
                // The codes run as strings "1" to "16" in list order. Those strings, not the
                // labels, are what the combo box returns as its SelectedValue.
                tmpfiledData = new filedData { Alias = "一：汽车使用需要" };
                tmpfiledData.Name = "1";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "二：为子女购车" };
                tmpfiledData.Name = "2";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "三：为家人购车" };
                tmpfiledData.Name = "3";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "四：备用车辆购买" };
                tmpfiledData.Name = "4";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "五：炫耀性购车" };
                tmpfiledData.Name = "5";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "六：炒作" };
                tmpfiledData.Name = "6";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "七：买车送车" };
                tmpfiledData.Name = "7";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "八：美观/品牌认可" };
                tmpfiledData.Name = "8";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "九：产品力－动力" };
                tmpfiledData.Name = "9";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "十：产品力－操控" };
                tmpfiledData.Name = "10";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "十一：产品力－空间" };
                tmpfiledData.Name = "11";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "十二：产品力－舒适性" };
                tmpfiledData.Name = "12";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "十三：产品力－配置高" };
                tmpfiledData.Name = "13";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "十四：价格优惠" };
                tmpfiledData.Name = "14";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "十五：经销商服务" };
                tmpfiledData.Name = "15";
                imglist.Add(tmpfiledData);
                tmpfiledData = new filedData { Alias = "十六：其他" };
                tmpfiledData.Name = "16";
                imglist.Add(tmpfiledData);

                // The blank row goes first, so the finished table has 17 rows. Index 0 has Value
                // "", meaning no reason was chosen, and index 1 holds code "1".
                tmpRow = dt.NewRow();
                tmpRow["Value"] = "";
                tmpRow["DisplayText"] = "";
                dt.Rows.Add(tmpRow);
                foreach (filedData fld in imglist)
                {
                    tmpRow = dt.NewRow();
                    tmpRow["Value"] = fld.Name;
                    tmpRow["DisplayText"] = fld.Alias;
                    dt.Rows.Add(tmpRow);
                }
                //下拉列表数据显示赋值
                CustomerComboBox.DataSource = dt;
                // Both member names point at columns added to dt, which is already the DataSource.
                CustomerComboBox.ValueMember = "Value";
                CustomerComboBox.DisplayMember = "DisplayText";
            }
            catch (Exception err)
            {
                // The caller gets a plain Exception that carries only the original message. The
                // original exception type and stack trace are not passed on.
                throw (new Exception(err.Message));
            }

        }


        #endregion
        /// <summary>
        /// 函数描述：检索客户信息
        /// 参数：无
        /// 返回值 ：DataTable
        /// </summary>

        public DataTable SearchMainTaskList()
        {
            string strSql;
            DataTable dt;
            try
            {
                dbOperate dbo = new dbOperate();
                strSql = "select * from CustomerInfo order by flag,CustomerAge DESC,CustomerSource,CustomerGrade DESC,ProjectAge desc,CustomerName";
                dt = dbo.ExecuteQuery(strSql);
                return dt;
            }
            catch (System.Exception err)
            {
                // An exception from creating dbOperate or from the query is passed on as a plain
                // Exception, so callers can tell a failed search from one that found no rows.
                throw (new Exception(err.Message));
            }
        }
    }
}
