// Form1's window: the fields no file declares, the constructor and load handler (lost), and the window shell of
// Form1.7.2.cs (lines 1-130) with the wrappers Form1.Wrappers.cs lacks, under the names Form1's other files use.
using System;
using System.Threading;
using System.Windows.Forms;

using Customerinfo.operateHelp;

namespace Customerinfo
{
    /// <summary>
    /// 第一个启动窗体
    /// </summary>
    public partial class Form1
    {
        private System.ComponentModel.IContainer components;
        private PictureBox logoPictureBox;
        private System.Windows.Forms.Timer splashTimer;
        private Label statusLabel;

        private int m_Count;
        private int totalRecords;
        private int retryCount;
        private int loginStage;
        private volatile bool IsFinished;
        // Destination, source of the copy routines 2-4, source of routine 1: built by the lost constructor from hidden text.
        private string connectionString;
        private string SourceServerName;
        private string appDirectory;

        public Form1()
        {
            InitializeComponent();
        }

        // The rule that chose one of the four copy routines was lost with this handler; it runs the first.
        private void OnFormLoad(object sender, EventArgs e)
        {
            StartTimer(this.splashTimer);
            Thread worker = new Thread(new ThreadStart(this.ProcessRecords));
            SetThreadBackground(worker, true);
            StartThread(worker);
        }

        /// <summary>
        ///     定时事件
        /// </summary>
        private void OnSplashTimerTick(object sender, EventArgs e)
        {
            if (!this.IsFinished)
            {
                return;
            }

            StopTimer(this.splashTimer);

            if (AreStringsEqual(ToLowerCase(ConfigUtil.m_versionName), GetResourceString(382)))
            {
                if (this.loginStage == 2)
                {
                    CopyFile(ConcatTwo(ConfigUtil.m_dataBaseName, GetResourceString(402)), GetResourceString(32294));
                }
                else if (this.loginStage == 4)
                {
                    CopyFile(GetResourceString(414), GetResourceString(32294));
                }
            }
            else if (AreStringsEqual(ToLowerCase(ConfigUtil.m_versionName), GetResourceString(460)))
            {
                CopyFile(ConcatTwo(ConfigUtil.m_dataBaseName, GetResourceString(402)), GetResourceString(32324));
            }
            else if (AreStringsEqual(ToLowerCase(ConfigUtil.m_versionName), GetResourceString(480)))
            {
                CopyFile(ConcatTwo(ConfigUtil.m_dataBaseName, GetResourceString(402)), GetResourceString(32362));
            }

            ObjectCallback updater = new ObjectCallback(this.RunStartupCheck);
            InvokeWithArgs(this, updater, new object[] { "" });

            frmLogin login = new frmLogin();
            ShowFormDialog(login);
        }

        private void RunStartupCheck(object o)
        {
            if (IsInvokeRequired(this))
            {
                return;
            }

            HideControl(this);
        }

        private void UpdateStatus(object o)
        {
            if (NeedsInvoke(this.statusLabel))
            {
                return;
            }

            SetControlText(this.statusLabel, o.ToString());
        }

        private void OnFormClosingHandler(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        ///     清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     设计器支持所需的方法 - 不要
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.splashTimer = new System.Windows.Forms.Timer(this.components);
            this.statusLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoPictureBox.Image = (System.Drawing.Image)GetResourceObject();
            this.logoPictureBox.Location = new System.Drawing.Point(0, 0);
            this.logoPictureBox.Name = "pictureBox1";
            this.logoPictureBox.Size = new System.Drawing.Size(377, 262);
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            this.splashTimer.Interval = 5000;
            this.splashTimer.Tick += new System.EventHandler(this.OnSplashTimerTick);
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(284, 204);
            this.statusLabel.Name = "label1";
            this.statusLabel.Size = new System.Drawing.Size(23, 12);
            this.statusLabel.TabIndex = 1;
            this.statusLabel.Text = "v1.30";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(377, 262);
            base.Controls.Add(this.statusLabel);
            base.Controls.Add(this.logoPictureBox);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Name = "SplashForm";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashForm";
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosingHandler);
            base.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal static string GetResourceString(int id)
        {
            return global::Resources2.StringTable.GetString(id);
        }

        internal static object GetStartupPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }

        internal static bool EndsWithText(object text, object value) => ((string)text).EndsWith((string)value);

        internal static int GetLength(object text) => ((string)text).Length;

        internal static object GetSubstring(object text, int start, int length) => ((string)text).Substring(start, length);

        internal static object ConcatThree2(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object FormatValue(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        internal static object FormatArgs(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }
    }
}
