/*
 * Static helpers behind a customer search screen that move data between database tables, WinForms
 * grids and a page hosted in a WebBrowser control. The query and paging methods build SQL from
 * ConfigUtil templates plus caller-supplied conditions. They run it through one shared dbOperate
 * instance and cut the results into pages of PublicData.DataNum rows. The update and delete
 * methods keep whlbk task rows in step with kh_result_bak: after result rows change, they recount
 * them and write the counts back into the child ymnr and parent jsjg (and ymnrmax) columns. Values
 * bound for storage pass through GetAddUserData, which strips markup and clips length per field,
 * while WriteToWeb pushes a selected grid row into page script and may look up phone numbers over
 * HTTP.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Net;
using Customerinfo.operateHelp;
using System.Data;
using System.Threading;
using System.Text.RegularExpressions;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// Every member is static and the only shared state is the dbOperate field, so callers use the
    /// class name directly and never create instances.
    /// </summary>
    public class BusinessUtil
    {
        /// <summary>
        /// One connection helper reused by every query, update and delete below; it is created
        /// once, when the type is first used.
        /// </summary>
        static dbOperate mydbOp = new dbOperate();
        /// <summary>
        /// Copies the first selected row of dgvContor into the page hosted by wb through the page
        /// script functions changename and addRow, and does nothing when no row is selected. Cell
        /// names are a prefix plus the field name: the grid's own name for grids named skdx or
        /// khzl, otherwise HeaderText_. Any exception, such as a missing cell or a script error, is
        /// logged with the tag wirtTOWEB and swallowed, so the caller never sees a failure.
        /// </summary>
        public static void WriteToWeb(DataGridView dgvContor, WebBrowser wb, List<filedData> filedList)
        {
            try
            {
                if (dgvContor.SelectedRows.Count > 0)
                {
                    string name = "HeaderText_";
                    string[] par = new string[2];
                    string yys = "";
                    // The two known grids first fill the page header targets skr, syqx and swdz;
                    // they read different columns (skr and swdz versus khmch and khdz) but make
                    // the same three script calls.
                    if (dgvContor.Name == "skdx")
                    {
                        wb.Document.InvokeScript("changename", new string[] { "skr", dgvContor.SelectedRows[0].Cells["skr"].Value.ToString(), dgvContor.SelectedRows[0].Cells["shdh"].Value.ToString() });
                        wb.Document.InvokeScript("changename", new string[] { "syqx", "",dgvContor.SelectedRows[0].Cells["swdz"].Value.ToString() });
                        wb.Document.InvokeScript("changename", new string[] { "swdz", "",dgvContor.SelectedRows[0].Cells["swdz"].Value.ToString() });       
                        name = "skdx";
                    }
                    else if (dgvContor.Name == "khzl")
                    { 
                        wb.Document.InvokeScript("changename", new string[] { "skr", dgvContor.SelectedRows[0].Cells["khmch"].Value.ToString(), dgvContor.SelectedRows[0].Cells["shdh"].Value.ToString() });
                        wb.Document.InvokeScript("changename", new string[] { "syqx", "", dgvContor.SelectedRows[0].Cells["khdz"].Value.ToString() });
                        wb.Document.InvokeScript("changename", new string[] { "swdz", "", dgvContor.SelectedRows[0].Cells["khdz"].Value.ToString() });
                        name = "khzl";
                    }
                    // par is reused for every addRow call: slot 0 holds the field name and slot 1
                    // the display text, and both are overwritten before each call.
                    par = new string[2];
                    foreach (filedData filed in filedList)
                    {
                        // Only fields whose ShowDetailed is exactly y become rows on the page, and
                        // the order of filedList decides the row order.
                        if (filed.ShowDetailed == "y")
                        {
                            string nameFiled = name + filed.Name;
                            par[0] = filed.Name;
                            // khfbdm is shown together with the row's khzt status cell: khfbdm A01
                            // with khzt 3 gives A01-3-, and an empty status leaves the plain
                            // khfbdm value.
                            if (filed.Name.ToLower() == "khfbdm")
                            {
                                string name1 = name + "khzt";
                                string khzt = dgvContor.SelectedRows[0].Cells[name1].Value.ToString().Trim();
                                if (khzt != "")
                                {
                                    par[1] = dgvContor.SelectedRows[0].Cells[nameFiled].Value.ToString().Trim() + "-" + khzt + "-";
                                }
                                else
                                {
                                    par[1] = dgvContor.SelectedRows[0].Cells[nameFiled].Value.ToString();
                                }

                                wb.Document.InvokeScript("addRow", par);
                            }
                            else if (filed.Name.ToLower() == "zjhm")
                            {
                                // A non-empty zjhm value gets the location text from
                                // getMobileLocation appended, giving number-location-. That is one
                                // synchronous HTTP request per call, and a lookup failure ends the
                                // whole method through the outer catch.
                                string zjhmvalue = dgvContor.SelectedRows[0].Cells[nameFiled].Value.ToString();
                                if (zjhmvalue != "")
                                {
                                    yys = getMobileLocation(zjhmvalue);
                                    par[1]=zjhmvalue+"-"+yys+"-";
                                }
                                else
                                {
                                    par[1] = zjhmvalue;
                                }
                            
                                wb.Document.InvokeScript("addRow", par);
                            }
                            else
                            {
                                // For khdz, the placeholder text that GetAddUserData may have
                                // stored is stripped from the grid cell itself, so the grid is
                                // changed as well as the page.
                                if (filed.Name.ToLower() == "khdz")
                                {
                                    if (dgvContor.SelectedRows[0].Cells[nameFiled].Value.ToString().Trim() != "" && dgvContor.SelectedRows[0].Cells[nameFiled].Value.ToString().Trim().Contains("请管理员开通该菜单"))
                                    {
                                        dgvContor.SelectedRows[0].Cells[nameFiled].Value = dgvContor.SelectedRows[0].Cells[nameFiled].Value.ToString().Trim().Replace("请管理员开通该菜单", "").Trim();
                                    }
                                }
                                par[1] = dgvContor.SelectedRows[0].Cells[nameFiled].Value.ToString();

                        
                                wb.Document.InvokeScript("addRow", par);
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + "wirtTOWEB");
            }
        }

        /// <summary>
        /// 按主表中查询分页中最后选中的任务查询数据
        /// </summary>
        /// <param name="where"></param>
        public static DataSet QueryDataBySelectTaskId(string where)
        {
            try
            {
                DataSet ds = new DataSet();
                string queryDataSql = "";
                // m_queryStr is a format template that takes the page size in slot 0 and the same
                // where condition in slots 1 and 2, so the condition text is spliced into the SQL
                // twice exactly as given.
                queryDataSql = string.Format(ConfigUtil.m_queryStr, PublicData.DataNum, where, where);
                ds = mydbOp.Query(queryDataSql);
                return ds;
            }
            catch (Exception ex)
            {
                // Rethrowing as a new Exception keeps only the message, so callers lose the
                // original exception type and stack trace; most methods below follow the same
                // pattern.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 按主表中查询分页中最后选中的任务查询所有数据
        /// </summary>
        /// <param name="where"></param>
        public static DataSet QueryAllDataBySelectTaskId(string where)
        {
            try
            {
                DataSet ds = new DataSet();         
                // Here m_queryNotPageStr is the template: m_queryStr is inserted as slot 0 and the
                // where condition as slot 1, and the inserted m_queryStr text is not formatted a
                // second time.
                string queryDataSql=(string.Format(ConfigUtil.m_queryNotPageStr, ConfigUtil.m_queryStr, where));
                
                ds = mydbOp.Query(queryDataSql);
                return ds;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 按主表中查询分页中最后选中的任务
        /// </summary>
        /// <param name="where"></param>
        public static int QueryTotal(string where)
        {
            try
            {
                int total = 0;

                // The count template takes the condition as slot 0; the scalar from GetSingle goes
                // through Convert.ToInt32 to give the total used by GetPageCount.
                string totalSql = string.Format(ConfigUtil.m_quertCountStrSum, where);
                total = Convert.ToInt32(mydbOp.GetSingle(totalSql));

                return total;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 得到分页数
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageCount"></param>
        /// <returns></returns>
        public static int GetPageCount(int count, int pageCount)
        {
            try
            {
                int pageAll = 0;
                // A zero count yields zero pages rather than one empty page.
                if (count == 0)
                {
                    pageAll = 0;
                }
                else
                {
                    // Ceiling division: 40 rows at 20 per page gives 2, while 45 rows gives
                    // 45/20+1 = 3. A pageCount of 0 with a non-zero count throws
                    // DivideByZeroException, which leaves the method as a plain Exception.
                    if (count % pageCount == 0)
                    {
                        pageAll = count / pageCount;
                    }
                    else
                    {
                        pageAll = count / pageCount + 1;
                    }
                }
                return pageAll;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  按当前页一页查询数据
        /// </summary>
        /// <param name="dsTask"></param>
        /// <param name="currentPag"></param>
        /// <returns></returns>
        public static DataSet GetTempDsTask(DataSet dsTask, int currentPag)
        {
            try
            {
                DataTable dt = null;
                DataSet ds = null;
                int total = 0;
                int lastIndex = 0;
                int index = 0;
                // Extracts page currentPag, counted from 1, from the first table at
                // PublicData.DataNum rows per page. An empty table is returned as the same DataSet
                // instance, not a copy.
                if (dsTask.Tables[0].Rows.Count == 0)
                {
                    ds = dsTask;
                }
                else
                {
                    ds = new DataSet();
                    // Clone copies only the schema, so the page table starts empty with the same
                    // columns and ImportRow can add rows to it.
                    dt = dsTask.Tables[0].Clone();
                    if (dsTask.Tables[0].Rows.Count >= PublicData.DataNum)
                    {
                        // With at least one full page of rows the window is DataNum*(page-1) up to
                        // DataNum*page. For example, DataNum 20, page 3 and 55 rows give total 60
                        // and lastIndex 40, and the loop stops at row 54 because of the Rows.Count
                        // bound, returning 15 rows.
                        total = PublicData.DataNum * currentPag;
                        lastIndex = total - PublicData.DataNum;
                    }
                    else
                    {
                        // With fewer rows than one page, page 1 returns rows 0 to Count-1. Any
                        // later page starts at DataNum*(page-1), which is already past Count, so
                        // the loop does not run and an empty table is returned.
                        total = dsTask.Tables[0].Rows.Count;
                        lastIndex = PublicData.DataNum * (currentPag - 1);
                    }

                    index = lastIndex;

                    for (; index < total && index < dsTask.Tables[0].Rows.Count; index++)
                    {
                        if (dsTask.Tables[0].Rows[index] != null)
                        {
                            dt.ImportRow(dsTask.Tables[0].Rows[index]);
                        }
                    }
                    // Merging the page table into a new DataSet makes it Tables[0] of the result,
                    // separate from dsTask.
                    ds.Merge(dt);
                }

                return ds;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  按正则过滤数据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="selectIndex"></param>
        /// <returns></returns>
        public static DataSet QueryByReg(DataSet ds, string selectIndex)
        {
            try
            {
                DataSet ds1 = new DataSet();
                Regex reg = null;
                int i = 0;
                string checkStr = selectIndex;
                bool confSuccess = false;
                // Picks a pattern for the column named by selectIndex. khmch, khmdm and khzt
                // accept digits only, with empty allowed because of the star. khzd and cz need at
                // least one ASCII letter or digit and nothing else. khfbdm accepts any text
                // without whitespace.
                if (checkStr != null)
                {
                    if (checkStr == "khmch")
                        reg = new Regex(@"^[0-9]*$"); //匹配数字
                    else if (checkStr == "khmdm")
                        reg = new Regex(@"^[0-9]*$"); //匹配数字
                    else if (checkStr == "khzt")
                        reg = new Regex(@"^[0-9]*$"); //匹配数字
                    else if (checkStr == "khzd")
                        reg = new Regex(@"^[0-9a-zA-Z]+$"); //匹配数字和字母
                    else if (checkStr == "khfbdm")
                        reg = new Regex(@"^[\SQ]*$");
                    else if (checkStr == "cz")
                        reg = new Regex(@"^[0-9a-zA-Z]+$"); //匹配数字和字母
                }
                // Rows whose value fails the pattern are only marked Deleted, which keeps the loop
                // indexes valid, and AcceptChanges then removes them. For khmch values 123 and
                // 12a, the 12a row goes. The caller's DataSet is changed in place and the same
                // instance is returned.
                for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    confSuccess = reg.IsMatch(ds.Tables[0].Rows[i][checkStr].ToString());
                    if (!confSuccess)
                    {
                        ds.Tables[0].Rows[i].Delete();
                    }
                }
                ds.Tables[0].AcceptChanges();
                ds1 = ds;
                return ds1;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 查询之前删除查询选择的任务
        /// </summary>
        /// <param name="delIdStr"></param>
        public static bool DelSelectTaskByIds(string delIdStr)
        {
            try
            {
                // Appends the checked id list and a trailing comma to m_bakStr and runs it. The
                // result is true only when at least one row is affected, and any exception also
                // gives false instead of propagating.
                string mainDel = string.Concat(ConfigUtil.m_bakStr, SafeIds(delIdStr), ",");

                int res = mydbOp.ExecuteSql(mainDel);
                if (res > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 修改搜索分页中的内容
        /// </summary>
        /// <param name="selectSearchingTask"></param>
        public static void UpdateSearchingData(int[] selectSearchingTask)
        {
            try
            {
                string sql = "";
                ArrayList sqlArray = null;
                DataTable tb1 = null;
                int total = 0;
                int count = 0;
                int ymnr = 0;
                int parentId = 0;

                // Slot 0 holds the task id and slot 1 its level. Level 1 is a parent whose
                // children are all recounted, level 2 is a child recounted together with its
                // parent, and any other level does nothing.
                if (selectSearchingTask[1] == 1)
                {
                    sql = string.Format(ConfigUtil.m_quertTaskIdCountStr, selectSearchingTask[0]);
                    // Each row of this query is a child task, with its id in column 0 and its
                    // stored result count in ymnr.
                    tb1 = mydbOp.ExecuteQuery(sql);
                    sqlArray = new ArrayList();

                    for (int i = 0; i < tb1.Rows.Count; i++)
                    {
                        ymnr = Convert.ToInt32(tb1.Rows[i]["ymnr"].ToString());
                        sql = string.Concat("select count(*) from kh_result_bak where taskid=", tb1.Rows[i][0].ToString());
                        count = Convert.ToInt32(mydbOp.GetSingle(sql));
                        // Only children whose stored ymnr differs from the actual kh_result_bak
                        // count get an update, but every count goes into the parent total. Counts
                        // 3 and 5 with stored values 3 and 4 queue one update setting the second
                        // child to 5, and the parent jsjg becomes 8.
                        if (count != ymnr)
                        {
                            string[] strSql = new string[5];
                            strSql[0] = "update whlbk set ymnr='";
                            strSql[1] = count.ToString();
                            strSql[2] = "' where id=";
                            strSql[3] = tb1.Rows[i][0].ToString();
                            strSql[4] = " ";
                            sql = string.Concat(strSql);
                            sqlArray.Add(sql);
                        }
                        total += count;
                    }

                    object[] parentSql = new object[5];
                    parentSql[0] = "update whlbk set jsjg='";
                    parentSql[1] = total.ToString();
                    parentSql[2] = "' where id=";
                    parentSql[3] = selectSearchingTask[0];
                    parentSql[4] = " ";
                    sql = string.Concat(parentSql);
                    sqlArray.Add(sql);

                    // The child updates and the parent update go to ExecuteSqlTran in one list, so
                    // they are applied as one batch.
                    mydbOp.ExecuteSqlTran(sqlArray);
                }
                else if (selectSearchingTask[1] == 2)
                {
                    // For level 2, the child's own result rows are counted and its parent id comes
                    // from m_quertBakIdCountStr. The parent total is the sum of ymnr over that
                    // parent's children, with isnull turning no children into 0.
                    sql = string.Concat("select count(*) from kh_result_bak where taskid=", selectSearchingTask[0]);
                    count = Convert.ToInt32(mydbOp.GetSingle(sql));

                    sql = string.Format(ConfigUtil.m_quertBakIdCountStr, selectSearchingTask[0]);
                    parentId = Convert.ToInt32(mydbOp.GetSingle(sql));

                    sql = string.Concat("select isnull(sum(ymnr),0) from whlbk where parentId=", parentId, " ");
                    total = Convert.ToInt32(mydbOp.GetSingle(sql));

                    object[] strSql = new object[5];
                    strSql[0] = "update whlbk set ymnr='";
                    strSql[1] = count.ToString();
                    strSql[2] = "' where id=";
                    strSql[3] = selectSearchingTask[0];
                    strSql[4] = " ";
                    sql = string.Concat(strSql);
                    // The child update and the parent update here run as two separate statements,
                    // not in one transaction.
                    mydbOp.ExecuteSql(sql);

                    strSql = new object[5];
                    strSql[0] = "update whlbk set jsjg='";
                    strSql[1] = total.ToString();
                    strSql[2] = "' where id=";
                    strSql[3] = parentId;
                    strSql[4] = " ";
                    sql = string.Concat(strSql);
                    mydbOp.ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 修改结果分页中的内容
        /// </summary>
        /// <param name="selectFinishTask"></param>
        public static void UpdateFinishData(int[] selectFinishTask)
        {
            try
            {
                string sql = "";
                ArrayList sqlArray = null;
                DataTable tb1 = null;
                int total = 0;
                int count = 0;
                int ymnr = 0;
                int parentId = 0;

                // Follows the same two-level recount and the same slot meanings as
                // UpdateSearchingData, but every update also sets ymnrmax to the same number
                // written to ymnr or jsjg.
                if (selectFinishTask[1] == 1)
                {
                    sql = string.Format(ConfigUtil.m_quertTaskIdCountStr, selectFinishTask[0]);
                    tb1 = mydbOp.ExecuteQuery(sql);
                    sqlArray = new ArrayList();

                    for (int i = 0; i < tb1.Rows.Count; i++)
                    {
                        ymnr = Convert.ToInt32(tb1.Rows[i]["ymnr"].ToString());
                        sql = string.Concat("select count(*) from kh_result_bak where taskid=", tb1.Rows[i][0].ToString(), " ");
                        count = Convert.ToInt32(mydbOp.GetSingle(sql));
                        // Only mismatched children are rewritten: a child with 7 result rows and a
                        // stored ymnr of 6 gets ymnr='7' and ymnrmax='7'.
                        if (count != ymnr)
                        {
                            string[] strSql = new string[7];
                            strSql[0] = "update whlbk set ymnr='";
                            strSql[1] = count.ToString();
                            strSql[2] = "',ymnrmax='";
                            strSql[3] = count.ToString();
                            strSql[4] = "' where id=";
                            strSql[5] = tb1.Rows[i][0].ToString();
                            strSql[6] = " ";
                            sql = string.Concat(strSql);
                            sqlArray.Add(sql);
                        }
                        total += count;
                    }

                    // The parent row always gets jsjg and ymnrmax set to the summed child counts,
                    // even when no child changed.
                    object[] parentSql = new object[7];
                    parentSql[0] = "update whlbk set jsjg='";
                    parentSql[1] = total.ToString();
                    parentSql[2] = "',ymnrmax='";
                    parentSql[3] = total.ToString();
                    parentSql[4] = "' where id=";
                    parentSql[5] = selectFinishTask[0];
                    parentSql[6] = " ";
                    sql = string.Concat(parentSql);
                    sqlArray.Add(sql);

                    mydbOp.ExecuteSqlTran(sqlArray);
                }
                else if (selectFinishTask[1] == 2)
                {
                    sql = string.Concat("select count(*) from kh_result_bak where taskid=", selectFinishTask[0]);
                    count = Convert.ToInt32(mydbOp.GetSingle(sql));

                    sql = string.Format(ConfigUtil.m_quertBakIdCountStr, selectFinishTask[0]);
                    parentId = Convert.ToInt32(mydbOp.GetSingle(sql));

                    sql = string.Concat("select isnull(sum(ymnr),0) from whlbk where parentId=", parentId, " ");
                    total = Convert.ToInt32(mydbOp.GetSingle(sql));

                    object[] strSql = new object[7];
                    strSql[0] = "update whlbk set ymnr='";
                    strSql[1] = count.ToString();
                    strSql[2] = "',ymnrmax='";
                    strSql[3] = count.ToString();
                    strSql[4] = "' where id=";
                    strSql[5] = selectFinishTask[0];
                    strSql[6] = " ";
                    sql = string.Concat(strSql);
                    mydbOp.ExecuteSql(sql);

                    strSql = new object[7];
                    strSql[0] = "update whlbk set jsjg='";
                    strSql[1] = total.ToString();
                    strSql[2] = "',ymnrmax='";
                    strSql[3] = total.ToString();
                    strSql[4] = "' where id=";
                    strSql[5] = parentId;
                    strSql[6] = " ";
                    sql = string.Concat(strSql);
                    mydbOp.ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  返回查询结果的整数值
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static int GetLastId(string sql)
        {
            try
            {
                try
                {
                    // Runs any scalar query and converts its result with Convert.ToInt32; both
                    // nested catches only rewrap the message.
                    int id = Convert.ToInt32(mydbOp.GetSingle(sql));
                    return id;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  根据查询结果的主键删除待删除数据的所有信息按字符串查询
        /// </summary>
        /// <param name="selectDelTaskNo"></param>
        /// <param name="isRoot"></param>
        public static void DelFinishTaskById(string selectDelTaskNo, string isRoot)
        {
            try
            {
                // The list is checked by SafeIds and split on commas. A trailing comma, as in
                // 12,13, leaves an empty last entry that the loops skip, and a list with any other
                // characters becomes the single id 0.
                string[] delTaskNos = SafeIds(selectDelTaskNo).Split(',');
                DataTable dtId;
                string sql = "";
                ArrayList list;

                // With isRoot y, whole batches are deleted: each batch's customer rows listed by
                // m_queryTaskIdStr and its kh_result_bak rows. With n, individual child tasks are
                // deleted and their parent's totals are recomputed. Any other value does nothing.
                if (isRoot == "y")  //增加按任务批次删除的判断
                {
                    list = new ArrayList();
                    for (int i = 0; i < delTaskNos.Length; i++)
                    {
                        if (string.IsNullOrEmpty(delTaskNos[i])) continue;

                        sql = string.Format(ConfigUtil.m_queryTaskIdStr, delTaskNos[i]);

                        dtId = mydbOp.ExecuteQuery(sql);

                        try
                        {
                            string id = "";

                            for (int k = 0; k < dtId.Rows.Count; k++)
                            {
                                // Ids from column 0 are joined with commas and the last comma
                                // trimmed, so rows 4 and 9 give 4,9 for the in list. With no rows,
                                // only the kh_result_bak delete is queued.
                                id = string.Concat(id, dtId.Rows[k][0].ToString(), ",");
                            }

                            if (!string.IsNullOrEmpty(id))
                            {
                                id = id.Substring(0, id.LastIndexOf(','));

                                sql = string.Concat("delete from t_wzzs_khzl where id in(", id, ")");
                                list.Add(sql);
                            }

                            sql = string.Concat("delete from kh_result_bak where taskid=", delTaskNos[i], " ");
                            list.Add(sql);
                        }
                        catch (Exception ex)
                        {
                            ClassFileLog.WriteLog("DelFinishTaskById1:" + ex.Message);
                            throw new Exception(ex.Message);
                        }
                    }
                    // Statements for every batch id are collected first and then run through one
                    // ExecuteSqlTran call after the loop.
                    mydbOp.ExecuteSqlTran(list);

                    // After the deletes, t_wzzs_khxx rows whose khid no longer exists in
                    // t_wzzs_khzl are removed by a separate statement outside that transaction.
                    sql = "delete from t_wzzs_khxx where khid not in(select id from t_wzzs_khzl)";
                    mydbOp.ExecuteSql(sql);
                }
                else if (isRoot == "n")
                {
                    int parentId = 0;
                    string ids = "";
                    try
                    {
                        list = new ArrayList();
                        for (int j = 0; j < delTaskNos.Length; j++)
                        {
                            if (string.IsNullOrEmpty(delTaskNos[j])) continue;
                            // The parent id is read from the first entry only, so every id in the
                            // list is treated as a child of that one parent; if the first entry is
                            // empty, parentId stays 0.
                            if (j == 0)
                            {
                                sql = string.Concat("select parentId from whlbk where id=", delTaskNos[0]);
                                parentId = Convert.ToInt32(mydbOp.GetSingle(sql));
                            }
                            ids = string.Concat(ids, delTaskNos[j].ToString(), ",");
                        }
                        if (!string.IsNullOrEmpty(ids))
                        {
                            ids = ids.Substring(0, ids.LastIndexOf(','));
                        }

                        // Task rows and their result rows are deleted in one transaction call; an
                        // exception is logged with the tag DelTaskById2 and rethrown.
                        sql = string.Concat("delete from whlbk where id in(", ids, ")");
                        list.Add(sql);

                        sql = string.Concat("delete from kh_result_bak where taskid in(", ids, ")");
                        list.Add(sql);

                        mydbOp.ExecuteSqlTran(list);
                    }
                    catch (Exception ex)
                    {
                        ClassFileLog.WriteLog("DelTaskById2:" + ex.Message);
                        throw new Exception(ex.Message);
                    }

                    // The parent's jsjg and ymnrmax are rebuilt from the ymnr values of its
                    // remaining children. Deleting 12 and 13 under parent 5, with one child left
                    // at ymnr 7, sets both columns to 7 on row 5.
                    sql = string.Concat("select isnull(sum(ymnr),0) from whlbk where parentId=", parentId, " ");
                    int total = Convert.ToInt32(mydbOp.GetSingle(sql));

                    object[] strSql = new object[6];
                    strSql[0] = "update whlbk set jsjg='";
                    strSql[1] = total.ToString();
                    strSql[2] = "',ymnrmax='";
                    strSql[3] = total.ToString();
                    strSql[4] = "' where id=";
                    strSql[5] = parentId;
                    sql = string.Concat(strSql);
                    mydbOp.ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 根据查询结果的主键删除待删除数据的所有信息按字符串查询
        /// </summary>
        /// <param name="selectDelTaskNo"></param>
        /// <param name="isRoot"></param>
        public static void DelSearchingTaskById(string selectDelTaskNo, string isRoot)
        {
            try
            {
                string sql = "";
                // Ids are handled as in DelFinishTaskById, except that the loops below stop at the
                // first empty entry instead of skipping it, so any entries after an empty one are
                // ignored.
                string[] delTaskNos = SafeIds(selectDelTaskNo).Split(',');

                ArrayList list;

                if (isRoot == "y")  //增加按任务批次删除的判断
                {
                    for (int i = 0; i < delTaskNos.Length; i++)
                    {
                        if (delTaskNos[i] == "") break;

                        // For each batch id, the bakData values from m_quertBakIdStr name the
                        // customer rows to delete. Those rows and the batch's kh_result_bak rows
                        // go in one transaction per batch id, so earlier batches stay deleted if a
                        // later one fails.
                        sql = string.Format(ConfigUtil.m_quertBakIdStr, delTaskNos[i]);
                        DataTable dt = mydbOp.ExecuteQuery(sql);
                        try
                        {
                            list = new ArrayList();
                            string idStr = "";
                            for (int k = 0; k < dt.Rows.Count; k++)
                            {
                                idStr = string.Concat(idStr, dt.Rows[k]["bakData"].ToString(), ",");
                            }
                            if (idStr != "")
                            {
                                idStr = idStr.Substring(0, idStr.LastIndexOf(','));

                                list.Add(string.Concat("delete from t_wzzs_khzl where id in(", idStr, ")"));
                            }

                            sql = string.Concat("delete from kh_result_bak where taskid=", delTaskNos[i], " ");
                            list.Add(sql);

                            mydbOp.ExecuteSqlTran(list);
                        }
                        catch (Exception ex)
                        {
                            ClassFileLog.WriteLog("DelSearchingTaskById1:" + ex.Message);
                            throw new Exception(ex.Message);
                        }
                    }

                    // Orphan t_wzzs_khxx rows are then cleared by a separate statement, as in
                    // DelFinishTaskById.
                    sql = "delete from t_wzzs_khxx where khid not in(select id from t_wzzs_khzl)";
                    mydbOp.ExecuteSql(sql);
                }
                else if (isRoot == "n")
                {
                    int parentId = 0;
                    try
                    {
                        list = new ArrayList();
                        string ids = "";
                        for (int j = 0; j < delTaskNos.Length; j++)
                        {
                            if (delTaskNos[j] == "") break;
                            if (j == 0)
                            {
                                sql = string.Concat("select parentId from whlbk where id=", delTaskNos[0]);
                                parentId = Convert.ToInt32(mydbOp.GetSingle(sql));
                            }
                            ids = string.Concat(ids, delTaskNos[j].ToString(), ",");
                        }
                        // If the first entry is empty, ids stays empty, LastIndexOf returns -1 and
                        // Substring throws; the exception is logged and rethrown.
                        ids = ids.Substring(0, ids.LastIndexOf(','));

                        // Customer rows are found through the bakData of these tasks'
                        // kh_result_bak rows, and that delete is queued before the whlbk delete in
                        // the same transaction; this branch deletes from t_wzzs_khzl and whlbk
                        // only.
                        list.Add(string.Concat("delete from t_wzzs_khzl where id in(select bakData from kh_result_bak where taskid in(", ids, "))"));

                        list.Add(string.Concat("delete from whlbk where id in(", ids, ")"));

                        mydbOp.ExecuteSqlTran(list);
                    }
                    catch (Exception ex)
                    {
                        ClassFileLog.WriteLog("DelTaskById2:" + ex.Message);
                        throw new Exception(ex.Message);
                    }

                    sql = string.Concat("select isnull(sum(ymnr),0) from whlbk where parentId=", parentId, " ");
                    int total = Convert.ToInt32(mydbOp.GetSingle(sql));

                    // Only jsjg is rewritten here, whereas DelFinishTaskById also sets ymnrmax.
                    object[] strSql = new object[4];
                    strSql[0] = "update whlbk set jsjg='";
                    strSql[1] = total.ToString();
                    strSql[2] = "' where id=";
                    strSql[3] = parentId;
                    sql = string.Concat(strSql);
                    mydbOp.ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 得到客户基本资料中表的字段
        /// </summary>
        public static string GetAddUserColums(List<filedData> filedList)
        {
            try
            {
                string colums = "";
                // Produces name-AddClient pairs joined by commas: fields khmch with y and zjhm
                // with n give khmch-y,zjhm-n, and an empty list gives an empty string.
                for (int i = 0; i < filedList.Count; i++)
                {
                    colums += filedList[i].Name + "-" + filedList[i].AddClient + ",";
                }
                if (colums != "")
                {
                    colums = colums.Substring(0, colums.LastIndexOf(','));
                }
                return colums;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Cleans a cell value with GetApecialCharacters, then clips it to a maximum length chosen
        /// by the lower-cased field name; khmdm 12345678 becomes 123456. ssdl and ssjl are
        /// validated instead and fall back to a fixed placeholder text. An unknown name returns
        /// null, and a null value throws NullReferenceException, rethrown as a plain Exception.
        /// </summary>
        public static object GetAddUserData(object value, string name)
        {
            try
            {
                string name1 = name.ToLower();
                string value1 = GetApecialCharacters(value.ToString());
                switch (name1)
                {
                    case "khmch":
                        if (value1.Length > 100)
                        {
                            value1 = value1.Substring(0, 100);
                        }
                        return value1;
                    case "khmdm":
                        if (value1.Length > 6)
                        {
                            value1 = value1.Substring(0, 6);
                        }
                        return value1;
                    case "khjl":
                        if (value1.Length > 6)
                        {
                            value1 = value1.Substring(0, 6);
                        }
                        return value1;
                    case "dm":
                        if (value1.Length > 50)
                        {
                            value1 = value1.Substring(0, 50);
                        }
                        return value1;
                    case "dmcz":
                        if (value1.Length > 50)
                        {
                            value1 = value1.Substring(0, 50);
                        }
                        return value1;
                    case "zjhm":
                        if (value1.Length > 50)
                        {
                            value1 = value1.Substring(0, 50);
                        }
                        return value1;
                    case "dz":
                        if (value1.Length > 50)
                        {
                            value1 = value1.Substring(0, 50);
                        }
                        return value1;
                    case "skrms":
                        if (value1.Length > 100)
                        {
                            value1 = value1.Substring(0, 100);
                        }
                        return value1;
                    case "dzyx":
                        if (value1.Length > 50)
                        {
                            value1 = value1.Substring(0, 50);
                        }
                        return value1;
                    case "zjlx":
                        if (value1.Length > 200)
                        {
                            value1 = value1.Substring(0, 200);
                        }
                        return value1;
                    // ssdl keeps only the match of a fixed label prefix followed by word
                    // characters, a hyphen, non-space text, a hyphen and more non-space text. The
                    // kept text ends at the first whitespace after the second hyphen, and a value
                    // without that prefix becomes the placeholder.
                    case "ssdl":
                        if (value1 != "")
                        {
                            string paramName = @"^行业代码:(\w+)\-(\S+)\-(\S+)";
                            string ssjl2 = GetRegValue(paramName, value1);
                            if (ssjl2 != "")
                            {
                                value1 = ssjl2;
                            }
                            else
                            {
                                value1 = "请管理员开通该菜单";
                            }
                        }
                        else
                        {
                            value1 = "请管理员开通该菜单";
                        }
                        return value1;
                    case "createtime":
                        if (value1.Length > 6)
                        {
                            value1 = value1.Substring(0, 6);
                        }
                        return value1;
                    case "jz":
                        if (value1.Length > 100)
                        {
                            value1 = value1.Substring(0, 100);
                        }
                        return value1;
                    case "sjhm":
                        if (value1.Length > 50)
                        {
                            value1 = value1.Substring(0, 50);
                        }
                        return value1;
                    // ssjl must parse as a date under the current culture and is rewritten with
                    // DateTime.ToString, so the stored format follows the machine's culture; empty
                    // or unparseable input becomes the placeholder.
                    case "ssjl":
                        if (value1 == "")
                        {
                            value1 = "请管理员开通该菜单";
                        }
                        else
                        {
                            try
                            {
                                DateTime Hd = Convert.ToDateTime(value1);
                                value1 = Hd.ToString();
                            }
                            catch (Exception)
                            {
                                value1 = "请管理员开通该菜单";
                            }
                        }
                     
                        return value1;
                    case "cz":
                        if (value1.Length > 200)
                        {
                            value1 = value1.Substring(0, 200);
                        }
                        return value1;
                    case "ztfhcl":
                        if (value1.Length > 100)
                        {
                            value1 = value1.Substring(0, 100);
                        }
                        return value1;
                    case "khtz":
                        if (value1.Length > 50)
                        {
                            value1 = value1.Substring(0, 50);
                        }
                        return value1;
                    case "khdz":
                        if (value1.Length > 100)
                        {
                            value1 = value1.Substring(0, 100);
                        }
                        return value1;
                    case "khwz":
                        if (value1.Length > 200)
                        {
                            value1 = value1.Substring(0, 200);
                        }
                        return value1;
                    case "ssjl2":
                        if (value1.Length > 50)
                        {
                            value1 = value1.Substring(0, 50);
                        }
                        return value1;
                    case "jbxx":
                        if (value1.Length > 50)
                        {
                            value1 = value1.Substring(0, 50);
                        }
                        return value1;
                    case "khzt":
                        if (value1.Length > 50)
                        {
                            value1 = value1.Substring(0, 50);
                        }
                        return value1;
                    case "khzd":
                        if (value1.Length > 50)
                        {
                            value1 = value1.Substring(0, 50);
                        }
                        return value1;
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 过滤html中特殊符号
        /// </summary>
        /// <param name="htmlstring"></param>
        /// <returns></returns>
        public static string GetApecialCharacters(string htmlstring)
        {
            try
            {
                // Single quotes are removed first. Because &, < and > then become entities, the
                // tag-stripping patterns below find no raw angle brackets. The later entity rules
                // turn the brackets back and the last Replace calls delete every < and >. Tracing
                // Tom's <b>x</b>: the quote goes, the brackets are escaped, restored, then
                // stripped, giving Toms bx/b.
                htmlstring = htmlstring.Replace("'", "");
                htmlstring = htmlstring.Replace("&", "&amp;");
                htmlstring = htmlstring.Replace("<", "&lt;");
                htmlstring = htmlstring.Replace(">", "&gt;");
                htmlstring = Regex.Replace(htmlstring, @"<script[\s\S]+</script *>", "", RegexOptions.IgnoreCase);
                htmlstring = Regex.Replace(htmlstring, @"\s[^>]*>", "", RegexOptions.IgnoreCase);
                htmlstring = Regex.Replace(htmlstring, @"<(.[^>]*)>", "", RegexOptions.IgnoreCase);
                // Removes a CR or LF together with the whitespace that follows it, so indentation
                // after a line break disappears along with the break.
                htmlstring = Regex.Replace(htmlstring, @"([\r\n])[\s]+", "", RegexOptions.IgnoreCase);
                htmlstring = Regex.Replace(htmlstring, @"-->", "", RegexOptions.IgnoreCase);
                htmlstring = Regex.Replace(htmlstring, @"&(quot|#34);", "\"", RegexOptions.IgnoreCase);
                // Decoding &amp; here also undoes the escaping above, so a literal &lt; in the
                // input becomes < at the next rule and is removed at the end.
                htmlstring = Regex.Replace(htmlstring, @"&(amp|#38);", "&", RegexOptions.IgnoreCase);
                htmlstring = Regex.Replace(htmlstring, @"&(lt|#60);", "<", RegexOptions.IgnoreCase);
                htmlstring = Regex.Replace(htmlstring, @"&(gt|#62);", ">", RegexOptions.IgnoreCase);
                htmlstring = Regex.Replace(htmlstring, @"&(nbsp|#160);", " ", RegexOptions.IgnoreCase);
                htmlstring = Regex.Replace(htmlstring, @"&(iexcl|#161);", "\xa1", RegexOptions.IgnoreCase);
                htmlstring = Regex.Replace(htmlstring, @"&(cent|#162);", "\xa2", RegexOptions.IgnoreCase);
                htmlstring = Regex.Replace(htmlstring, @"&(pound|#163);", "\xa3", RegexOptions.IgnoreCase);
                // Runs after the brackets are restored, so a comment opener and the rest of its
                // line are dropped.
                htmlstring = Regex.Replace(htmlstring, @"<!--.*", "", RegexOptions.IgnoreCase);
                htmlstring = Regex.Replace(htmlstring, @"&(copy|#169);", "", RegexOptions.IgnoreCase);
                htmlstring = htmlstring.Replace("<", "");
                htmlstring = htmlstring.Replace(">", "");
                htmlstring = htmlstring.Replace("\r\n", "");
                return htmlstring;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 根据输入源得到期望正则匹配值
        /// </summary>
        /// <param name="regexString">正则式</param>
        /// <param name="remoteStr">输入的源字符</param>
        /// <returns></returns>
        public static string GetRegValue(string regexString,string remoteStr)
        {
                try
                {
                    // Returns the text of the whole match (group 0), not any inner group, or an
                    // empty string when nothing matches; an invalid pattern throws
                    // ArgumentException, rethrown as a plain Exception.
                    string RegexedStr = "";
                    Regex remoteReg = new Regex(regexString);
                    Match remoteMatch = remoteReg.Match(remoteStr);
                    if (remoteMatch.Success == true)
                    {
                        RegexedStr = Convert.ToString(remoteMatch.Groups[0].Captures[0].Value);
                    }
                    return RegexedStr;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
        }

        //电话号码归属查询
        public static string getMobileLocation(string mobile)
        {
            string url = "";
            // The number is appended to the query string as given, and the reply text carries the
            // location inside area tags.
            url = @"http://apis.762.net/shareapi.ashx?type=503&Mobile=" + mobile;
            string postData = sendPost(url, "GET");
            // The non-greedy pattern takes the first area element. When there is none,
            // Groups[1].Value is an empty string, so the caller gets empty text rather than an
            // error. Network failures propagate as WebException.
            Regex reg1 = new Regex(@"<area>([\s\S]*?)</area>");
            Match mc1 = reg1.Match(postData);
            string ss = mc1.Groups[1].Value;
            return ss;
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        /// <param name="url">请求的URL</param>
        /// <param name="method">请求方法</param> 
        /// <returns>返回字符串</returns>
         public static string sendPost(string url, string method)
         {
             // Sends a request and returns the response body as text. Any method other than post,
             // compared without case, takes the GET branch below.
             HttpWebResponse response = null;
             Stream respStream = null;
             StreamReader respStreamReader = null;
             string retString;
             if (method.ToLower() == "post")
             {
                 try
                 {
                     HttpWebRequest myReq = null;
                     myReq = (HttpWebRequest)HttpWebRequest.Create(url);
                     myReq.Method = method;
                     myReq.KeepAlive = false;
                     myReq.ProtocolVersion = HttpVersion.Version10;
                     myReq.Timeout = 5000; //设置5秒超时
                     myReq.ContentType = "application/x-www-form-urlencoded";
                 }
                 catch (Exception)
                 {
                     return null;
                 }
                 finally
                 {
                     if (respStream != null) respStream.Close();
                     if (response != null) response.Close();
                 }
                 retString = null;
             }
             else
             {
                 HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(url);
                 myReq.Method = "GET";
                 // ReadWriteTimeout limits reads of the response stream to 5 seconds; the request
                 // Timeout keeps HttpWebRequest's default.
                 myReq.ReadWriteTimeout = 5000;
                 myReq.ContentType = "text/html;charset=UTF-8";
                 try
                 {
                     // GetResponse throws WebException on network failures and non-success status
                     // codes. The finally block closes the reader, stream and response whether or
                     // not reading succeeded, and the exception still reaches the caller.
                     response = (HttpWebResponse)myReq.GetResponse();
                     respStream = response.GetResponseStream();
                     // The body is always decoded as UTF-8, whatever charset the server declares.
                     respStreamReader = new StreamReader(respStream, System.Text.Encoding.GetEncoding("utf-8"));
                     retString = respStreamReader.ReadToEnd();
                 }
                 finally
                 {
                     if (respStreamReader != null) respStreamReader.Close();
                     if (respStream != null) respStream.Close();
                     if (response != null) response.Close();
                 }
             }
             return retString;
         }

        /// <summary>
        /// Returns null or empty input unchanged. Otherwise the string is kept only when it
        /// consists solely of digits, commas, whitespace and hyphens, so 12, 13 passes while 12;x
        /// becomes 0. Callers split the result on commas.
        /// </summary>
        private static string SafeIds(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            return Regex.IsMatch(ids, @"^[\d,\s-]*$") ? ids : "0";
        }
        
    }
}
