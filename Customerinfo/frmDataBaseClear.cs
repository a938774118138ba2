/*
 * Resets the local customer database from a dialog. One button starts a background thread, and the
 * other closes the form. The thread checks whether a search is running, asks the user to confirm,
 * then deletes the configured database file in the startup folder and copies a template file over
 * it. The template name depends on PublicData.DataBaseType. The loading picture and the disabled
 * button are set on the UI thread before the thread starts, and they are restored through
 * BeginInvoke when the thread ends.
 */
using Customerinfo.operateHelp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Customerinfo
{
    public class frmDataBaseClear : FormBase
    {
        private IContainer components;
        private Panel panel_Content;

        private TextPicButton btnExpedite;
        private TextPicButton btnSearch;
        private MinimizeButton pbMinium;
        private TitlePanel jy_Title;
        private CloseButton pbClose;
        private Label lblPowerStringer;
        private Label lblInfoLink;
        private PictureBox picWait;

        public frmDataBaseClear()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void f_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = Properties.Resources.Img_skin_b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExpedite_Click(object sender, EventArgs e)
        {
            Thread thread = null;

            // The work runs off the UI thread so the loading animation keeps painting;
            // IsBackground stops this thread from keeping the process alive.
            thread = new Thread(ExpediteThread);

            this.picWait.Visible = true;

            // btnSearch is wired to this handler, so disabling it blocks a second reset until
            // MyInvokeFunc enables it again.
            this.btnSearch.Enabled = false;

            thread.IsBackground = true;

            thread.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public delegate void MyInvoke();

        /// <summary>
        /// This undoes the click handler's UI changes and touches controls, so it must run on the
        /// UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MyInvokeFunc()
        {
            this.picWait.Visible = false;
            this.btnSearch.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpediteThread()
        {
            MyInvoke myInvoke = new MyInvoke(MyInvokeFunc);

            try
            {
                // Any nonzero Searching value aborts here; the finally block still restores the
                // UI.
                if (PublicData.Searching != 0)
                {
                    MessageBox.Show("数据库压缩过程中禁止搜索客户信息！");

                    return;
                }

                if (MessageBox.Show("清理功能已取消历史数据产生的公共对话，确认要进行在执行一次清理吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                {
                    return;
                }

                // Lowercasing makes "Access" and "ACCESS" match. Any other type runs neither
                // branch, and the method only restores the UI.
                if (PublicData.DataBaseType.ToLower() == "access")
                {
                    // The delete comes before the copy, so a failed copy leaves no database file;
                    // the catch block reports it.
                    File.Delete(Application.StartupPath + "\\" + ConfigUtil.m_dataBaseName);

                    // The template name drops the last three characters and appends "db", e.g.
                    // "cust.mdb" becomes "cust.db". Only the source path trims a trailing
                    // backslash.
                    File.Copy((Application.StartupPath.EndsWith("\\") == true ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1) : Application.StartupPath)
                              + "\\" + ConfigUtil.m_dataBaseName.Substring(0, ConfigUtil.m_dataBaseName.Length - 3) + "db",
                              Application.StartupPath + "\\" + ConfigUtil.m_dataBaseName);

                    MessageBox.Show("执行清理数据清理完毕程序重启！", "提示");
                }

                if (PublicData.DataBaseType.ToLower() == "mysql")
                {
                    File.Delete((Application.StartupPath.EndsWith("\\") == true ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1) : Application.StartupPath)
                                + "\\" + ConfigUtil.m_dataBaseName);

                    // Same as the access branch, except four characters are dropped before "db" is
                    // appended.
                    File.Copy((Application.StartupPath.EndsWith("\\") == true ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1) : Application.StartupPath)
                              + "\\" + ConfigUtil.m_dataBaseName.Substring(0, ConfigUtil.m_dataBaseName.Length - 4) + "db",
                              Application.StartupPath + "\\" + ConfigUtil.m_dataBaseName);

                    MessageBox.Show("执行清理数据清理完毕程序重启！", "提示");
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is lost.
                ClassFileLog.WriteLog(ex.Message + "\r\n");

                MessageBox.Show("执行清理数据清理失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // BeginInvoke queues MyInvokeFunc on the UI thread without blocking this worker,
                // on every exit path including early returns, while the form is still open.
                try
                {
                    this.picWait.BeginInvoke(myInvoke);
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pbMinium_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.jy_Title = new Customerinfo.operateHelp.TitlePanel();
            this.pbMinium = new Customerinfo.operateHelp.MinimizeButton();
            this.pbClose = new Customerinfo.operateHelp.CloseButton();
            this.panel_Content = new System.Windows.Forms.Panel();
            this.picWait = new System.Windows.Forms.PictureBox();
            this.btnExpedite = new Customerinfo.operateHelp.TextPicButton();
            this.btnSearch = new Customerinfo.operateHelp.TextPicButton();
            this.lblPowerStringer = new System.Windows.Forms.Label();
            this.lblInfoLink = new System.Windows.Forms.Label();
            this.jy_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMinium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.panel_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).BeginInit();
            this.SuspendLayout();
            // 
            // jy_Title
            // 
            this.jy_Title.BackgroundImage = global::Customerinfo.Properties.Resources.Img_title;
            this.jy_Title.Controls.Add(this.pbMinium);
            this.jy_Title.Controls.Add(this.pbClose);
            this.jy_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.jy_Title.Location = new System.Drawing.Point(1, 1);
            this.jy_Title.Name = "jy_Title";
            this.jy_Title.Size = new System.Drawing.Size(420, 30);
            this.jy_Title.TabIndex = 8;
            // 
            // pbMinium
            // 
            this.pbMinium.BackColor = System.Drawing.Color.Transparent;
            this.pbMinium.Location = new System.Drawing.Point(363, 0);
            this.pbMinium.Name = "pbMinium";
            this.pbMinium.Size = new System.Drawing.Size(28, 17);
            this.pbMinium.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMinium.TabIndex = 3;
            this.pbMinium.TabStop = false;
            this.pbMinium.Visible = false;
            this.pbMinium.Click += new System.EventHandler(this.pbMinium_Click);
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Location = new System.Drawing.Point(391, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(29, 17);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose.TabIndex = 2;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // panel_Content
            // 
            this.panel_Content.BackColor = System.Drawing.Color.White;
            this.panel_Content.Controls.Add(this.picWait);
            this.panel_Content.Controls.Add(this.btnExpedite);
            this.panel_Content.Controls.Add(this.btnSearch);
            this.panel_Content.Controls.Add(this.lblPowerStringer);
            this.panel_Content.Controls.Add(this.lblInfoLink);
            this.panel_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Content.Location = new System.Drawing.Point(1, 31);
            this.panel_Content.Name = "panel_Content";
            this.panel_Content.Size = new System.Drawing.Size(420, 150);
            this.panel_Content.TabIndex = 9;
            // 
            // picWait
            // 
            this.picWait.Image = global::Customerinfo.Properties.Resources.loading;
            this.picWait.Location = new System.Drawing.Point(104, 65);
            this.picWait.Name = "picWait";
            this.picWait.Size = new System.Drawing.Size(212, 21);
            this.picWait.TabIndex = 14;
            this.picWait.TabStop = false;
            this.picWait.Visible = false;
            // 
            // btnExpedite
            // 
            this.btnExpedite.BackColor = System.Drawing.Color.Transparent;
            this.btnExpedite.BackgroundImage = global::Customerinfo.Properties.Resources.Img_skin_a;
            this.btnExpedite.Location = new System.Drawing.Point(224, 103);
            this.btnExpedite.Name = "btnExpedite";
            this.btnExpedite.Size = new System.Drawing.Size(55, 22);
            this.btnExpedite.TabIndex = 13;
            this.btnExpedite.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = global::Customerinfo.Properties.Resources.Img_skin_a;
            this.btnSearch.Location = new System.Drawing.Point(144, 103);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(55, 22);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.Click += new System.EventHandler(this.btnExpedite_Click);
            // 
            // lblPowerStringer
            // 
            this.lblPowerStringer.AutoSize = true;
            this.lblPowerStringer.Location = new System.Drawing.Point(50, 37);
            this.lblPowerStringer.Name = "lblPowerStringer";
            this.lblPowerStringer.Size = new System.Drawing.Size(257, 12);
            this.lblPowerStringer.TabIndex = 6;
            this.lblPowerStringer.Text = "建议您在清理前对现有数据复制一份备份保存。";
            // 
            // lblInfoLink
            // 
            this.lblInfoLink.AutoSize = true;
            this.lblInfoLink.Location = new System.Drawing.Point(11, 16);
            this.lblInfoLink.Name = "lblInfoLink";
            this.lblInfoLink.Size = new System.Drawing.Size(377, 12);
            this.lblInfoLink.TabIndex = 6;
            this.lblInfoLink.Text = "清理功能已取消历史数据产生的公共对话，清理后将自动重新生成一份干净的数据库文件。";
            // 
            // frmDataBaseClear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::Customerinfo.Properties.Resources.Img_skin_b;
            this.ClientSize = new System.Drawing.Size(422, 182);
            this.Controls.Add(this.panel_Content);
            this.Controls.Add(this.jy_Title);
            this.Icon = global::Customerinfo.Properties.Resources.Zoom;
            this.Name = "frmDataBaseClear";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.f_Load);
            this.jy_Title.ResumeLayout(false);
            this.jy_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMinium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.panel_Content.ResumeLayout(false);
            this.panel_Content.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
