/*
 * Drives the page buttons and page lists of a search control with two grids. The first, previous,
 * next and last handlers check CurrentPage against pageCount and show a message at a boundary.
 * Otherwise they update CurrentPage and PageSelector, copy CategoryComboBox's index into
 * MaxRecords, rebuild FirstWhereClause and start LoadMainPage on a background thread.
 * RefreshPageLoop and RefreshSecondaryPages move onto the UI thread when needed. They then rebuild
 * the page lists for the left and right grids, fill the grid page and hide the operation and
 * filter panels. ResetSearchState returns the search inputs to their first state, and
 * ReleaseReportData disposes RegisteredCapitalData.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Customerinfo.SearchMng {
    /// <summary>
    /// 搜索中心
    /// </summary>
    public partial class SearchCenter : UserControl {
        #region Methods (8) 

        // Private Methods (8) 
        /// <summary>
        /// 首页
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFirstPageClick(object o, System.EventArgs v) {
            try {
                // On page 1 only a message is shown and no reload starts.
                if (CurrentPage == 1) {
                    MessageBox.Show("已是第一页！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Question);

                    return;
                }
                ArrangeControls();
                // These fields are set before the thread starts, so anything the new thread reads
                // from them reflects this click.
                CurrentPage = 1;
                PageSelector.SelectedIndex = 0;
                MaxRecords = CategoryComboBox.SelectedIndex;
                FirstWhereClause = BuildFileName(FirstGridFlags[0], FirstGridFlags[1]);
                // A background thread does not keep the process alive on exit, and the click
                // handler returns at once instead of blocking the UI while the page loads.
                Thread thread1 = new Thread(new ThreadStart(LoadMainPage));
                thread1.IsBackground = true;
                thread1.Start();
            } catch (Exception ex) {
                // Exceptions are logged, not rethrown. Any assignments made before the failure,
                // such as the new CurrentPage, stay in place.
                WriteFileLog(ex.Message + "被调用时出现异常：");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshPageLoop() {
            try {
                // When called from another thread, this re-enters itself on the UI thread through
                // Invoke and returns. Invoke blocks the caller until that run ends.
                if (this.InvokeRequired) {
                    this.Invoke(new MethodInvoker(RefreshPageLoop));
                    return;
                }
                this.PageSelector.Items.Clear();
                // With zero pages a single placeholder item is added, so index 0 still exists for
                // the selection below.
                if (pageCount == 0) {
                    this.PageSelector.Items.Add("共0页,第0页");
                } else {
                    // Each label repeats the total and gives one page number. For example,
                    // pageCount 3 yields three items, and page i sits at index i-1.
                    for (int pageIndex = 1; pageIndex <= pageCount; pageIndex++) {
                        this.PageSelector.Items.Add("共" + Convert.ToString(pageCount) + "页,第" + Convert.ToString(
                             pageIndex) + "页");
                    }
                }

                // The selector is zero-based while CurrentPage is one-based, so CurrentPage 2
                // selects index 1. With no pages and CurrentPage 1, this picks the placeholder.
                this.PageSelector.SelectedIndex = CurrentPage - 1;
                FillGridPage(this.leftGrid, this.leftData, this.CurrentPage);
                if (this.OperationPanel.Visible) {
                    this.OperationPanel.Visible = false;
                }

                if (this.FilterPanel.Visible) {
                    this.FilterPanel.Visible = false;
                }
                return;
            } catch (Exception ex) {
                // A new Exception carrying only the message is thrown, so the original type and
                // stack trace do not reach the caller.
                throw new Exception(ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNextPageClick(object o, System.EventArgs v) {
            try {
                // The page advances only while below pageCount. For example, with pageCount 5,
                // CurrentPage 4 becomes 5 and the selector index becomes 4.
                if (CurrentPage < pageCount) {
                    ArrangeControls();
                    CurrentPage++;
                    PageSelector.SelectedIndex = CurrentPage - 1;
                    MaxRecords = CategoryComboBox.SelectedIndex;
                    FirstWhereClause = BuildFileName(FirstGridFlags[0], FirstGridFlags[1]);
                    Thread thread1 = new Thread(new ThreadStart(LoadMainPage));
                    thread1.IsBackground = true;
                    thread1.Start();

                } else {
                    MessageBox.Show("已是最后一页！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    // At or past the last page, CurrentPage is clamped to pageCount.
                    CurrentPage = pageCount;
                    return;
                }
            } catch (Exception ex) {
                WriteFileLog(ex.Message + "被调用时出现异常：");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshSecondaryPages() {
            try {
                if (this.InvokeRequired) {
                    this.Invoke(new MethodInvoker(RefreshSecondaryPages));
                    return;
                }
                this.SecondaryPageSelector.Items.Clear();
                if (SearchTotalPages == 0) {
                    this.SecondaryPageSelector.Items.Add("共0页,第0页");
                } else {
                    for (int pageIndex = 1; pageIndex <= SearchTotalPages; pageIndex++) {
                        this.SecondaryPageSelector.Items.Add("共" + Convert.ToString(SearchTotalPages) + "页,第" + Convert.ToString(
                             pageIndex) + "页");
                    }
                }

                // For the right grid, FailedCount2 serves as the one-based current page, shifted
                // by one for the selector index.
                this.SecondaryPageSelector.SelectedIndex = FailedCount2 - 1;
                FillGridPage(this.rightGrid, this.rightData, this.FailedCount2);
                if (this.OperationPanel.Visible) {
                    this.OperationPanel.Visible = false;
                }

                if (this.FilterPanel.Visible) {
                    this.FilterPanel.Visible = false;
                }
                return;
            } catch (Exception ex) {
                throw new Exception(ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReleaseReportData() {
            try {
                // Nulling the field after Dispose lets later calls skip this block. GC.Collect
                // then forces a collection. Any exception here is swallowed.
                if (RegisteredCapitalData != null) {
                    RegisteredCapitalData.Dispose();
                    RegisteredCapitalData = null;
                    GC.Collect();
                }
            } catch (Exception) { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetSearchState() {
            try {
                // Only visible controls are reset; hidden ones keep their state.
                if (this.SelectAllCheckBox.Visible) {
                    this.SelectAllCheckBox.Checked = false;
                }

                if (this.CaseSensitiveCheckBox.Visible) {
                    this.CaseSensitiveCheckBox.Checked = false;
                }

                if (this.ExactMatchCheckBox.Visible) {
                    this.ExactMatchCheckBox.Checked = false;
                }

                if (this.IncludeDeletedCheckBox.Visible) {
                    this.IncludeDeletedCheckBox.Checked = false;
                }

                if (this.ShowDetailsCheckBox.Visible) {
                    this.ShowDetailsCheckBox.Checked = false;
                }

                if (this.IncludeArchivedCheckBox.Visible) {
                    this.IncludeArchivedCheckBox.Checked = false;
                }

                if (this.CategoryComboBox.Visible) {
                    // A combo goes back to its first item only when past it. An index of -1 (no
                    // selection) is left as is.
                    if (this.CategoryComboBox.SelectedIndex > 0) {
                        this.CategoryComboBox.SelectedIndex = 0;
                    }
                }

                if (this.FilterComboBox.Visible) {
                    if (this.FilterComboBox.SelectedIndex > 0) {
                        this.FilterComboBox.SelectedIndex = 0;
                    }
                }

                // These two are reset whatever their visibility. Setting index 0 on an empty list
                // throws, and the exception is rethrown to the caller.
                this.cmbFinishFile.SelectedIndex = 0;
                this.keywordBox.Text = "";
            } catch (Exception ex) {
                throw new Exception(ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPrevPageClick(object o, System.EventArgs v) {
            try {
                // Testing <= 1 means a zero or negative CurrentPage is also clamped back to 1.
                if (CurrentPage <= 1) {
                    MessageBox.Show("已是第一页！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    CurrentPage = 1;
                    return;
                } else {
                    ArrangeControls();
                    CurrentPage--;
                    PageSelector.SelectedIndex = CurrentPage - 1;
                    MaxRecords = CategoryComboBox.SelectedIndex;
                    FirstWhereClause = BuildFileName(FirstGridFlags[0], FirstGridFlags[1]);
                    Thread thread1 = new Thread(new ThreadStart(LoadMainPage));
                    thread1.IsBackground = true;
                    thread1.Start();
                }
            } catch (Exception ex) {
                WriteFileLog(ex.Message + "被调用时出现异常：");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLastPageClick(object o, System.EventArgs v) {
            try {
                // The pageCount > 0 check keeps an empty result from setting CurrentPage to 0. For
                // example, with pageCount 7 and CurrentPage 3, CurrentPage becomes 7 and the
                // selector index becomes 6.
                if (CurrentPage != pageCount && pageCount > 0) {
                    ArrangeControls();
                    CurrentPage = pageCount;
                    PageSelector.SelectedIndex = CurrentPage - 1;
                    MaxRecords = CategoryComboBox.SelectedIndex;
                    FirstWhereClause = BuildFileName(FirstGridFlags[0], FirstGridFlags[1]);
                    Thread thread1 = new Thread(new ThreadStart(LoadMainPage));
                    thread1.IsBackground = true;
                    thread1.Start();
                } else {
                    MessageBox.Show("已是最后一页！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
            } catch (Exception ex) {
                WriteFileLog(ex.Message + "被调用时出现异常：");
            }
        }

        #endregion Methods 
    }
}
