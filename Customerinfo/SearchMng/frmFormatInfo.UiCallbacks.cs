/*
 * Shows, hides, enables or retitles the form's panels, icons, message label and buttons through
 * small callbacks that each take one object argument. Each callback returns without change when
 * its control reports InvokeRequired, so it only acts on the thread that owns the control.
 * BindHandlers wraps four of them in ClickHandler delegates and runs them through Control.Invoke.
 * The form also minimizes from a resize hook and frees its components when disposed.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Web.UI;
using Customerinfo.operateHelp;
namespace Customerinfo.SearchMng
{
    public partial class frmFormatInfo : FormBase
    {
		/// <summary>
		/// Control.Invoke waits until each callback has finished on the UI thread, so these updates
		/// happen one after another. The empty-string argument is ignored by all four callbacks.
		/// </summary>
		private void BindHandlers()
		{
			ClickHandler refreshTextButton = new ClickHandler(this.RefreshTextButton);
			this.generateReportButton.Invoke(refreshTextButton, new object[] { "" });
			ClickHandler refreshThirdPanel = new ClickHandler(this.RefreshThirdPanel);
			this.thirdPanel.Invoke(refreshThirdPanel, new object[] { "" });
			ClickHandler showFirstPanel = new ClickHandler(this.ShowFirstPanel);
			this.firstPanel.Invoke(showFirstPanel, new object[] { "" });
			ClickHandler updateCloseButton = new ClickHandler(this.UpdateCloseButton);
			this.closeButton.Invoke(updateCloseButton, new object[] { "" });
		}
		private void UpdateCloseButton(object o)
		{
			if (this.closeButton.InvokeRequired)
			{
				return;
			}
			this.closeButton.Enabled = true;
		}
		private void UpdateMessageLabel(object o)
		{
			if (this.messageLabel.InvokeRequired)
			{
				return;
			}
			this.messageLabel.Visible = true;
		}
		/// <summary>
		/// This is the one callback that reads its argument. ToString is called on o, so o must not
		/// be null.
		/// </summary>
		private void ShowMessage(object o)
		{
			if (this.messageLabel.InvokeRequired)
			{
				return;
			}
			this.messageLabel.Text = o.ToString();
			this.messageLabel.Visible = true;
		}
		private void UpdateSecondPanel(object o)
		{
			if (this.buttonPanel.InvokeRequired)
			{
				return;
			}
			this.buttonPanel.Visible = true;
		}
		private void RefreshSecondPanel(object o)
		{
			if (this.buttonPanel.InvokeRequired)
			{
				return;
			}
			this.buttonPanel.Visible = false;
		}
		private void RefreshThirdPanel(object o)
		{
			if (this.thirdPanel.InvokeRequired)
			{
				return;
			}
			this.thirdPanel.Visible = false;
		}
		private void ShowThirdPanel(object o)
		{
			if (this.thirdPanel.InvokeRequired)
			{
				return;
			}
			this.thirdPanel.Visible = true;
		}
		private void RefreshFirstPanel(object o)
		{
			if (this.firstPanel.InvokeRequired)
			{
				return;
			}
			this.firstPanel.Visible = false;
		}
		private void ShowFirstPanel(object o)
		{
			if (this.firstPanel.InvokeRequired)
			{
				return;
			}
			this.firstPanel.Visible = true;
		}
		private void RefreshToggleIcon(object o)
		{
			if (this.toggleIcon.InvokeRequired)
			{
				return;
			}
			this.toggleIcon.Visible = false;
		}
		private void RefreshStatusIcon(object o)
		{
			if (this.statusIcon.InvokeRequired)
			{
				return;
			}
			this.statusIcon.Visible = true;
		}
		private void RefreshTextButton(object o)
		{
			if (this.generateReportButton.InvokeRequired)
			{
				return;
			}
			// The ampersand makes G the button's Alt+G mnemonic.
			this.generateReportButton.Text = "生成报表(&G)";
		}
		void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}
		/// <summary>
		/// Minimizes the window every time this handler fires.
		/// </summary>
		void OnResizeMinimize(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;					
		}

        /// <summary>
        /// Components are released only on an explicit Dispose (disposing true). The base form then
        /// frees its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
