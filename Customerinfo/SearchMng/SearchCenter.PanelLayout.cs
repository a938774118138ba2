/*
 * Controls the layout, visibility and text of the search control's panels, labels and grids, and
 * loads the search source into an embedded browser. The one-argument methods that take an object
 * are shaped for a GridBinding delegate so they can be marshalled onto the UI thread with Invoke,
 * as LayoutSearchPanels does. ArrangeControls and ResetSearchLayout switch between two
 * arrangements by toggling panels and stretching OperationPanel over the whole control.
 * LoadSearchConfig reads the source from an XML file next to the executable, passes it to a script
 * in the browser page, and then navigates to an address built from it. OpenSelectSite lets the
 * user replace that source through a dialog. Layout failures are rethrown, while configuration
 * failures go to the file log.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;
namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : UserControl
    {
        #region Method

        /// <summary>
        /// 设置下拉框选中项
        /// </summary>
        /// <param name="o"></param>
        private void ApplyComboSelection(object o)
        {
            try
            {
                // If this runs on a worker thread it quietly does nothing, so callers off the UI
                // thread must marshal it with Invoke.
                if (this.PageSelector.InvokeRequired) return;
                // o must hold a boxed int. A page number of 1 selects index 0 and 3 selects index
                // 2, while zero or a negative value leaves the selection as it is.
                if ((int)o > 0)
                {
                    this.PageSelector.SelectedIndex = (int)o - 1;
                }
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        private void BindResultGrid(object o)
        {
            try
            {
                // The argument is ignored.
                if (this.InvokeRequired) return;
                // The page shown comes from the leftData and CurrentPage fields, so both must be
                // set before this runs.
                FillGridPage(this.leftGrid, this.leftData, this.CurrentPage);
            }
            catch (Exception exception)
            {
                throw new Exception(exception.ToString());
            }
        }

        private void BindDetailGrid(object o)
        {
            try
            {
                if (this.rightGrid.InvokeRequired) return;
                // o must be a DataSet or the cast throws. FailedCount2 takes the page argument's
                // place, where BindResultGrid passes CurrentPage.
                FillGridPage(this.rightGrid, (DataSet)o, this.FailedCount2);
            }
            catch (Exception exception)
            {
                throw new Exception(exception.ToString());
            }
        }

        private void HideToolbar(object o)
        {
            try
            {
                // LayoutSearchPanels reaches this through OperationPanel.Invoke, so there it runs
                // on the panel's thread.
                this.OperationPanel.Visible = false;
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        private void ShowToolbar(object o)
        {
            try
            {
                if (this.OperationPanel.InvokeRequired) return;
                this.OperationPanel.Visible = true;
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        private void SetTitleText(object o)
        {
            try
            {
                if (this.TitleLabel2.InvokeRequired) return;
                // A null argument makes ToString throw, and the catch wraps that in a new
                // Exception.
                this.TitleLabel2.Text = o.ToString();
            }
            catch (Exception exception)
            {
                throw new Exception(exception.ToString());
            }
        }

        private void SetCountText(object o)
        {
            try
            {
                if (this.CountLabel.InvokeRequired) return;
                // The label is shown first, so the new count is visible as soon as its text is
                // set.
                this.CountLabel.Visible = true;
                this.CountLabel.Text = o.ToString();
            }
            catch (Exception exception)
            {
                throw new Exception(exception.ToString());
            }
        }

        private void SetInfoText(object o)
        {
            try
            {
                if (this.InfoLabel.InvokeRequired) return;
                this.InfoLabel.Text = o.ToString();
            }
            catch (Exception exception)
            {
                throw new Exception(exception.ToString());
            }
        }

        private void HideResultsPanel(object o)
        {
            try
            {
                // LayoutSearchPanels reaches this through FilterPanel.Invoke.
                this.FilterPanel.Visible = false;
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        #endregion

        #region Panel操作

        /// <summary>
        /// 隐藏等待状态
        /// </summary>
        /// <param name="o"></param>
        private void HideLoadingPanel(object o)
        {
            try
            {
                if (this.LoadingPanel.InvokeRequired) return;
                this.LoadingPanel.Visible = false;
            }
            catch (Exception exception)
            {
                throw new Exception(exception.ToString());
            }
        }

        /// <summary>
        /// 显示等待状态
        /// </summary>
        /// <param name="o"></param>
        private void ShowLoadingPanel(object o)
        {
            try
            {
                if (this.LoadingPanel.InvokeRequired) return;
                // The size is fixed before the position is computed, so the centring below uses
                // 400 by 240.
                this.LoadingPanel.Size = new Size(400, 240);
                // Horizontal centring uses ParentPanel's width and vertical centring uses
                // ContentPanel's height. For a width of 1000 and a height of 600 the panel lands
                // at (300, 180).
                this.LoadingPanel.Location = new Point(this.ParentPanel.Width / 2 - this.LoadingPanel.Width / 2, this.ContentPanel.Height / 2 - this.LoadingPanel.Height / 2);
                this.LoadingPanel.Visible = true;
                // Brings the panel to the front so it draws above the grids while work is pending.
                this.LoadingPanel.BringToFront();
            }
            catch (Exception exception)
            {
                throw new Exception(exception.ToString());
            }
        }

        private void LayoutSearchPanels()
        {
            try
            {
                // Each panel is checked on its own. Off the UI thread the hide is marshalled
                // synchronously through Invoke, and the empty-string argument is ignored by the
                // handlers.
                if (this.OperationPanel.InvokeRequired)
                {
                    GridBinding hideToolbar = new GridBinding(HideToolbar);
                    this.OperationPanel.Invoke(hideToolbar, new object[] { "" });
                }
                else
                {
                    this.OperationPanel.Visible = false;
                }

                if (this.FilterPanel.InvokeRequired)
                {
                    GridBinding hideResults = new GridBinding(HideResultsPanel);
                    this.FilterPanel.Invoke(hideResults, new object[] { "" });
                }
                else
                {
                    this.FilterPanel.Visible = false;
                }
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        private void ArrangeControls()
        {
            try
            {
                // Stretches OperationPanel from the origin to cover the whole control.
                this.OperationPanel.Location = new Point(0, 0);
                this.OperationPanel.Width = this.Width;
                this.OperationPanel.Height = this.Height;
                this.OperationPanel.Visible = true;
                this.FilterPanel.Visible = true;

                // TabButton.Selected picks the panel FilterPanel is centred against: HeaderPanel
                // when it is not selected, SidePanel when it is. With HeaderPanel at 600x200,
                // FilterPanel at 200x50 and ParentPanel 100 high, the location is x = 300 + 300 -
                // 100 = 500 and y = 95 + 100 + 100 - 40 - 100 = 155.
                if (!this.TabButton.Selected)
                {
                    this.FilterPanel.Location = new Point(300 + this.HeaderPanel.Width / 2 - this.FilterPanel.Width / 2, 95 + this.ParentPanel.Height + this.HeaderPanel.Height / 2 - 40 - this.FilterPanel.Height * 2);
                }
                else
                {
                    this.FilterPanel.Location = new Point(300 + this.SidePanel.Width / 2 - this.FilterPanel.Width / 2, 95 + this.ParentPanel.Height + this.SidePanel.Height / 2 - 40 - this.FilterPanel.Height * 2);
                }

                // The label text comes from a GetObjectByIndex lookup cast to string.
                this.statusLabel2.Text = (string)GetObjectByIndex(43412);
                this.statusLabel2.Visible = true;
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        private void ResetSearchLayout()
        {
            try
            {
                // Hides the filter, query and preview panels and shows the options and footer
                // panels, leaving the layout ready for a new search.
                this.FilterPanel.Visible = false;
                this.QueryPanel.Visible = false;
                this.PreviewPanel.Visible = false;
                this.OptionsPanel.Visible = true;

                // The footer is centred on HeaderPanel with the same 300 offset as FilterPanel.
                // With ParentPanel 100 high, HeaderPanel 200 high and a footer 40 high, y = 95 +
                // 100 + 100 - 40 - 50 = 205.
                this.FooterPanel.Location = new Point(300 + this.HeaderPanel.Width / 2 - this.FooterPanel.Width / 2, 95 + this.ParentPanel.Height + this.HeaderPanel.Height / 2 - this.FooterPanel.Height - 50);
                this.FooterPanel.Visible = true;

                this.OperationPanel.Location = new Point(0, 0);
                this.OperationPanel.Width = this.Width;
                this.OperationPanel.Height = this.Height;
                this.OperationPanel.Visible = true;

                // The button and title captions are fetched through GetObjectByIndex.
                this.SearchButton.Text = (string)GetObjectByIndex(6418);
                this.SearchButton.Visible = true;
                this.TitleLabel2.Text = (string)GetObjectByIndex(6426);
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        #endregion

        #region 计算数据信息

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object InvokeHtmlJsScriptURL(string scriptName, object[] objects)
        {
            try
            {
                // Calls a named script function in the browser's current page. Any failure,
                // including a page that has not loaded and leaves Document null, returns null
                // instead of throwing.
                return this.Browser.Document.InvokeScript(scriptName, objects);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 加载查询配置
        /// </summary>
        private void LoadSearchConfig()
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // With a null resolver, external resources the XML refers to are not fetched.
                xmlDoc.XmlResolver = null;
                string startupPath = Application.StartupPath;
                string separator = (string)GetObjectByIndex(5894);
                // The separator is added only when the startup path does not already end with it.
                xmlDoc.Load((startupPath.EndsWith(separator) ? startupPath : startupPath + separator) + (string)GetObjectByIndex(43428));
                // If the node is missing, SelectSingleNode yields null and reading InnerText
                // throws. The outer catch then logs the error and skips the rest of the method.
                this.SearchSource = xmlDoc.SelectSingleNode((string)GetObjectByIndex(43452)).InnerText;
                this.CurrentUrl = "";

                // An empty source falls back to ConfigUtil.m_defaultXml and clears ConfigValue.
                // Otherwise ConfigValue is read from a second node.
                if (this.SearchSource == "")
                {
                    this.SearchSource = Customerinfo.operateHelp.ConfigUtil.m_defaultXml;
                    this.ConfigValue = "";
                }
                else
                {
                    this.ConfigValue = xmlDoc.SelectSingleNode((string)GetObjectByIndex(43542)).InnerText;
                }

                object[] m_varMessage = new object[1];
                m_varMessage[0] = this.SearchSource;
                // Passes the source to the page script as its only argument. The result is
                // ignored, and a page that is not ready just yields null.
                this.InvokeHtmlJsScriptURL((string)GetObjectByIndex(43636), m_varMessage);

                // A LocalSet value of 1 selects the local address prefix. Any other value builds
                // the address from PublicData's server URL plus a path segment.
                if (Customerinfo.operateHelp.PublicData.LocalSet == 1)
                {
                    this.Browser.Navigate((string)GetObjectByIndex(43672) + this.SearchSource);
                }
                else
                {
                    this.Browser.Navigate(Customerinfo.operateHelp.PublicData.Elrenix_ServerXMLURL + (string)GetObjectByIndex(43804) + this.SearchSource);
                }
            }
            catch (System.Exception err)
            {
                // The error is logged, not rethrown. SearchSource and ConfigValue keep whatever
                // values were assigned before the failure.
                WriteFileLog(err.Message + (string)GetObjectByIndex(43882));
            }
        }

        #region 得到查询的信息

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetDefSearchInfo()
        {
            try
            {
            }
            catch (System.Exception err)
            {
                WriteFileLog(err.Message + (string)GetObjectByIndex(43940));
            }
        }

        /// <summary>
        /// 选择客户源
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenSelectSite()
        {
            frmSelectSite sfrmSelectSite = new frmSelectSite();
            // ShowDialog blocks until the user closes the dialog.
            sfrmSelectSite.ShowDialog();
            // The dialog's m_strSource replaces the search source only when m_intStatus is 1. Both
            // branches dispose the dialog's browser and then the dialog.
            if (sfrmSelectSite.m_intStatus == 1)
            {
                this.SearchSource = sfrmSelectSite.m_strSource;
                sfrmSelectSite.webBrowser1.Dispose();
                sfrmSelectSite.Dispose();

                try
                {
                    // Uses the same script as LoadSearchConfig so the page learns the new source.
                    // No navigation follows here, unlike in LoadSearchConfig.
                    object scriptName = GetObjectByIndex(43636);
                    object[] m_varMessage = new object[1];
                    m_varMessage[0] = this.SearchSource;
                    this.InvokeHtmlJsScriptURL((string)scriptName, m_varMessage);
                }
                catch (Exception err)
                {
                    // A script failure is logged, and the new SearchSource stays assigned.
                    WriteFileLog(err.Message + (string)GetObjectByIndex(44006));
                }
            }
            else
            {
                sfrmSelectSite.webBrowser1.Dispose();
                sfrmSelectSite.Dispose();
            }
        }

        #endregion

        #endregion
    }
}
