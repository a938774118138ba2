/*
 * Reshapes DataTables for export and clears an export flag on customer rows. DtSelectByComns2
 * builds a new table with only the columns named in a comma-separated list of "key:name" pairs,
 * copying matching values as strings. updateDataTableComns works on the caller's table in place:
 * it renames columns whose names match a pair's first part and drops the rest. updateDtByIds sends
 * batched UPDATE statements for the cust_no values found in a table. Each method rethrows any
 * failure as a plain Exception carrying only the original message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BasicInfo;
using Customerinfo.operateHelp;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Data;
using NPOI.HSSF.Util;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 数据导出
    /// </summary>
    public partial class frmExportData : FormBase
    {

        #region 方法
        /// <summary>
        /// 从table查询指定列
        /// </summary>
        /// <param name="oDT">需要查询的表</param>
        /// <param name="sqlStr">需要查询的列名列表(1:A,2:B)</param>
        /// <returns></returns>
        public static DataTable DtSelectByComns2(DataTable oDT, string sqlStr)
        {
            DataRow dr;
            int i, j;
            try
            {

                DataTable dtToP = new DataTable();
                ///返回结果表
                string strCol = sqlStr;
                ///用分离的方式将列名列表出来
                string[] sChildForCol = strCol.Split(',');
                for (int x = 0; x < sChildForCol.Length; x++)
                {
                    // Swapping ':' for ',' and then splitting gives the same result as splitting
                    // on ':', so "1:A" becomes ["1","A"]; a pair without ':' makes index 1 throw.
                    sChildForCol[x] = sChildForCol[x].Replace(":", ",");
                    string[] sColChild = sChildForCol[x].Split(',');

                    // Only the part after ':' is used, and it becomes the column name; a repeated
                    // name makes Columns.Add throw.
                    dtToP.Columns.Add(sColChild[1]);
                    ///查询需要的信息输入表会返回给调用程序
                }


                DataRow dr1 = null;
                foreach (DataRow r1 in oDT.Rows)
                {
                    dr = r1;
                    dr1 = dtToP.NewRow();
                    // Values are matched by trimmed column name, so a listed name must equal a
                    // source column's name; listed columns absent from the source stay empty in
                    // every row.
                    for (i = 0; i < oDT.Columns.Count; i++)
                    {
                        for (j = 0; j < dtToP.Columns.Count; j++) ///寻找字段名
                        {
                            if (dtToP.Columns[j].ToString().Trim() == oDT.Columns[i].ToString().Trim())
                            {
                                dr1[j] = dr[i].ToString();
                                break;
                            }
                        }
                    }
                    // Adds the row's values as a new row; the row built by NewRow is never
                    // attached itself.
                    dtToP.Rows.Add(dr1.ItemArray);
                    ///增加一行
                }
                return dtToP; /////返回由数据的表
            }
            catch (Exception except)
            {
                throw new Exception(except.Message);
            }


        }
        /// <summary>
        /// 将指定的字段名替换成指定的中文名称
        /// </summary>
        /// <param name="oDT"></param>
        /// <param name="sqlStr">(英文列名:中文)</param>
        /// <returns></returns>
        public static DataTable updateDataTableComns(DataTable oDT, string sqlStr)
        {
            int j;
            try
            {

                string strCol = sqlStr;
                ///用分离的方式将列名列表出来
                string[] sChildForCol = strCol.Split(',');
                // Walks columns from last to first so removing column j does not shift the columns
                // still to be visited.
                for (j = oDT.Columns.Count - 1; j >= 0; j--)
                {
                    bool found = false;
                    for (int x = 0; x < sChildForCol.Length; x++)
                    {
                        // The array is rewritten on every outer pass; after the first pass there
                        // are no ':' left, so the replace changes nothing.
                        sChildForCol[x] = sChildForCol[x].Replace(":", ",");
                        string[] sColChild = sChildForCol[x].Split(',');

                        // Matches on the part before ':' ignoring case, so "name:姓名" renames a
                        // column "NAME" to 姓名.
                        if (string.Equals(oDT.Columns[j].ColumnName, sColChild[0], StringComparison.OrdinalIgnoreCase))
                        {
                            oDT.Columns[j].ColumnName = sColChild[1];
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        // Any column not named in the list is removed from the caller's table.
                        oDT.Columns.Remove(oDT.Columns[j].ColumnName);
                    }

                }
                return oDT;
            }
            catch (Exception except)
            {
                throw new Exception(except.Message);
            }
        }
        #endregion

        #region 客户信息页面中导出列表
        /// <summary>
        ///一次导出数据
        /// </summary>
        /// <param name="dt"></param>
        public void updateDtByIds(DataTable dt)
        {


            String Ids = "";
            String sql;
            int index = 0;
            int count = 0;
            try
            {
                Database = new dbOperate();
                Ids = "";
                count = 0;
                sql = "";
                for (index = 0; index < dt.Rows.Count; index++)
                {
                    string custNo = dt.Rows[index]["cust_no"].ToString().Trim();
                    // Only all-digit cust_no values are put into the IN list; blank or other
                    // values are skipped and not counted.
                    if (!Regex.IsMatch(custNo, @"^\d+$"))
                    {
                        continue;
                    }
                    count++;
                    Ids += custNo + ",";
                    // Sends one UPDATE per 200 ids; 450 valid rows give updates of 200, 200 and
                    // then 50.
                    if (count >= 200)
                    {
                        // Substring drops the trailing comma left by the concatenation.
                        sql = "UPDATE MT_CUSTOMER SET IS_EXPORT = 0 WHERE cust_no in (" + Ids.Substring(0, Ids.Length - 1) + ")";
                        Database.ExecuteSql(sql);
                        count = 0;
                        Ids = "";
                    }
                }

                // Sends the final partial batch; an empty table or one with no valid ids sends
                // nothing.
                if (count > 0)
                {
                    sql = "UPDATE MT_CUSTOMER SET IS_EXPORT = 0 WHERE cust_no in (" + Ids.Substring(0, Ids.Length - 1) + ")";
                    Database.ExecuteSql(sql);
                }




            }
            catch (Exception except)
            {
                throw new Exception(except.Message);



            }
        }
        #endregion
    }
}
