/*
 * Loads search results and builds the text that records a search. LoadDataInBackground sets
 * FirstTotalCount, pageCount and leftData from FirstWhereClause, optionally fills
 * RegisteredCapitalData, and then hands off to RefreshPageLoop. BuildFileName picks the record
 * layout from option and the record content from whichever tab is selected. It delegates the
 * condition part to BuildRecordText and, on the pageTabButton tab only, prefixes
 * BuildOptionSummary's description of the checked options and filter choice.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using System.Runtime.CompilerServices;
using NPOI.HSSF.UserModel;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 搜索中心
    /// </summary>
    public partial class SearchCenter : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 搜索查询数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDataInBackground()
        {
            try
            {
                //加锁
                Mutex Mymutex = new System.Threading.Mutex();
                Mymutex.WaitOne();

                //1、搜索结果总数
                FirstTotalCount = GetCondition(FirstWhereClause);
                //2、计算页数
                pageCount = BusinessUtil.GetPageCount(FirstTotalCount, Customerinfo.operateHelp.PublicData.DataNum);
                // The count, page count and data are all set before RefreshPageLoop runs at the
                // end of the try block.
                leftData = GetData(FirstWhereClause);
                //3、分类显示时取全部结果，供翻页和导出
                if (MaxRecords > 0)
                {
                    // Runs only when MaxRecords is positive; otherwise RegisteredCapitalData keeps
                    // whatever value it already had.
                    RegisteredCapitalData = BusinessUtil.QueryAllDataBySelectTaskId(FirstWhereClause);
                }

                //解锁
                Mymutex.Dispose();

                // Reached only if every query above succeeded, because an exception in any of them
                // jumps straight to the catch block.
                RefreshPageLoop();
            }
            catch (Exception ex)
            {
                // On failure the panels are laid out again and the message is logged together with
                // a fetched text. Nothing is rethrown, so the caller never sees the error.
                LayoutSearchPanels();
                WriteFileLog(ex.Message + GetObjectByIndex(35226));
            }
        }

        /// <summary>
        /// 生成搜索记录语句
        /// </summary>
        /// <param name="times">搜索的第几个文件</param>
        /// <param name="option">记录格式：1 或 2</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildFileName(int times, int option)
        {
            try
            {
                // strNear is assigned in every branch of the option check below.
                string strNear = "";
                string kindName = "";
                string strRecord = "";
                // If neither tab is selected, kindName and strRecord stay empty, and options 1 and
                // 2 still concatenate their fixed pieces around times.
                if (pageTabButton.Selected)
                {
                    kindName = (string)GetObjectByIndex(16878);
                    // Both inputs pass through EnCode first. Calling ToString on SelectedValue
                    // throws when the combo box has no selection, and the catch then rethrows that
                    // error.
                    strRecord = BuildRecordText(times, option, EnCode(keywordBox.Text), EnCode(cmbFinishFile.SelectedValue.ToString()));
                    string strSummary = BuildOptionSummary();
                    // The option summary goes before the condition text, so only this tab's record
                    // describes the checkbox and filter choices.
                    strRecord = strSummary + strRecord;
                }
                else if (TabButton.Selected)
                {
                    kindName = (string)GetObjectByIndex(35298);
                    strRecord = BuildRecordText(times, option, EnCode(codeBox.Text), EnCode(cmbStartFile.SelectedValue.ToString()));
                }

                // option chooses between two layouts. Any other value returns a single fixed text
                // that contains no times, kind or record.
                if (option == 1)
                {
                    strNear = GetObjectByIndex(35322) + times.ToString() + GetObjectByIndex(35424) + kindName + GetObjectByIndex(2388) + strRecord;
                }
                else if (option == 2)
                {
                    strNear = GetObjectByIndex(35440) + times.ToString() + GetObjectByIndex(35548) + kindName + GetObjectByIndex(35564) + strRecord;
                }
                else
                {
                    strNear = (string)GetObjectByIndex(35574);
                }
                return strNear;
            }
            catch (Exception ex)
            {
                // Rethrown as a plain Exception that carries only the message, so the original
                // exception type and stack trace are lost.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 生成搜索条件记录
        /// </summary>
        /// <param name="times">第几项</param>
        /// <param name="option"></param>
        /// <param name="whereSql">搜索内容</param>
        /// <param name="kindFile">目标文件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildRecordText(int times, int option, string whereSql, string kindFile)
        {
            try
            {
                string strRecord = "";
                // An empty search text gives an empty record, whatever kindFile is.
                if (whereSql != "")
                {
                    // When kindFile equals this fetched value, the condition is expanded over the
                    // rows of cmbFinishFile's table instead of naming a single file.
                    if (kindFile == (string)GetObjectByIndex(30298))
                    {
                        DataTable kindFileTable = cmbFinishFile.DataSource as DataTable;
                        strRecord = (string)GetObjectByIndex(35608);
                        // The loop starts at row 1, so row 0 is skipped. The last row gets a
                        // different closing piece from the others. With four rows, rows 1 and 2
                        // end with piece 35656 and row 3 ends with piece 35642. With only one row
                        // the loop does not run, and the record is just the opening piece.
                        for (int i = 1; i < kindFileTable.Rows.Count; i++)
                        {
                            if (i == kindFileTable.Rows.Count - 1)
                            {
                                strRecord = strRecord + GetObjectByIndex(432) + kindFileTable.Rows[i][(string)GetObjectByIndex(6028)] + GetObjectByIndex(35622) + whereSql + GetObjectByIndex(35642);
                            }
                            else
                            {
                                strRecord = strRecord + GetObjectByIndex(432) + kindFileTable.Rows[i][(string)GetObjectByIndex(6028)] + GetObjectByIndex(35622) + whereSql + GetObjectByIndex(35656);
                            }
                        }
                    }
                    else
                    {
                        // For a single named file, one condition is built from kindFile and
                        // whereSql.
                        strRecord = GetObjectByIndex(35678) + kindFile + GetObjectByIndex(35622) + whereSql + GetObjectByIndex(35694);
                    }
                }
                return strRecord;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 生成搜索选项说明
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildOptionSummary()
        {
            try
            {
                string strSummary = "";
                // Each checked box appends its own piece in this fixed order, so the summary
                // follows checkbox order and not the order in which the user clicked.
                if (SelectAllCheckBox.Checked)
                {
                    strSummary = strSummary + GetObjectByIndex(35704);
                }
                if (CaseSensitiveCheckBox.Checked)
                {
                    strSummary = strSummary + GetObjectByIndex(35736);
                }
                if (ExactMatchCheckBox.Checked)
                {
                    strSummary = strSummary + GetObjectByIndex(35764);
                }
                if (IncludeDeletedCheckBox.Checked)
                {
                    strSummary = strSummary + GetObjectByIndex(35798);
                }
                if (ShowDetailsCheckBox.Checked)
                {
                    strSummary = strSummary + GetObjectByIndex(35830);
                }
                if (IncludeArchivedCheckBox.Checked)
                {
                    strSummary = strSummary + GetObjectByIndex(35866);
                }

                // A filter index of 0, or any index above 4, adds nothing. Indexes 1, 3 and 4
                // share the leading piece 35910 before their own text.
                if (FilterComboBox.SelectedIndex == 1)
                {
                    strSummary = strSummary + GetObjectByIndex(35910) + GetObjectByIndex(35926) + GetObjectByIndex(35974) + GetObjectByIndex(36028);
                    strSummary = strSummary + GetObjectByIndex(36082) + GetObjectByIndex(36136) + GetObjectByIndex(36190) + GetObjectByIndex(36244);
                    strSummary = strSummary + GetObjectByIndex(36298) + GetObjectByIndex(36352) + GetObjectByIndex(36418) + GetObjectByIndex(36484);
                }
                else if (FilterComboBox.SelectedIndex == 2)
                {
                    strSummary = strSummary + GetObjectByIndex(36552);
                }
                else if (FilterComboBox.SelectedIndex == 3)
                {
                    strSummary = strSummary + GetObjectByIndex(35910) + GetObjectByIndex(36708) + GetObjectByIndex(36764) + GetObjectByIndex(36822);
                }
                else if (FilterComboBox.SelectedIndex == 4)
                {
                    strSummary = strSummary + GetObjectByIndex(35910) + GetObjectByIndex(36884);
                }
                // The result is empty when no box is checked and the filter index adds nothing.
                return strSummary;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
