/*
 * Compacts the local database from a dialog: the save button shows a progress image, disables
 * itself and starts a worker thread that does the work. The worker stops if a search is active,
 * then uses the configured database type to choose between resetting through dbOperate and
 * compacting through a COM engine created from a ProgID. The COM path writes a compacted copy to a
 * temporary file beside the application, deletes the original and moves the copy into its place.
 * Whatever the outcome, the worker posts RestoreControls back to the UI thread, so the button is
 * enabled again only after the work ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using Customerinfo.Properties;

namespace Customerinfo
{
    public class frmDataBaseCompress : FormBase
    {
        private IContainer components;
        private Panel PnCompress;
        private TextPicButton btnCancel;
        private TextPicButton btnSave;
        private MinimizeButton lbTitleMin;
        private TitlePanel lbTitle;
        private CloseButton lbTitleClose;
        private Label lbCompress;
        private Label lbDataBaseTitle;
        private PictureBox pictureBox1;

        /// <summary>
        /// Parameterless delegate that lets the worker thread queue RestoreControls through
        /// BeginInvoke.
        /// </summary>
        public delegate void MyInvoke();

        public frmDataBaseCompress()
        {
            InitializeComponent();
        }

        private void frDataBaseCompress_Load(object o, EventArgs t)
        {
            this.BackgroundImage = (Image)Resources.POnlq93Amb();
        }

        private void btnSave_Click(object o, EventArgs t)
        {
            pictureBox1.Visible = true;
            btnSave.Enabled = false;
            // The work runs off the UI thread; with IsBackground set, the process can exit without
            // waiting for it.
            Thread thread = new Thread(new ThreadStart(compressDataBase));
            thread.IsBackground = true;
            thread.Start();
        }

        private void btnCancel_Click(object o, EventArgs t)
        {
            Close();
        }

        private void RestoreControls()
        {
            pictureBox1.Visible = false;
            btnSave.Enabled = true;
        }

        private void compressDataBase()
        {
            MyInvoke restore = new MyInvoke(RestoreControls);
            try
            {
                // A nonzero Searching value aborts the run, and the finally block still restores
                // the controls.
                if (PublicData.Searching != 0)
                {
                    MessageBox.Show(GetString(35716));
                    return;
                }
                // The two type checks are separate ifs, not else-if, so each one compares the
                // lower-cased type against its own table entry.
                if (PublicData.DataBaseType.ToLower() == GetString(56620))
                {
                    dbOperate operate = new dbOperate();
                    operate.ResetDataBass();
                    MessageBox.Show(GetString(57010));
                }
                if (PublicData.DataBaseType.ToLower() == GetString(56708))
                {
                    string startupPath = Application.StartupPath;
                    // A trailing GetString(94) is cut off so that appending it again below does
                    // not double it.
                    string baseDirectory = startupPath.EndsWith(GetString(94)) ? startupPath.Substring(0, startupPath.Length - 1) : startupPath;
                    CompactDatabase(GetString(57030) + baseDirectory + GetString(94) + ConfigUtil.m_dataBaseName, startupPath + GetString(94) + ConfigUtil.m_dataBaseName);
                }
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + GetString(57130));
                MessageBox.Show(GetString(57188), GetString(33312), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // The restore is queued to the thread that owns pictureBox1, because this method
                // runs on the worker thread.
                pictureBox1.BeginInvoke(restore);
            }
        }

        private void CompactDatabase(string sourceConnection, string databasePath)
        {
            object engine = null;
            try
            {
                // The engine is late-bound: its type is resolved from a ProgID at run time, and
                // its method is called by name through reflection.
                engine = Activator.CreateInstance(Type.GetTypeFromProgID(GetString(57234)));
                string startupPath = Application.StartupPath;
                string baseDirectory = startupPath.EndsWith(GetString(94)) ? startupPath.Substring(0, startupPath.Length - 1) : startupPath;
                string tempFile = baseDirectory + GetString(57264);

                // Any file already at the temporary path is removed before compaction begins.
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }

                object[] arguments = new object[2];
                arguments[0] = sourceConnection;
                arguments[1] = GetString(0) + baseDirectory + GetString(57290);
                // Arguments are the source connection string and a destination string built from
                // the base directory.
                engine.GetType().InvokeMember(GetString(57364), BindingFlags.InvokeMethod, null, engine, arguments);

                // The original is deleted only after InvokeMember returns without throwing, so a
                // failed compaction jumps to the catch and the original stays in place.
                File.Delete(databasePath);
                File.Move(tempFile, databasePath);

                Marshal.ReleaseComObject(engine);
                engine = null;
                MessageBox.Show(GetString(57010));
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + GetString(57398));
                MessageBox.Show(GetString(57464), GetString(33312), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (engine != null)
                {
                    Marshal.ReleaseComObject(engine);
                }
            }
        }

        private void lbTitleMin_Click(object o, EventArgs t)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void lbTitleClose_Click(object o, EventArgs t)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Icon = (Icon)Resources.lylljBKwEg();
            this.lbTitle = new TitlePanel();
            this.lbTitleMin = new MinimizeButton();
            this.lbTitleClose = new CloseButton();
            this.PnCompress = new Panel();
            this.pictureBox1 = new PictureBox();
            this.btnCancel = new TextPicButton();
            this.btnSave = new TextPicButton();
            this.lbCompress = new Label();
            this.lbDataBaseTitle = new Label();
            this.lbTitle.SuspendLayout();
            ((ISupportInitialize)(this.lbTitleMin)).BeginInit();
            ((ISupportInitialize)(this.lbTitleClose)).BeginInit();
            this.PnCompress.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.BackgroundImage = (Image)Resources.nnt0VvLgYb();
            this.lbTitle.Controls.Add(this.lbTitleMin);
            this.lbTitle.Controls.Add(this.lbTitleClose);
            this.lbTitle.Dock = DockStyle.Top;
            this.lbTitle.Location = new Point(1, 1);
            this.lbTitle.Name = GetString(32692);
            this.lbTitle.Size = new Size(420, 30);
            this.lbTitle.TabIndex = 8;
            // 
            // lbTitleMin
            // 
            this.lbTitleMin.BackColor = Color.Transparent;
            this.lbTitleMin.Location = new Point(363, 0);
            this.lbTitleMin.Name = GetString(32708);
            this.lbTitleMin.Size = new Size(28, 17);
            this.lbTitleMin.SizeMode = PictureBoxSizeMode.AutoSize;
            this.lbTitleMin.TabIndex = 3;
            this.lbTitleMin.TabStop = false;
            this.lbTitleMin.Visible = false;
            this.lbTitleMin.Click += new EventHandler(this.lbTitleMin_Click);
            // 
            // lbTitleClose
            // 
            this.lbTitleClose.BackColor = Color.Transparent;
            this.lbTitleClose.Location = new Point(391, 0);
            this.lbTitleClose.Name = GetString(32724);
            this.lbTitleClose.Size = new Size(29, 17);
            this.lbTitleClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.lbTitleClose.TabIndex = 2;
            this.lbTitleClose.TabStop = false;
            this.lbTitleClose.Click += new EventHandler(this.lbTitleClose_Click);
            // 
            // PnCompress
            // 
            this.PnCompress.BackColor = Color.White;
            this.PnCompress.Controls.Add(this.pictureBox1);
            this.PnCompress.Controls.Add(this.btnCancel);
            this.PnCompress.Controls.Add(this.btnSave);
            this.PnCompress.Controls.Add(this.lbCompress);
            this.PnCompress.Controls.Add(this.lbDataBaseTitle);
            this.PnCompress.Dock = DockStyle.Fill;
            this.PnCompress.Location = new Point(1, 31);
            this.PnCompress.Name = GetString(32744);
            this.PnCompress.Size = new Size(420, 150);
            this.PnCompress.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (Image)Resources.ImnZqCB1QA();
            this.pictureBox1.Location = new Point(104, 66);
            this.pictureBox1.Name = GetString(32402);
            this.pictureBox1.Size = new Size(212, 21);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackgroundImage = (Image)Resources.UBm0MG5dT9();
            this.btnCancel.Location = new Point(224, 103);
            this.btnCancel.Name = GetString(33816);
            this.btnCancel.Size = new Size(55, 22);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.BackgroundImage = (Image)Resources.UBm0MG5dT9();
            this.btnSave.Location = new Point(144, 103);
            this.btnSave.Name = GetString(57510);
            this.btnSave.Size = new Size(55, 22);
            this.btnSave.TabIndex = 12;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lbCompress
            // 
            this.lbCompress.AutoSize = true;
            this.lbCompress.Location = new Point(50, 37);
            this.lbCompress.Name = GetString(33598);
            this.lbCompress.Size = new Size(89, 12);
            this.lbCompress.TabIndex = 6;
            this.lbCompress.Text = GetString(57536);
            // 
            // lbDataBaseTitle
            // 
            this.lbDataBaseTitle.AutoSize = true;
            this.lbDataBaseTitle.Location = new Point(11, 16);
            this.lbDataBaseTitle.Name = GetString(33698);
            this.lbDataBaseTitle.Size = new Size(401, 12);
            this.lbDataBaseTitle.TabIndex = 6;
            this.lbDataBaseTitle.Text = GetString(45188);
            // 
            // frmDataBaseCompress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = (Image)Resources.POnlq93Amb();
            this.ClientSize = new Size(422, 182);
            this.Controls.Add(this.PnCompress);
            this.Controls.Add(this.lbTitle);
            this.Name = GetString(57554);
            this.Padding = new Padding(1);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = GetString(43992);
            this.Load += new EventHandler(this.frDataBaseCompress_Load);
            this.lbTitle.ResumeLayout(false);
            this.lbTitle.PerformLayout();
            ((ISupportInitialize)(this.lbTitleMin)).EndInit();
            ((ISupportInitialize)(this.lbTitleClose)).EndInit();
            this.PnCompress.ResumeLayout(false);
            this.PnCompress.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// All display text, control names and path parts in this form come from the shared string
        /// table, looked up by id.
        /// </summary>
        private static string GetString(int id)
        {
            return Resources2.StringTable.qtFW5IfTa6(id);
        }
    }
}
