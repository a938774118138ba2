/*
 * Repairs the database on a worker thread when the repair button is clicked. It picks a backup
 * name from how many .mdb files sit in the startup folder, moves the configured database there if
 * it exists, starts the compaction tool with that target and a Jet connection string, then checks
 * every half second until no process of that name is left. The progress image is shown and the
 * button disabled before the thread starts, and both are restored on the UI thread however the
 * work ends. The other handlers only close or minimize the form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public partial class frmDataBaseRepair : FormBase
    {
        public delegate void MyInvoke();

        public frmDataBaseRepair()
        {
            InitializeComponent();    
        }

        #region 事件

        private void frmDataBaseRepair_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = Properties.Resources.form_bg;
        }

        private void closeButton1_BClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void textPicButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void minimizeButton1_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnRepairBackup_Click(object sender, EventArgs e)
        {
            this.pictureBox1.Visible = true;
            this.btnRepairBackup.Enabled = false;
            Thread t = new Thread(new ThreadStart(delegate()
            {
                // The number of .mdb files sets the backup suffix: with 2 files found, the target
                // is BackUp_2.mdb.
                string[] strAccessFiles = Directory.GetFiles(Application.StartupPath, "*.mdb");
                int FileCount = strAccessFiles.Length;

                string destFile = "";
                destFile = Path.Combine(Application.StartupPath, "BackUp_" + FileCount.ToString() + ".mdb");

                try
                {
                    string strDataBaseName = ConfigUtil.m_dataBaseName;

                    // Removes any earlier file at the target so the Move below does not fail on an
                    // existing destination.
                    File.Delete(destFile);

                    if (File.Exists(strDataBaseName))
                    {
                        File.Move(strDataBaseName, destFile);
                    }
                    else
                    {
                        // With no configured database and no .mdb files, the thread stops after
                        // the message; finally still restores the controls.
                        if (strAccessFiles.Length == 0)
                        {
                            MessageBox.Show("您所使用的数据库（或备份数据库）已被损坏，无法进行修复操作！\n请及时联系RalneZa公司并获得帮助！","RalneZa数据库修复程序");
                            return;
                        }
                        // Uses the highest-numbered backup name for the file count instead: 3
                        // files gives BackUp_2.mdb.
                        destFile = Path.Combine(Application.StartupPath, "BackUp_" + Convert.ToString(strAccessFiles.Length - 1) + ".mdb");
                    }                    
         

                    // Trims a trailing backslash so the tool path gets exactly one separator.
                    string strFileName = Application.StartupPath.EndsWith("\\") ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1) : Application.StartupPath;
                    strFileName = strFileName + @"\操作库Compact.exe";                       
                    Process.Start(strFileName, "\"backup\" \"" + destFile + "\" \"" + "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDataBaseName + "\""+" \"1\"");

                    // Waits on the process name, not the started Process object, so any running
                    // instance of that name keeps the loop going.
                    Process[] prArray = Process.GetProcessesByName(@"操作库Compact");

                    while (prArray.Length > 0)
                    {
                        Thread.Sleep(500);
                        prArray = Process.GetProcessesByName(@"操作库Compact");
                    }

                    MessageBox.Show("数据库修复结束");
                }
                catch (Exception exMSG)
                {
                    ClassFileLog.WriteLog(exMSG.Message + "\r\n当前尝试修复数据库的文件目录为:" + destFile);
                    MessageBox.Show("您所使用的数据库（或备份数据库）已被损坏，无法进行修复操作！\n请及时联系RalneZa公司并获得帮助！", "RalneZa数据库修复程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Control changes go through BeginInvoke because this code runs on the worker
                    // thread.
                    try
                    {
                        this.pictureBox1.BeginInvoke(new MyInvoke(delegate()
                           {
                               this.pictureBox1.Visible = false;
                               this.btnRepairBackup.Enabled = true;
                           }));
                    }
                    catch (InvalidOperationException)
                    {
                        // The form was closed; there are no controls left to restore.
                    }
                }
            }));
            // A background thread does not keep the application running after the form closes.
            t.IsBackground = true;
            t.Start();

        }
        #endregion
    }
}
