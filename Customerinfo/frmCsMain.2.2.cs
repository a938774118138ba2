/*
 * Runs the main window's menu, tray and close handling for the customer program. Handlers that
 * touch the database or switch account first check PublicData.Searching and refuse with a message
 * while it is nonzero. They then optionally record a behaviour through AddBehavior before opening
 * a modal dialog or starting a new process. Closing funnels through OnFormClosing, which either
 * shows FrmExit, whose SetExitMode callback sets exitMode, or uses PublicData.ExitSelected to hide
 * to the tray instead of quitting. exitMode 3, set on logout or account switch, makes the
 * non-dialog path exit instead of hiding.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using BasicInfo;


namespace Customerinfo
{
    public partial class frmCsMain : FormBase
    {
        private void OnFormMouseUp(object sender, MouseEventArgs e)
        {
            // Clears topBlnMoving only on left-button release; other buttons leave it as it is.
            if (e.Button == MouseButtons.Left)
            {
                topBlnMoving = false;
            }
        }
        private void OnFormPaint(object sender, PaintEventArgs e)
        {
            // Copies the top-left Width by 100 pixel area of the image one to one onto the top
            // strip, so the picture is cropped rather than scaled, and nothing is drawn when no
            // image is set.
            if (backgroundImage != null)
                e.Graphics.DrawImage(backgroundImage, new Rectangle(0, 0, this.Width, 100), 0, 0, this.Width, 100, GraphicsUnit.Pixel);
        }

        private void ShowAboutDialog(object sender, EventArgs e)
        {
            frmAboutSoft frm = new frmAboutSoft();
            frm.ShowDialog();
        }

        private void ShowChangePasswordDialog(object sender, EventArgs e)
        {
            frmChangePassword frm = new frmChangePassword();
            frm.ShowDialog();
        }

        private void OpenDataFolder(object sender, EventArgs e)
        {
            try
            {
                // If the startup path ends with the configured value, only its last character is
                // cut, e.g. a 20-character path becomes its first 19; the result is then joined
                // with another configured piece.
                string startupPath = Application.StartupPath.EndsWith(FetchConfigValue(94))
                    ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)
                    : Application.StartupPath;
                // Any failure to start the process, such as a missing folder, is swallowed
                // silently.
                Process.Start(startupPath + FetchConfigValue(35672), FetchConfigValue(35706));
            }
            catch { }
        }

        private void OnClearDatabaseClick(object sender, EventArgs e)
        {
            // A nonzero Searching means a search is running; the action is refused with a message
            // and nothing else happens.
            if (PublicData.Searching != 0)
            {
                MessageBox.Show(FetchConfigValue(35716));
                return;
            }
            try
            {
                // Behaviour recording is optional and its failure is only logged, so the dialog
                // still opens.
                if (UpLoadConfigHelp.m_addBehaviorsRest)
                    AddBehavior("数据库瘦身", "数据库瘦身");
            }
            catch (Exception exp)
            {
                WriteLogMessage(exp.Message + FetchConfigValue(35806));
            }
            frmDataBaseClear frm = new frmDataBaseClear();
            frm.ShowDialog();
        }

        private void OnCompressDatabaseClick(object sender, EventArgs e)
        {
            if (PublicData.Searching != 0)
            {
                MessageBox.Show(FetchConfigValue(35716));
                return;
            }
            try
            {
                // Same guard and logging as the clean-up handler; the compress dialog opens even
                // if recording fails.
                if (UpLoadConfigHelp.m_addBehaviorsRest)
                    AddBehavior("数据库瘦身", "数据库瘦身");
            }
            catch (Exception exp)
            {
                WriteLogMessage(exp.Message + FetchConfigValue(35806));
            }
            frmDataBaseCompress frm = new frmDataBaseCompress();
            frm.ShowDialog();
        }

        private void OnCleanupClick(object sender, EventArgs e)
        {
            if (PublicData.Searching != 0)
            {
                MessageBox.Show(FetchConfigValue(35716));
                return;
            }
            // Cancel leaves the program running untouched; only OK goes on to start the new
            // process.
            if (MessageBox.Show("您确定切换账户吗？", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                return;
            try
            {
                if (UpLoadConfigHelp.m_addBehaviorsRest)
                    AddBehavior(FetchConfigValue(35944), FetchConfigValue(35964));

                string startupPath = Application.StartupPath.EndsWith(FetchConfigValue(94))
                    ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)
                    : Application.StartupPath;
                // Process.Start returns at once, so the new instance is running before this one
                // shuts down.
                Process.Start(startupPath + FetchConfigValue(35982));

                // Clearing ExitIsShow and setting exitMode to 3 means that, when OnFormClosing
                // runs, it skips both the exit dialog and the hide-to-tray branch.
                PublicData.ExitIsShow = false;
                exitMode = 3;
                ExitApplication();
            }
            catch (Exception exp)
            {
                // Any failure, including failing to start the new process, is logged and this
                // instance keeps running.
                WriteLogMessage(exp.Message + FetchConfigValue(35806));
            }
        }

        private void OnSetupClick(object sender, EventArgs e)
        {
            ShowOptionsDialog(0);
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            FrmExit frmexit;

            try
            {
                // When true, the user chooses in FrmExit; Cancel keeps the form open and exitMode
                // 0 hides it to the tray.
                if (PublicData.ExitIsShow)//是否显示退出的表单，为true时表示显示
                {
                    frmexit = new FrmExit();
                    frmexit.RExitPara = new FrmExit.ReturnExitPara(SetExitMode);
                    if (frmexit.ShowDialog() == DialogResult.Cancel)
                    {
                        frmexit.Dispose();
                        e.Cancel = true;
                        return;
                    }

                    // exitMode is read after the dialog closes, so it holds whatever SetExitMode
                    // last received; any value but 0 falls through to the real exit.
                    if (exitMode == 0)
                    {
                        frmexit.Dispose();
                        e.Cancel = true;
                        this.Hide();
                        return;
                    }
                }
                else
                {
                    // Without the dialog, ExitSelected 0 or 1 hides to the tray unless exitMode is
                    // 3; any other ExitSelected value exits.
                    if ((PublicData.ExitSelected == 0 || PublicData.ExitSelected == 1) && exitMode != 3)
                    {
                        this.Hide();
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ers)
            {
                // If the normal path throws, the exit dialog is shown regardless of ExitIsShow, so
                // the user still decides.
                WriteLogMessage(ers.Message + "退出软件过程中异常：");

                frmexit = new FrmExit();
                frmexit.RExitPara = new FrmExit.ReturnExitPara(SetExitMode);
                if (frmexit.ShowDialog() == DialogResult.Cancel)
                {
                    frmexit.Dispose();
                    e.Cancel = true;
                    return;
                }
                else if (exitMode == 0)
                {
                    frmexit.Dispose();
                    e.Cancel = true;
                    this.Hide();
                    return;
                }
            }

            //退出执行程序
            try
            {
                // Disposing the icon first removes it from the notification area; Environment.Exit
                // then ends the whole process without returning, and exceptions here are ignored.
                trayIcon.Dispose();//通知栏隐身

                Environment.Exit(0);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Handed to FrmExit as its ReturnExitPara delegate; in this file it is the only way the
        /// dialog's choice reaches exitMode.
        /// </summary>
        private void SetExitMode(int param)
        {
            exitMode = param;
        }

        private void BtnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        private void OnTrayIconMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            // Visible is restored because closing may have hidden the form; Normal undoes a
            // minimize and Activate brings it to the front.
            this.Visible = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Activate();
        }

        private void OnIdleMouseDown(object sender, MouseEventArgs e)
        {
        }

        public void ShowInfo(string Title, string Info)
        {
            // The timeout argument is in milliseconds.
            trayIcon.ShowBalloonTip(2, Title, Info, System.Windows.Forms.ToolTipIcon.Info);
        }

        private void OnTrayIconDoubleClick(object sender, EventArgs e)
        {
            this.Visible = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Activate();
        }

        private void OnWebsiteClick(object sender, EventArgs e)
        {
            try
            {
                Process.Start(FetchConfigValue(36100), FetchConfigValue(36128));
            }
            catch { }
        }

        private void OnLogoutClick(object sender, EventArgs e)
        {
            // Unlike the account switch, this path neither asks for confirmation nor checks
            // Searching, and ExitIsShow is left as it is, so if OnFormClosing runs with it true,
            // FrmExit is still shown.
            exitMode = 3;
            ExitApplication();
        }

        private void OpenLogFolder(object sender, EventArgs e)
        {
            try
            {
                string startupPath = Application.StartupPath.EndsWith(FetchConfigValue(94))
                    ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)
                    : Application.StartupPath;
                Process.Start(startupPath + FetchConfigValue(35672), FetchConfigValue(35706));
            }
            catch { }
        }

        private void OnShutdownOptionClick(object sender, EventArgs e)
        {
            // CloseComputer becomes 1 when the menu item is checked at the time of the click and 0
            // otherwise, mirroring whatever Checked holds then.
            if (openLinkMenuItem.Checked)
            {
                PublicData.CloseComputer = 1;
            }
            else
            {
                PublicData.CloseComputer = 0;
            }
        }
    }
}
