/*
 * Handles the main window's events: it restores and hides the window around the tray icon, opens
 * the about, password, manual and support screens, and runs the database clear and compress tools.
 * The database tools and restart refuse to start while PublicData.Searching is nonzero, and record
 * a usage entry first when BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest is set. Closing is
 * decided in frmCsMain_FormClosing from PublicData.ExitIsShow, PublicData.ExitSelected and the
 * shared exitState field. Restart and the exit menu set exitState to 3 before closing the
 * window, so the closing handler lets the process end instead of hiding the window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public partial class frmCsMain : FormBase
    {
        #region 事件处理
        
        private void EndFormMove(object sender, MouseEventArgs e)
        {
            // Only a left-button release clears the move flag; other buttons leave topBlnMoving as
            // it was.
            if (e.Button == MouseButtons.Left)
            {
                topBlnMoving = false;
            }
        }

        private void DrawBackground(object sender, PaintEventArgs e)
        {
            // Only the top 100-pixel band of the image is drawn, stretched to no more than the
            // form's current width; nothing is drawn when no image is loaded.
            if (backgroundImage != null)
                e.Graphics.DrawImage(
                backgroundImage, new Rectangle(0, 0, this.Width, 100), 0, 0, this.Width, 100, GraphicsUnit.Pixel);
        }

        private void ShowAboutBox(object sender, EventArgs e)
        {
            frmAboutSoft fsuSoft = new frmAboutSoft();
            fsuSoft.ShowDialog();
        }

        private void ShowChangePassword(object sender, EventArgs e)
        {
            frmChangePassword fChangePassword = new frmChangePassword();
            fChangePassword.ShowDialog();
        }

        private void OpenManual(object sender, EventArgs e)
        {
            try
            {
                // The trailing backslash is trimmed from the startup path before the file name is
                // appended, so the path never has a doubled separator. Any failure to launch the
                // PDF is ignored.
                System.Diagnostics.Process.Start((Application.StartupPath.EndsWith(@"\") ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1) : Application.StartupPath) + "\\CustomerinfoDocument.pdf", "CustomerinfoDocument.pdf");
            }
            catch
            {
            }
        }

        private void OpenUserGuide(object sender, EventArgs e)
        {
            try
            {
                // Opens the same PDF as OpenManual, and likewise ignores launch failures.
                System.Diagnostics.Process.Start((Application.StartupPath.EndsWith(@"\") ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1) : Application.StartupPath) + "\\CustomerinfoDocument.pdf", "CustomerinfoDocument.pdf");
            }
            catch
            {
            }
        }

        private void OnClearDatabaseClick(object sender, EventArgs e)
        {
            frmDataBaseClear fDdBack;
                
            // A search in progress blocks the tool, with a message shown to the user.
            if (PublicData.Searching != 0)//如果正在查询就退出操作
            {
                MessageBox.Show(LookupByIndex(36174));
                return;
            }
            try
            {
                if (BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    AddBehaviors("使用数据清除工具", "不允许使用清除数据库功能");
                }
            }
            catch (Exception ex)
            {
                // A failure to record usage is only logged; the clear dialog still opens
                // afterwards.
                WriteLogEntry(ex.Message + LookupByIndex(36264));
            }
            fDdBack = new frmDataBaseClear();
            fDdBack.ShowDialog();
        }
      
        private void OnCompressDatabaseClick(object sender, EventArgs e)
        {
            // Same search guard as the clear tool; the compress dialog is not created while a
            // search runs.
            if (PublicData.Searching != 0)//如果正在查询就退出操作
            {
                MessageBox.Show(LookupByIndex(36174));
                return;
            }
                
            frmDataBaseCompress fDdBack;
            try
            {
                if (BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    AddBehaviors("使用数据压缩工具", "不允许使用压缩功能");
                }
            }
            catch (Exception ex)
            {
                // As with the clear tool, a logging failure does not stop the compress dialog from
                // opening.
                WriteLogEntry(ex.Message + LookupByIndex(36264));
            }
            fDdBack = new frmDataBaseCompress();
            fDdBack.ShowDialog();
        }

        private void frmCsMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmExit fexit;
            #region 判断是否需要退出winform程序
            try
            {
                // With the exit prompt turned off, ExitSelected values 0 and 1 both hide the
                // window and cancel the close unless exitState is 3. Any other value falls through
                // to full termination.
                if (PublicData.ExitIsShow == false)
                {
                    if (PublicData.ExitSelected == 0 && exitState != 3)
                    {
                        this.Hide();
                        e.Cancel = true;
                        return;
                    }
                    if (PublicData.ExitSelected == 1 && exitState != 3)
                    {
                        this.Hide();
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    fexit = new FrmExit();
                    // FrmExit reports the user's choice through this callback, which writes
                    // exitState before ShowDialog returns.
                    fexit.RExitPara = new FrmExit.ReturnExitPara(SetExitState);
                    if (fexit.ShowDialog() == DialogResult.Cancel)
                    {
                        fexit.Dispose();
                        e.Cancel = true; //阻止事件的进一步处理方式
                        return;
                    }
                    // A choice of 0 means hide to the tray, not quit. Any other value that is not
                    // Cancel falls through to termination below.
                    if (exitState == 0)
                    {
                        fexit.Dispose();
                        e.Cancel = true; //阻止事件的进一步处理方式
                        this.Hide();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLogEntry(ex.Message + LookupByIndex(36482));
                // If reading the settings throws, the exit prompt is shown anyway, so a close
                // never ends the process without a decision.
                fexit = new FrmExit();
                fexit.RExitPara = new FrmExit.ReturnExitPara(SetExitState);
                if (fexit.ShowDialog() == DialogResult.Cancel)
                {
                    fexit.Dispose();
                    e.Cancel = true; //阻止事件的进一步处理方式
                    return;
                }
                if (exitState == 0)
                {
                    fexit.Dispose();
                    e.Cancel = true; //阻止事件的进一步处理方式
                    this.Hide();
                    return;
                }
            }
            #endregion
            #region 退出客户机处理过程
            try
            {
                // The tray icon is disposed first so it is removed before Environment.Exit
                // terminates the process.
                trayIcon.Dispose();
                Environment.Exit(Environment.ExitCode);
                this.Dispose();
                this.Close();
            }
            catch
            {
            }
            #endregion
        }

        private void SetExitState(int para)
        {
            exitState = para;
        }

        private void OnMinimizeClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;       

        }

        private void OnBlankMouseDown(object sender, MouseEventArgs e)
        {
        }

        public void ShowInfo(string Title, string Info)
        {
            // The timeout argument is 2 milliseconds; Windows applies its own minimum display time
            // to balloon tips.
            trayIcon.ShowBalloonTip(2, Title, Info, ToolTipIcon.Info);
        }

        private void OnTrayIconDoubleClick(object sender, EventArgs e)
        {
            // Undoes the hide done by the closing handler: makes the window visible, un-minimizes
            // it and brings it forward.
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

       //重启
        private void OnExitConfirmClick(object sender, EventArgs e)
        {
            // Restart: after the search guard and an OK/Cancel confirmation, launches a new
            // CustomerInfo.exe from the startup folder. It then clears ExitIsShow and sets
            // exitState to 3 so the closing handler ends the process without prompting. If the
            // launch throws, the error is logged and the current instance keeps running.
            if (PublicData.Searching != 0)//如果正在查询就退出操作
            {
                MessageBox.Show(LookupByIndex(36174));
                return;
            }
            if (MessageBox.Show(LookupByIndex(36364), LookupByIndex(33312), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                return;
            try
            {
                if (BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    AddBehaviors(LookupByIndex(36402), LookupByIndex(36422));
                }
              System.Diagnostics.Process.Start((Application.StartupPath.EndsWith(@"\") ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1) : Application.StartupPath) + @"\CustomerInfo.exe");
                PublicData.ExitIsShow = false;
                exitState = 3;
                this.Close();
            }
            catch (Exception ex)
            {
                WriteLogEntry(ex.Message + LookupByIndex(36264));
            }
        }

        private void OnHomeClick(object sender, EventArgs e)
        {
            // Opens the options dialog at index 0.
            ShowOptionsDialog(0);
        }

        //注销
        private void OnLogoutClick(object sender, EventArgs e)
        {
            // Goes through frmCsMain_FormClosing, so depending on the exit settings this may only
            // hide the window.
            this.Close();
        }

        private void OnExitMenuClick(object sender, EventArgs e)
        {
            // Setting 3 before closing makes the closing handler skip the hide-to-tray branch.
            exitState = 3;
            this.Close();
        }

        private void BeginFormMove(object sender, MouseEventArgs e)
        {
            // A left press restores and activates the window, like double-clicking the tray icon.
            if (e.Button == MouseButtons.Left)
            {
                this.Visible = true;
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
        }

        private void OpenSupportPage(object sender, EventArgs e)
        {
            try
            {
                // Starts the looked-up target with its looked-up arguments; launch failures are
                // ignored.
                Process.Start(LookupByIndex(36558), LookupByIndex(36586));
            }
            catch
            {

            }
        }

        private void OnShutdownOptionChanged(object sender, EventArgs e)
        {
            // Stores the menu check state as 1 when checked and 0 when not.
            if (closeComputerMenuItem.Checked)
                PublicData.CloseComputer = 1;
            else
                PublicData.CloseComputer = 0;
        }
    
        #endregion
    }
}
