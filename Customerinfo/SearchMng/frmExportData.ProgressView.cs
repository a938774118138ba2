/*
 * Drives the visible state of an export progress form as an export moves from running to finished.
 * LayoutControls sets the running layout, and InitializeExportView or ShowExportOptions later
 * switch the form to an end state by handing ActionHandler callbacks to Control.Invoke. Each
 * callback returns early when InvokeRequired is true, so it only changes a control on that
 * control's UI thread, which Invoke provides. Closing the form while HelpButton still shows its
 * running text also aborts ExportThread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    public partial class frmExportData : FormBase
    {
        #region 方法

        private void RefreshExportLink(object o)
        {
            if (CancelLink.InvokeRequired) return;
            CancelLink.Text = UvK5NkKliB7lnFFEcLB(14332);
        }

        /// <summary>
        /// Sets m_IsSuccess before marshalling, then changes the help button text, hides the
        /// toolbar, shows the footer and enables closing, each as a separate Invoke call in that
        /// order.
        /// </summary>
        private void InitializeExportView()
        {
            m_IsSuccess = true;
            HelpButton.Invoke(new ActionHandler(UpdateActionButton), new object[] { "" });
            ToolbarPanel.Invoke(new ActionHandler(UpdatePreviewPanel), new object[] { "" });
            FooterPanel.Invoke(new ActionHandler(ShowDetailsPanel), new object[] { "" });
            closeButton.Invoke(new ActionHandler(UpdateCloseButton), new object[] { "" });
        }

        /// <summary>
        /// Follows the same steps as InitializeExportView but shows ButtonPanel instead of
        /// FooterPanel and leaves m_IsSuccess unchanged.
        /// </summary>
        private void ShowExportOptions()
        {
            HelpButton.Invoke(new ActionHandler(UpdateActionButton), new object[] { "" });
            ToolbarPanel.Invoke(new ActionHandler(UpdatePreviewPanel), new object[] { "" });
            ButtonPanel.Invoke(new ActionHandler(ShowFilterPanel), new object[] { "" });
            closeButton.Invoke(new ActionHandler(UpdateCloseButton), new object[] { "" });
        }

        /// <summary>
        /// ExportButton covers everything below the title bar except a strip the width of the close
        /// button. resultPanel sits under TitleBarPanel and MainPanel. For a 600x400 form with a
        /// 30-high title bar and a 100-high main panel, it is 600x270 at (0,130).
        /// </summary>
        private void LayoutControls()
        {
            ButtonPanel.Visible = false;
            FooterPanel.Visible = false;
            ToolbarPanel.Visible = true;
            closeButton.Enabled = false;
            HelpButton.Visible = true;
            // OnActionButtonClick compares against this same text to tell whether the export is
            // still running.
            HelpButton.Text = UvK5NkKliB7lnFFEcLB(6418);
            ExportButton.Location = new Point(0, TitleBarPanel.Height);
            ExportButton.Width = this.Width - closeButton.Width;
            ExportButton.Height = this.Height - TitleBarPanel.Height;
            ExportButton.Visible = true;
            resultPanel.Width = this.Width;
            resultPanel.Height = this.Height - TitleBarPanel.Height - MainPanel.Height;
            resultPanel.Location = new Point(0, TitleBarPanel.Height + MainPanel.Height);
            resultPanel.Visible = true;
            // Places the button two of its own widths and heights in from resultPanel's right and
            // bottom edges.
            HelpButton.Location = new Point(resultPanel.Width - 2 * HelpButton.Width, resultPanel.Height - 2 * HelpButton.Height);
        }

        private void UpdateActionButton(object o)
        {
            if (HelpButton.InvokeRequired) return;
            HelpButton.Text = UvK5NkKliB7lnFFEcLB(6012);
        }

        private void ToggleOverlay(object o)
        {
            if (ExportButton.InvokeRequired) return;
            ExportButton.Visible = false;
        }

        private void UpdateCloseButton(object o)
        {
            if (closeButton.InvokeRequired) return;
            closeButton.Enabled = true;
        }

        private void UpdateContentPanel(object o)
        {
            if (resultPanel.InvokeRequired) return;
            resultPanel.Visible = false;
        }

        private void ShowDetailsPanel(object o)
        {
            if (FooterPanel.InvokeRequired) return;
            FooterPanel.Visible = true;
        }

        private void HideDetailsPanel(object o)
        {
            if (FooterPanel.InvokeRequired) return;
            FooterPanel.Visible = false;
        }

        private void UpdatePreviewPanel(object o)
        {
            if (ToolbarPanel.InvokeRequired) return;
            ToolbarPanel.Visible = false;
        }

        private void ShowPreviewPanel(object o)
        {
            if (ToolbarPanel.InvokeRequired) return;
            ToolbarPanel.Visible = true;
        }

        private void UpdateFilterPanel(object o)
        {
            if (ButtonPanel.InvokeRequired) return;
            ButtonPanel.Visible = false;
        }

        private void ShowFilterPanel(object o)
        {
            if (ButtonPanel.InvokeRequired) return;
            ButtonPanel.Visible = true;
        }

        /// <summary>
        /// o must not be null, since ToString is called on it.
        /// </summary>
        private void UpdateMessageLabel(object o)
        {
            if (ButtonCaptionLabel.InvokeRequired) return;
            ButtonCaptionLabel.Text = o.ToString();
        }

        private void UpdateStatusLabel(object o)
        {
            if (PageLabel.InvokeRequired) return;
            PageLabel.Text = o.ToString();
        }

        private void EnableDetailsPanel(object o)
        {
            if (FooterPanel.InvokeRequired) return;
            FooterPanel.Visible = true;
        }
        #endregion

        #region 事件

        /// <summary>
        /// Any exception, including one from starting the process, is swallowed, so a failed open
        /// shows nothing.
        /// </summary>
        private void OpenExportFolder(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // An empty ExportFileName means no file was produced, so there is nothing to open.
                if (ExportFileName == "") return;
                if (!SecondTabButton.Selected)
                {
                    Process.Start(ExportFileName);
                }
                else
                {
                    Process prc = new Process();
                    prc.StartInfo.UseShellExecute = true;
                    // Cuts the path at its last backslash to open the containing folder, so
                    // "C:\out\a.xls" gives "C:\out". With no backslash, LastIndexOf returns -1,
                    // Substring throws, and the catch below ignores it.
                    string path = ExportFileName.Substring(0, ExportFileName.LastIndexOf('\\'));
                    prc.StartInfo.FileName = path;
                    prc.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        private void OnActionButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Once UpdateActionButton has replaced the running text, closing needs no thread
                // handling. While the running text remains, ExportThread is aborted before the
                // form closes.
                if (HelpButton.Text != UvK5NkKliB7lnFFEcLB(6418))
                {
                    Close();
                }
                else
                {
                    ExportThread.Abort();
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + UvK5NkKliB7lnFFEcLB(14356));
            }
        }

        private void OnFormShown(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + UvK5NkKliB7lnFFEcLB(14356));
            }
        }

        private void HandleNoOp(object sender, EventArgs e)
        {
        }

        private void OnMinimizeRequested(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion

    }
}
