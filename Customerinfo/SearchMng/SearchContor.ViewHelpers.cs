/*
 * Helper routines for a customer search control. Several take an unused object argument so they
 * fit CallbackHandler and can run through Control.Invoke. They show or hide the OperationHelper
 * overlay and ImagePanel, reselect the page selector and rebind the result grid. BuildSearchSql
 * composes a query on SearchInfo from the search box and template combo. Other handlers dock the
 * task panel or start a search, and a connection check against a State.xml path gates loading the
 * page combo. Most helpers rethrow failures as a new plain Exception carrying the original text,
 * while event handlers show a message box instead.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Customerinfo.SearchMng
{
    public partial class SearchContor : UserControl
    {
        /// <summary>
        /// Converts a 1-based page number to the selector's 0-based index, so o = 3 selects index
        /// 2. Zero or a negative value leaves the selection alone, and o must be a boxed int or the
        /// cast throws.
        /// </summary>
        private void UpdateFilterIndex(object o)
        {
            try
            {
                if (pageSelector.IsDisposed) return;
                if ((int)o > 0)
                    pageSelector.SelectedIndex = (int)o - 1;
            }
            catch (Exception E)
            {
                throw new Exception(E.ToString());
            }
        }
        /// <summary>
        /// Rebinds the grid from the shared dataSet and currentPage fields, returning early while
        /// the control is being disposed.
        /// </summary>
        private void LoadResultGrid(object o)
        {
            try
            {
                if (this.Disposing) return;
                BindGridPage(resultGrid, dataSet, currentPage);
            }
            catch (Exception E)
            {
                throw new Exception(E.ToString());
            }
        }
        private void SetOperateHidden(object o)
        {
            try
            {
                OperationHelper.Visible = false;
            }
            catch (Exception E)
            {
                throw new Exception(E.ToString());
            }
        }
        private void ShowOperationHelper(object o)
        {
            try
            {
                if (OperationHelper.IsDisposed) return;
                OperationHelper.Visible = true;
            }
            catch (Exception E)
            {
                throw new Exception(E.ToString());
            }
        }
        private void HidePagePanel(object o)
        {
            try
            {
                ImagePanel.Visible = false;
            }
            catch (Exception E)
            {
                throw new Exception(E.ToString());
            }
        }
        /// <summary>
        /// Invoke runs each hide callback synchronously on the thread that owns the target control
        /// and blocks until it returns. The empty-string argument is ignored by both callbacks.
        /// </summary>
        private void BindOperateEvents()
        {
            try
            {
                CallbackHandler hideOperate = new CallbackHandler(SetOperateHidden);
                CallbackHandler hidePage = new CallbackHandler(HidePagePanel);
                OperationHelper.Invoke(hideOperate, new object[] { "" });
                ImagePanel.Invoke(hidePage, new object[] { "" });
            }
            catch (Exception E)
            {
                throw new Exception(E.ToString());
            }
        }
        /// <summary>
        /// Stretches the overlay over the whole control and clears the status text. It then places
        /// ImagePanel relative to ButtonPanel and HeaderPanel. For example, a ButtonPanel width of
        /// 400 and an ImagePanel width of 100 give x = 300 + 200 - 50 = 450.
        /// </summary>
        private void LayoutControls()
        {
            try
            {
                OperationHelper.Location = new Point(0, 0);
                OperationHelper.Width = this.Width;
                OperationHelper.Height = this.Height;
                OperationHelper.Visible = true;
                StatusLabel2.Text = "";
                StatusLabel2.Visible = true;
                ImagePanel.Location = new Point(300 + (ButtonPanel.Width) / 2 - ImagePanel.Width / 2, 95 + (HeaderPanel.Height) + (ButtonPanel.Height) / 2 - 40 - (ImagePanel.Height * 2));
                ImagePanel.Visible = true;
                ImagePanel.BringToFront();
            }
            catch (Exception E)
            {
                throw new Exception(E.ToString());
            }
        }
        /// <summary>
        /// Mode 1 returns up to top rows and mode 2 a row count, both filtered by the search text.
        /// Any other mode ignores the search box and selects every row.
        /// </summary>
        private string BuildSearchSql(int top, int mode)
        {
            try
            {
                string Name = "";
                string filter = "";
                if (searchTextBox.Text.Trim() != "")
                {
                    // Doubling single quotes keeps the keyword inside the quoted LIKE literal.
                    string keyword = searchTextBox.Text.Trim().Replace("'", "''");
                    // Index 0 stands for every column, so the filter ORs a LIKE test over the
                    // real_name of each later row in the combo's table.
                    if (TemplateComboBox.SelectedIndex == 0)
                    {
                        DataTable dt = TemplateComboBox.DataSource as DataTable;
                        filter = " and (";
                        // Row 0 is skipped because it is the all-columns entry. The closing
                        // parenthesis and break come on the item at index Items.Count - 1. With
                        // four items this gives " and ( a like '%k%' or b like '%k%' or c like
                        // '%k%')".
                        for (int i = 1; i < dt.Rows.Count; i++)
                        {
                            if (i != TemplateComboBox.Items.Count - 1)
                            {
                                filter = filter + " " + dt.Rows[i]["real_name"] + " like '%" + keyword + "%' or";
                            }
                            else
                            {
                                filter = filter + " " + dt.Rows[i]["real_name"] + " like '%" + keyword + "%')";
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A single chosen column is matched through its SelectedValue, which is
                        // placed directly into the SQL as the column name.
                        string Column = TemplateComboBox.SelectedValue.ToString();
                        filter = " and " + Column + " like '%" + keyword + "%'";
                    }
                }
                string extra = "";
                if (mode == 1)
                    Name = "select top " + top + " * from SearchInfo" + extra + " where 1=1" + filter;
                else if (mode == 2)
                    Name = "select count(" + top + ") from SearchInfo" + extra + " where 1=1" + filter;
                else
                    Name = "select * from SearchInfo";
                return Name;
            }
            catch (Exception E)
            {
                throw new Exception(E.ToString());
            }
        }
        /// <summary>
        /// Keeps the overlay sized to the control and MoveDownButton at ToolPanel's horizontal
        /// midpoint. Exceptions are swallowed so that a resize never raises an error.
        /// </summary>
        private void OnRightPanelResize(object sender, EventArgs e)
        {
            try
            {
                OperationHelper.Height = this.Height;
                OperationHelper.Width = this.Width;
                MoveDownButton.Location = new Point(ToolPanel.Width / 2, 0);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Docking shows the task panel and swaps the buttons so that only MoveDownButton, the way
        /// back, is visible.
        /// </summary>
        private void OnBottomPanelDock(object sender, EventArgs e)
        {
            try
            {
                TaskPanel.Dock = DockStyle.Bottom;
                TaskPanel.Visible = true;
                MoveUpButton.Visible = false;
                MoveDownButton.Visible = true;
            }
            catch (Exception E)
            {
                MessageBox.Show(E.ToString() + "测试OK");
            }
        }
        /// <summary>
        /// This mirrors the dock handler: it hides the task panel and leaves only MoveUpButton
        /// visible.
        /// </summary>
        private void OnBottomPanelUndock(object sender, EventArgs e)
        {
            try
            {
                TaskPanel.Dock = DockStyle.None;
                TaskPanel.Visible = false;
                MoveUpButton.Visible = true;
                MoveDownButton.Visible = false;
            }
            catch (Exception E)
            {
                MessageBox.Show(E.ToString() + MessageInfo.Alerts.OperationWrong);
            }
        }
        /// <summary>
        /// Search failures are reported to the user with a retry message instead of propagating.
        /// </summary>
        private void OnSearchRequested(object sender, EventArgs e)
        {
            try
            {
                LoadSearchResults();
            }
            catch (Exception E)
            {
                MessageBox.Show(MessageInfo.Alerts.retryLater + E.ToString());
            }
        }
        /// <summary>
        /// Returns true only when CheckConnected succeeds for the State.xml path under the
        /// application folder. Any exception counts as not connected.
        /// </summary>
        private bool TryValidateInput()
        {
            bool check;
            try
            {
                string Connect = RELUtilities.StringOperator.getAppPath() + "State.xml";
                bool reault = DatabaseConnect.CheckConnected(Connect);
                if (reault == false)
                {
                    check = false;
                }
                else
                {
                    check = true;
                }
            }
            catch
            {
                check = false;
            }
            return check;
        }
        /// <summary>
        /// Returns silently if the connection check fails. Otherwise it stores the query result in
        /// the shared ResultTable field and binds PageComboBox, using the title column for both
        /// display and value. Setting SelectedIndex to 0 throws if the query returns no rows, and
        /// that error is rethrown as a wrapped exception.
        /// </summary>
        private void LoadPageData()
        {
            try
            {
                string Connect = RELUtilities.StringOperator.getAppPath() + "State.xml";
                if (!DatabaseConnect.CheckConnected(Connect))
                {
                    return;
                }
                Customerinfo.operateHelp.dbOperate db = new Customerinfo.operateHelp.dbOperate(Connect);
                string str = MessageInfo.SqlString.sqlComboType;
                ResultTable = db.ExecuteQuery(str);
                PageComboBox.DisplayMember = MessageInfo.Column.ColTitle;
                PageComboBox.ValueMember = MessageInfo.Column.ColTitle;
                PageComboBox.DataSource = ResultTable.DefaultView;
                PageComboBox.SelectedIndex = 0;
            }
            catch (Exception E)
            {
                throw new Exception(E.ToString());
            }
        }
    }
}
