/*
 * Turns task and search data into JSON strings and builds a paging fragment from fixed pieces
 * fetched by LookupByIndex. InvokeFormGetSearchList counts the matching rows, fetches one page of
 * them and calls ShowByPage to attach the pager to that page. In all three methods any exception
 * is caught and an empty string is returned.
 */
using System.Data;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public partial class frmCsMain: FormBase
    {
        /// <summary>
        /// 调用多个方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string InvokeFormGetMainTaskList()
        {
            try
            {
                string json = "";
                // SearchMainTaskList supplies the table and ToJson serializes it; a failure in
                // either step yields "".
                DataTable dt = SearchMainTaskList();
                json = ToJson(dt);
                return json;
            }
            catch (Exception e)
            {
                return "";
            }
        }

        /// <summary>
        /// 调用方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ShowByPage(string pagesize, string pagenum, int dataCount, string JSFunctionName)
        {
            try
            {
                int pageSize1 = str2int(pagesize);
                // Total pages are rounded up, e.g. 45 records at size 10 give 4 full pages plus a
                // remainder of 5, so 5 pages; a page size of 0 throws here and the method returns
                // "".
                int pageCount1 = dataCount / pageSize1;//pageCount1=总页数
                int pageCount2 = dataCount % pageSize1;
                string str = "";
                if (pageCount2 != 0)
                {
                    pageCount1 = pageCount1 + 1;
                }
                // A single page needs no pager, so nothing is emitted.
                if (pageCount1 == 1)
                {
                    return "";
                }
                int showPage = str2int(pagenum); //当前页
                string prevPage = "";
                // Before page 1 there is no page number, so a fixed looked-up value takes its
                // place.
                int prevPageNum = showPage - 1;
                if (prevPageNum >= 1)
                {
                    prevPage = prevPageNum.ToString();
                }
                else
                {
                    prevPage = LookupByIndex(38806);
                }
                str = str + LookupByIndex(41412) + pageCount1 + LookupByIndex(41464) + dataCount + LookupByIndex(41474) + JSFunctionName + LookupByIndex(41528) + JSFunctionName + LookupByIndex(41598) + prevPage + LookupByIndex(41606);
                int startPage;
                int endPage;
                // Past page 4 the window reaches up to three pages on each side of the current
                // page, e.g. page 6 of 10 shows 3..9. Near the end it is shifted back to keep
                // seven pages, e.g. page 9 of 10 gives end 10 and start 4.
                if (showPage > 4)
                {
                    endPage = pageCount1;
                    if (showPage + 3 <= pageCount1)
                    {
                        endPage = showPage + 3;
                    }
                    startPage = 1;
                    if (endPage - showPage >= 3)
                    {
                        startPage = showPage - 3;
                    }
                    else if (endPage >= 7)
                    {
                        startPage = endPage - 6;
                    }
                }
                else
                {
                    // On pages 1–4 the window is pages 1..7, or 1..pageCount1 when there are seven
                    // pages or fewer.
                    endPage = 7;
                    if (pageCount1 <= 7)
                    {
                        endPage = pageCount1;
                    }
                    startPage = 1;
                }
                for (int i = startPage; i <= endPage; i++)
                {
                    // The current page gets its own fixed markup with no JSFunctionName call;
                    // other pages pass their number to JSFunctionName.
                    if (i == showPage)
                    {
                        str = str + LookupByIndex(41632) + i + LookupByIndex(41648);
                    }
                    else
                    {
                        str = str + LookupByIndex(41666) + JSFunctionName + LookupByIndex(41598) + i + LookupByIndex(41710) + i + LookupByIndex(41722);
                    }
                }
                // The next and last entries are added only when the current page is not the last
                // page.
                if (showPage != pageCount1)
                {
                    str = str + LookupByIndex(41666) + JSFunctionName + LookupByIndex(41598) + (showPage + 1) + LookupByIndex(41734) + JSFunctionName + LookupByIndex(41598) + pageCount1 + LookupByIndex(41800);
                }

                return str;
            }
            catch (Exception e)
            {
                return "";
            }

        }



        /// <summary>
        /// 进行查询操作
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string InvokeFormGetSearchList(string taskId, int page, int pageCount, string where)
        {
            try
            {
                string json = "";
                where = ParseCustomerRecords(where);

                dbOperate dbo = new dbOperate();
                // Single quotes in taskId are doubled before it is concatenated into strWhere; a
                // null taskId stays null.
                string safeTaskId = taskId == null ? null : taskId.Replace("'", "''");
                string strWhere = LookupByIndex(41824) + safeTaskId + LookupByIndex(41924) + where + LookupByIndex(35772);
                string countSql = LookupByIndex(41930) + strWhere;
                // The total from countSql drives the pager's page count, not just the rows on this
                // page.
                int count = Convert.ToInt32(dbo.GetSingle(countSql));
                // Rows to skip for 1-based pages, e.g. page 3 at 20 rows per page skips 40.
                int startRow = (page - 1) * pageCount;
                // The format is built from looked-up text around pageCount and startRow; the two
                // arguments fill its placeholders.
                string strSql = string.Format(string.Concat(LookupByIndex(42026), pageCount, LookupByIndex(42168), startRow), ConfigUtil.m_queryStr, strWhere);
                DataSet ds = dbo.Query(strSql);
                if (ds.Tables[0].Rows.Count != 0)
                {
                    // The pager is stored in a new dtTable column on the first row only.
                    ds.Tables[0].Columns.Add("dtTable");
                    ds.Tables[0].Rows[0]["dtTable"] = ShowByPage(pageCount.ToString(), page.ToString(), count, "toPage");
                }
                else
                {
                    // An empty result still gets one row with an empty dtTable, so the JSON is
                    // never an empty array.
                    ds.Tables[0].Columns.Add("dtTable");
                    DataRow dr = ds.Tables[0].NewRow();
                    dr["dtTable"] = "";
                    ds.Tables[0].Rows.Add(dr);
                }
                json = ToJson(ds.Tables[0]);
                return json;
            }
            catch (Exception e)
            {
                return "";
            }
        }
    }
}
