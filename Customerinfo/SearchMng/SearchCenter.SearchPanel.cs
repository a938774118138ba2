/*
 * Holds the search panel's handlers for starting a load, resetting the duplicate counter, showing
 * and hiding the loading and operation panels, and filling the page selector lists. StartSearch
 * and BeginLoading reset paging, record the category index in MaxRecords, build FirstWhereClause
 * and only then start LoadDataInBackground on a new thread. Members that touch controls from that
 * thread either marshal themselves through Invoke or take an object state argument, and the page
 * list fillers expect that state to be a boxed int. Failures are either written to the file log,
 * swallowed, or rethrown as a plain Exception carrying only the text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// SearchCenter 的摘要说明。
    /// </summary>
    public partial class SearchCenter : UserControl
    {
        private void StartSearch(object sender, EventArgs e)
        {
            try
            {
                // MaxRecords holds the category index of the last load, so picking the same
                // category again returns before anything is cleared or reloaded.
                if (MaxRecords == CategoryComboBox.SelectedIndex)
                    return;

                // Report data is released and controls are rearranged before the paging state is
                // reset, so the new load starts from page 1 of an empty view.
                ReleaseReportData();
                keywordBox.Focus();
                ArrangeControls();
                MaxRecords = CategoryComboBox.SelectedIndex;
                CurrentPage = 1;
                FirstWhereClause = BuildFileName(FirstGridFlags[0], FirstGridFlags[1]);
                // The thread is left as a default foreground thread, unlike the one in
                // BeginLoading. All fields it may need are assigned above before Start is called.
                Thread loadThread = new Thread(new ThreadStart(LoadDataInBackground));
                loadThread.Start();
            }
            catch (System.Exception ex)
            {
                // On failure the search panels are laid out again and the message is logged with a
                // fixed suffix, so the error never reaches the caller.
                LayoutSearchPanels();
                WriteFileLog(ex.Message + (string)GetObjectByIndex(42254));
            }
        }

        /// <summary>
        /// Same steps as StartSearch but without the unchanged-category check, so it always
        /// reloads.
        /// </summary>
        private void BeginLoading()
        {
            try
            {
                ArrangeControls();
                CurrentPage = 1;
                MaxRecords = CategoryComboBox.SelectedIndex;
                FirstWhereClause = BuildFileName(FirstGridFlags[0], FirstGridFlags[1]);
                Thread loadThread = new Thread(new ThreadStart(LoadDataInBackground));
                // As a background thread it does not keep the process alive once the application's
                // foreground threads have ended.
                loadThread.IsBackground = true;
                loadThread.Start();
            }
            catch (System.Exception ex)
            {
                LayoutSearchPanels();
                WriteFileLog(ex.Message + (string)GetObjectByIndex(42370));
            }
        }

        private void ResetAutoDuplicate(object sender, EventArgs e)
        {
            try
            {
                countLabel.Text = (string)GetObjectByIndex(42436);
                // The shared duplicate counter is zeroed here, and the label is reset to a fixed
                // text to match.
                PublicData.AutoDuplicateCount = 0;
                advancedPanel.Visible = false;
                OperationPanel.Visible = false;
            }
            catch (System.Exception ex)
            {
                // Both panels are hidden in the catch as well, so the overlay closes even if
                // resetting the counter or label fails.
                OperationPanel.Visible = false;
                advancedPanel.Visible = false;
                WriteFileLog(ex.ToString() + (string)GetObjectByIndex(42478));
            }
        }

        private void WaitForReady()
        {
            try
            {
                // When called from the loader thread, the call is re-run on the UI thread, which
                // then takes the else branch.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(WaitForReady));
                }
                else
                {
                    LoadingPanel.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                // Rethrowing as a new Exception keeps the full text but drops the original
                // exception type.
                throw new Exception(ex.ToString());
            }
        }

        private void LayoutPanels()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(LayoutPanels));
                    // The return stops the worker thread from running the layout code a second
                    // time after Invoke has done it on the UI thread.
                    return;
                }

                OperationPanel.Location = new Point(0, 0);
                OperationPanel.Width = this.Width;
                OperationPanel.Height = this.Height;
                OperationPanel.Visible = true;
                FilterPanel.Visible = false;
                LoadingPanel.Size = new Size(400, 240);
                // Centers the 400×240 box horizontally in ParentPanel and vertically in
                // ContentPanel. With a ParentPanel width of 1000 and a ContentPanel height of 600,
                // it lands at (300, 180).
                LoadingPanel.Location = new Point(ParentPanel.Width / 2 - LoadingPanel.Width / 2, ContentPanel.Height / 2 - LoadingPanel.Height / 2);
                LoadingPanel.Visible = true;
                LoadingPanel.BringToFront();
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private void ShowInfo(object sender, EventArgs e)
        {
            try
            {
                string message = (string)GetObjectByIndex(42560);
                MessageBox.Show(message);
            }
            catch (System.Exception)
            {
            }
        }

        private void HideProgressAndGrid(object sender, EventArgs e)
        {
            try
            {
                LoadingPanel.Visible = false;
                OperationPanel.Visible = false;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Same body as HideProgressAndGrid. Errors are ignored, so both panels simply stay as they
        /// were on failure.
        /// </summary>
        private void ResetPanelVisibility(object sender, EventArgs e)
        {
            try
            {
                LoadingPanel.Visible = false;
                OperationPanel.Visible = false;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Maps indexes 1 to 11 to fixed strings. Index 0 and any index outside 0 to 11 give an
        /// empty string rather than an error.
        /// </summary>
        private string GetOperatorText(int operatorIndex)
        {
            try
            {
                string text = "";
                switch (operatorIndex)
                {
                    case 0:
                        text = "";
                        break;
                    case 1:
                        text = (string)GetObjectByIndex(6958);
                        break;
                    case 2:
                        text = (string)GetObjectByIndex(14534);
                        break;
                    case 3:
                        text = (string)GetObjectByIndex(6994);
                        break;
                    case 4:
                        text = (string)GetObjectByIndex(7008);
                        break;
                    case 5:
                        text = (string)GetObjectByIndex(7034);
                        break;
                    case 6:
                        text = (string)GetObjectByIndex(42680);
                        break;
                    case 7:
                        text = (string)GetObjectByIndex(42706);
                        break;
                    case 8:
                        text = (string)GetObjectByIndex(1888);
                        break;
                    case 9:
                        text = (string)GetObjectByIndex(42722);
                        break;
                    case 10:
                        text = (string)GetObjectByIndex(4506);
                        break;
                    case 11:
                        text = (string)GetObjectByIndex(42754);
                        break;
                }
                return text;
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private string BuildFilterString(DataTable table)
        {
            try
            {
                // The field list is lowercased, so a column name is only found if it appears in
                // that lowercase form.
                string fields = ((string)GetObjectByIndex(42784)).ToLower();
                // Columns 0 and 1 are never checked. Each later column found in the list is
                // removed from it together with the suffix that follows it.
                for (int i = 2; i < table.Columns.Count; i++)
                {
                    string columnName = table.Columns[i].ColumnName;
                    if (fields.Contains(columnName))
                        fields = fields.Replace(columnName.Trim() + (string)GetObjectByIndex(3346), "");
                }

                string filter = "";
                if (fields.Trim().Length <= 0)
                    return filter;

                string[] parts = fields.Trim().Split(new char[] { ',' });
                // The last comma-separated piece is never used, and empty pieces are skipped. Each
                // kept piece is trimmed and wrapped between two fixed strings; for example,
                // "a,b,c" yields entries for a and b only.
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    if (parts[i] != "")
                        filter = filter + (string)GetObjectByIndex(39908) + parts[i].Trim() + (string)GetObjectByIndex(43404);
                }
                return filter;
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #region  辅助事件函数
        private void UpdateSearchPanel(object state)
        {
            try
            {
                // The disposed check lets a late callback skip a panel that has already been torn
                // down.
                if (!resultPanel2.IsDisposed)
                {
                    resultPanel2.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        private void PopulateFieldCombo(object state)
        {
            try
            {
                if (PageSelector.IsDisposed)
                    return;

                // Blocks whichever thread calls this for one second before the list is cleared.
                Thread.Sleep(1000);
                PageSelector.Items.Clear();
                // state must be a boxed int; anything else throws InvalidCastException, which is
                // rethrown with only its message.
                int pageCount = (int)state;
                if (pageCount == 0)
                {
                    // With zero pages, the list holds a single "0<sep>0" entry instead of staying
                    // empty.
                    PageSelector.Items.Add(string.Concat(0, GetObjectByIndex(7872), 0));
                    return;
                }
                // Items are "page<sep>total" for pages 1 through pageCount. For example, pageCount
                // 3 gives three entries, 1 of 3 to 3 of 3.
                for (int page = 1; page <= pageCount; page++)
                {
                    PageSelector.Items.Add(string.Concat(page, GetObjectByIndex(7872), pageCount));
                }
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Fills SecondaryPageSelector the same way PopulateFieldCombo fills PageSelector, but
        /// without the one-second delay.
        /// </summary>
        private void PopulateOperatorCombo(object state)
        {
            try
            {
                if (SecondaryPageSelector.IsDisposed)
                    return;

                SecondaryPageSelector.Items.Clear();
                int pageCount = (int)state;
                if (pageCount == 0)
                {
                    SecondaryPageSelector.Items.Add(string.Concat(0, GetObjectByIndex(7872), 0));
                    return;
                }
                for (int page = 1; page <= pageCount; page++)
                {
                    SecondaryPageSelector.Items.Add(string.Concat(page, GetObjectByIndex(7872), pageCount));
                }
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private void RestoreOperatorSelection(object state)
        {
            try
            {
                if (SecondaryPageSelector.IsDisposed)
                    return;

                // state is a 1-based page number, so page 3 selects item index 2. A page of 0 or
                // less leaves the selection as it is.
                int page = (int)state;
                if (page > 0)
                {
                    // A page beyond the number of items makes the ComboBox throw, and that
                    // exception is rethrown with only its message.
                    SecondaryPageSelector.SelectedIndex = page - 1;
                }
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

    }
}
