/*
 * Pages two result grids: a main grid driven by CurrentPage and a secondary grid driven by
 * FailedCount2. The navigation buttons and the page selectors check the bounds and
 * PublicData.Searching, update the page counter and the selector, and rebuild the query text in
 * FirstWhereClause or ResponseText. Each then starts a worker thread that runs LoadMainPage or
 * LoadSecondaryPage. The loaders read that shared state, so it must be set before the thread
 * starts. Results reach the grids through Control.Invoke, and a merge-task dialog can re-run
 * InitializeTasks.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using BasicInfo;
using static Customerinfo.FormBase;

namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : UserControl
    {
        #region 分页检索的实现
        /// <summary>
        /// 检索客户信息,绑定当前页的结果
        /// </summary>
        private void LoadMainPage()
        {
            // Stays 0 for page 1, so the page-1 query is the clause joined with that fragment and
            // 0.
            int lastId = 0;
            try
            {
                // The database path runs when MaxRecords is 0 or below; MaxRecords comes from
                // CategoryComboBox.SelectedIndex. A positive value pages the in-memory
                // RegisteredCapitalData through GetPageDataSet instead.
                if (MaxRecords <= 0)
                {
                    if (CurrentPage > 1)
                    {
                        // Rows that come before the page: for example, if DataNum were 20, page 3
                        // gives begin = (3 - 1) * 20 = 40.
                        int begin = (CurrentPage - 1) * Customerinfo.operateHelp.PublicData.DataNum;
                        // The formatted query is expected to return one scalar, which
                        // Convert.ToInt32 turns into the value that bounds the next query.
                        string pageSql = string.Format((string)GetObjectByIndex(37298), FirstWhereClause, begin);
                        Customerinfo.operateHelp.dbOperate dbOpr = new Customerinfo.operateHelp.dbOperate();
                        lastId = Convert.ToInt32(dbOpr.GetSingle(pageSql));
                    }
                    // The page query is built by simple concatenation: the where-clause text, the
                    // fragment and lastId.
                    string sql = string.Concat(FirstWhereClause, GetObjectByIndex(37506), lastId);
                    leftData = new Customerinfo.operateHelp.dbOperate().Query(sql);
                }
                else
                {
                    leftData = GetPageDataSet(RegisteredCapitalData, CurrentPage);
                }
                // This method runs on a worker thread, so the DataSet is handed to the grid
                // through Invoke, which runs BindResultGrid on the thread that owns leftGrid.
                GridBinding binding = new GridBinding(BindResultGrid);
                leftGrid.Invoke(binding, new object[] { leftData });
                // It is called after binding and again in the catch, so the layout step runs
                // whether the load succeeds or fails.
                LayoutSearchPanels();
            }
            catch (Exception ex)
            {
                LayoutSearchPanels();
                // Failures are only logged, and the grid keeps its previous data.
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(37546)));
            }
        }

        /// <summary>
        /// 检索行为信息,绑定当前页的结果
        /// </summary>
        private void LoadSecondaryPage()
        {
            int lastId = 0;
            try
            {
                // Follows the same two-step scheme as LoadMainPage, but it uses FailedCount2 and
                // ResponseText and has no in-memory branch.
                if (FailedCount2 > 1)
                {
                    int begin = (FailedCount2 - 1) * Customerinfo.operateHelp.PublicData.DataNum;
                    string pageSql = string.Format((string)GetObjectByIndex(37298), ResponseText, begin);
                    Customerinfo.operateHelp.dbOperate dbOpr = new Customerinfo.operateHelp.dbOperate();
                    lastId = Convert.ToInt32(dbOpr.GetSingle(pageSql));
                }
                string sql = string.Concat(ResponseText, GetObjectByIndex(37506), lastId);
                rightData = new Customerinfo.operateHelp.dbOperate().Query(sql);
                // BindDetailGrid is marshalled onto rightGrid's UI thread, because this code runs
                // on the thread started by a navigation handler.
                GridBinding binding = new GridBinding(BindDetailGrid);
                rightGrid.Invoke(binding, new object[] { rightData });
                LayoutSearchPanels();
            }
            catch (Exception ex)
            {
                LayoutSearchPanels();
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(38018)));
            }
        }
        #endregion

        #region 组合下拉框的事件实现
        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFirstPage(object sender, EventArgs e)
        {
            Thread tdFirstPage;
            try
            {
                // While PublicData.Searching is 1, paging is refused with a message and nothing is
                // loaded.
                if (Customerinfo.operateHelp.PublicData.Searching == 1)
                {
                    MessageBox.Show((string)GetObjectByIndex(37630), (string)GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                // When the grid is already on page 1, the handler shows a message instead of
                // reloading the same page.
                if (FailedCount2 == 1)
                {
                    MessageBox.Show((string)GetObjectByIndex(36940), (string)GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                ArrangeControls();
                // The counter is updated before the selector is set. If setting the selector
                // raises OnPageSelectorChanged, that handler finds the counter already equal to
                // SelectedIndex + 1 and returns, so only one load starts.
                FailedCount2 = 1;
                // The selector index is zero-based and the page counter is one-based, hence the -
                // 1.
                SetListSelectedIndex(SecondaryPageSelector, FailedCount2 - 1);
                // ResponseText must be rebuilt before the thread starts, because LoadSecondaryPage
                // reads it.
                ResponseText = BuildFileName(ColumnWidths[0], ColumnWidths[1]);
                tdFirstPage = new Thread(new ThreadStart(LoadSecondaryPage));
                // As a background thread, it does not keep the process alive if the form closes
                // while the query is running.
                tdFirstPage.IsBackground = true;
                tdFirstPage.Start();
            }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(37674)));
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviousPage(object sender, EventArgs e)
        {
            Thread tdPrePage;
            try
            {
                if (Customerinfo.operateHelp.PublicData.Searching == 1)
                {
                    MessageBox.Show((string)GetObjectByIndex(37630), (string)GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                // Uses <= rather than ==, so a counter of 0 or less is also clamped to 1 before
                // the message is shown.
                if (FailedCount2 <= 1)
                {
                    FailedCount2 = 1;
                    MessageBox.Show((string)GetObjectByIndex(36940), (string)GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                ArrangeControls();
                FailedCount2--;
                SetListSelectedIndex(SecondaryPageSelector, FailedCount2 - 1);
                ResponseText = BuildFileName(ColumnWidths[0], ColumnWidths[1]);
                tdPrePage = new Thread(new ThreadStart(LoadSecondaryPage));
                tdPrePage.IsBackground = true;
                tdPrePage.Start();
            }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(37762)));
            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNextPage(object sender, EventArgs e)
        {
            Thread tdNextPage;
            try
            {
                if (Customerinfo.operateHelp.PublicData.Searching == 1)
                {
                    MessageBox.Show((string)GetObjectByIndex(37630), (string)GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                // Uses >= so that a counter beyond the total is pulled back to SearchTotalPages;
                // for example, 6 of 5 becomes 5 and no load starts.
                if (FailedCount2 >= SearchTotalPages)
                {
                    FailedCount2 = SearchTotalPages;
                    MessageBox.Show((string)GetObjectByIndex(37040), (string)GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                ArrangeControls();
                FailedCount2++;
                SetListSelectedIndex(SecondaryPageSelector, FailedCount2 - 1);
                ResponseText = BuildFileName(ColumnWidths[0], ColumnWidths[1]);
                tdNextPage = new Thread(new ThreadStart(LoadSecondaryPage));
                tdNextPage.IsBackground = true;
                tdNextPage.Start();
            }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(37846)));
            }
        }

        /// <summary>
        /// 末页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLastPage(object sender, EventArgs e)
        {
            Thread tdEndPage;
            try
            {
                if (Customerinfo.operateHelp.PublicData.Searching == 1)
                {
                    MessageBox.Show((string)GetObjectByIndex(37630), (string)GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                // Uses only an equality test. If the counter differs from SearchTotalPages in
                // either direction, it jumps to the last page.
                if (FailedCount2 == SearchTotalPages)
                {
                    MessageBox.Show((string)GetObjectByIndex(37040), (string)GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                ArrangeControls();
                FailedCount2 = SearchTotalPages;
                SetListSelectedIndex(SecondaryPageSelector, FailedCount2 - 1);
                ResponseText = BuildFileName(ColumnWidths[0], ColumnWidths[1]);
                tdEndPage = new Thread(new ThreadStart(LoadSecondaryPage));
                tdEndPage.IsBackground = true;
                tdEndPage.Start();
            }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(37932)));
            }
        }
        #endregion

        #region 界面事件定义
        /// <summary>
        /// 客户信息页号下拉框内容改变的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPageSizeChanged2(object sender, EventArgs e)
        {
            Thread btnSearchCust;
            try
            {
                // Returns when the selected page is already loaded, and when CurrentPage is 0, so
                // selector changes do nothing until CurrentPage has been set to a nonzero page.
                if (CurrentPage == PageSelector.SelectedIndex + 1 || CurrentPage == 0)
                {
                    return;
                }
                keywordBox.Focus();
                ArrangeControls();
                // MaxRecords, CurrentPage and FirstWhereClause are all set here, before the thread
                // starts, because LoadMainPage reads all three to choose its branch and build its
                // query.
                MaxRecords = CategoryComboBox.SelectedIndex;
                // Converts the zero-based selector index to the one-based page number that
                // LoadMainPage uses in its offset.
                CurrentPage = PageSelector.SelectedIndex + 1;
                FirstWhereClause = BuildFileName(FirstGridFlags[0], FirstGridFlags[1]);
                btnSearchCust = new Thread(new ThreadStart(LoadMainPage));
                btnSearchCust.Start();
            }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(38108)));
            }
        }

        /// <summary>
        /// 行为信息页号下拉框内容改变的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPageSelectorChanged(object sender, EventArgs e)
        {
            Thread tdCondiTypeBehave;
            try
            {
                // Same guard as OnPageSizeChanged2, applied to FailedCount2. It also stops the
                // re-entry that happens when a navigation button sets SecondaryPageSelector
                // itself.
                if (FailedCount2 == SecondaryPageSelector.SelectedIndex + 1 || FailedCount2 == 0)
                {
                    return;
                }
                codeBox.Focus();
                ArrangeControls();
                FailedCount2 = SecondaryPageSelector.SelectedIndex + 1;
                ResponseText = BuildFileName(ColumnWidths[0], ColumnWidths[1]);
                tdCondiTypeBehave = new Thread(new ThreadStart(LoadSecondaryPage));
                tdCondiTypeBehave.Start();
            }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(38210)));
            }
        }
        #endregion

        #region 组合批量合并任务管理操作
        /// <summary>
        ///批量合并任务管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMergeTaskClick(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the dialog after ShowDialog returns; isMerge is read
                // before disposal.
                using (frmMergeTask mergeTask = new frmMergeTask())
                {
                    mergeTask.ShowDialog();
                    // A dialog closed without merging leaves the tasks untouched.
                    if (!mergeTask.isMerge)
                    {
                        return;
                    }
                }
                // This message is only extra information: InitializeTasks runs whether or not the
                // flag is set.
                if (UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    MessageBox.Show((string)GetObjectByIndex(6218), (string)GetObjectByIndex(38318));
                }
                InitializeTasks();
            }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(38336)));
            }
        }
        #endregion
    }
}
