/*
 * A partial form class whose public methods each return a string and return an empty string if
 * anything throws. One serializes the main task list to JSON. Another builds a pager string from a
 * page size, current page and row total. The third runs a count query and then a paged query, and
 * uses the pager method to attach the pager string to the result before serializing it.
 */
namespace Customerinfo
{
    using Customerinfo.operateHelp;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class frmCsMain : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string InvokeFormGetMainTaskList()
        {
            DataTable table=null;
            try
            {
                string str2 = "";
                // The JSON is built from whatever table SearchMainTaskList returns; any exception
                // there or in the serialization gives "".
                table = this.SearchMainTaskList();
                return Tools.GetJson(table);
            }
            catch (Exception)
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ShowByPage(string pagesize, string pagenum, int dataCount, string JSFunctionName)
        {
            string str = "";
            string prev = "";
            int size = 0;
            int pageTotal = 0;
            int current = 0;
            int start = 1;
            int end = 0;

            try
            {
                // A page size of zero makes the division below throw, so the catch returns "".
                size = Convert.ToInt32(pagesize);
                // This rounds the page total up, e.g. 95 rows at 10 per page gives 9 remainder 5,
                // so 10 pages.
                pageTotal = dataCount / size;
                if ((dataCount % size) != 0)
                {
                    pageTotal++;
                }
                // A single page produces an empty pager; zero rows gives a total of 0 and does not
                // return here.
                if (pageTotal == 1)
                {
                    return str;
                }
                current = Convert.ToInt32(pagenum);
                if ((current - 1) >= 1)
                {
                    prev = (current - 1).ToString();
                }
                else
                {
                    prev = "";
                }
                str = str + "" + pageTotal + "" + dataCount + "" + JSFunctionName + "" + JSFunctionName + "" + prev + "";
                // Past page 4 the window ends at most three pages ahead, e.g. current 9 of 10
                // gives end 10; since end minus current is under 3 and end is at least 7, start is
                // 4, showing pages 4 to 10.
                if (current > 4)
                {
                    end = pageTotal;
                    if ((current + 3) <= pageTotal)
                    {
                        end = current + 3;
                    }
                    start = 1;
                    if ((end - current) >= 3)
                    {
                        start = current - 3;
                    }
                    else if (end >= 7)
                    {
                        start = end - 6;
                    }
                }
                else
                {
                    // For pages 1 to 4 the window is fixed at pages 1 to 7, or fewer when there
                    // are fewer pages.
                    end = 7;
                    if (pageTotal <= 7)
                    {
                        end = pageTotal;
                    }
                    start = 1;
                }
                for (int i = start; i <= end; i++)
                {
                    // Only pages other than the current one get the function name added; the
                    // current page is added as a bare number.
                    if (i != current)
                    {
                        str = str + "" + JSFunctionName + "" + i + "" + i + "";
                    }
                    else
                    {
                        str = str + "" + i + "";
                    }
                }
                // On the last page the next and last parts are left off.
                if (current == pageTotal)
                {
                    return str;
                }
                str = str + "" + JSFunctionName + "" + (current + 1) + "" + JSFunctionName + "" + pageTotal + "";
                return str;
            }
            catch (Exception)
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string InvokeFormGetSearchList(string taskId, int page, int pageCount, string where)
        {
            dbOperate operate;
            string str = "";
            string proc = "";
            int num = 0;
            int num2 = 0;
            string str4 = "";
            string sql = "";
            DataRow row;
            string[] paraKeys=null;
            object[] paraVals=null;

            try
            {
                where = this.BuildExportText(where);
                operate = new dbOperate();
                paraKeys = new string[5];
                paraKeys[0] = "@SuperUserID";
                // Single quotes in the task id and filter are doubled before they are joined into
                // the parameter text shared by both queries.
                paraKeys[1] = (taskId ?? "").Replace("'", "''");
                paraKeys[2] = "@isShowPrivacyField";
                paraKeys[3] = (where ?? "").Replace("'", "''");
                paraKeys[4] = "@SearchWhere";
                str4 = string.Concat(paraKeys);
                proc = "GetAllCustomerInfo_count" + str4;
                // The total row count from the count query feeds the pager below.
                num = Convert.ToInt32(operate.GetSingle(proc));
                // This is a zero-based row offset, e.g. page 3 with 20 per page gives 40.
                num2 = (page - 1) * pageCount;
                paraVals = new object[4];
                paraVals[0] = "@PageSize";
                paraVals[1] = pageCount;
                paraVals[2] = "@PageIndex";
                paraVals[3] = num2;
                sql = string.Concat(paraVals) + queryStr + str4;
                DataSet ds = operate.Query(sql);
                // The pager string goes only into the first row's gridType column.
                if (ds.Tables[0].Rows.Count != 0)
                {
                    ds.Tables[0].Columns.Add("gridType");
                    ds.Tables[0].Rows[0]["gridType"] = this.ShowByPage(pageCount.ToString(), page.ToString(), num, "InvokeGetPubSearchData");
                }
                else
                {
                    // When there are no rows, a blank row with an empty gridType is added, so the
                    // JSON still holds one row.
                    ds.Tables[0].Columns.Add("gridType");
                    row = ds.Tables[0].NewRow();
                    row["gridType"] = "";
                    ds.Tables[0].Rows.Add(row);
                }
                str=Tools.GetJson(ds.Tables[0]);
                return str;
            }
            catch (Exception)
            {
                return "";
            }
        }

    }
}
