/*
 * Resets the database from a user-confirmed background job by replacing the data file in the
 * startup folder with its "-bak" sibling. The OK click shows the loading image, disables OK and
 * starts a thread running DBClear. That thread refuses while a search runs, asks for confirmation,
 * then deletes and copies either the .mdb or the .mdf file. Whatever happens, it hands Thread2100
 * back to the UI thread to restore the idle state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Customerinfo.operateHelp;
namespace Customerinfo
{
	public class frmDataBaseClear:FormBase
	{
		/// <summary>
		/// Lets the worker thread queue Thread2100 onto the UI thread through BeginInvoke.
		/// </summary>
		public delegate void MyInvoke();
		
		private IContainer components;
		private Panel panel1;
		private TextPicButton btnClose;
		private TextPicButton txtOK;
		private MinimizeButton minimizeButton1;
		private TitlePanel titlePanel1;
		private CloseButton closeButton1;
		private Label label2;
		private Label label1;
		private PictureBox pictureBox1;
		
		public frmDataBaseClear()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Restores the idle UI, so it must run on the UI thread.
		/// </summary>
		private void Thread2100()
		{
			pictureBox1.Visible = false;
			txtOK.Enabled = true;
		}
		
		void BtnOKClick(object sender, EventArgs e)
		{
			pictureBox1.Visible = true;
			// Keeping OK disabled stops a second reset thread from starting before Thread2100
			// re-enables it.
			txtOK.Enabled = false;
			Thread threadX = new Thread(DBClear);
			threadX.IsBackground = true;
			threadX.Start();
		}
		
		private void DBClear()
		{
			MyInvoke myInvoke = new MyInvoke(this.Thread2100);
			try
			{
				// A nonzero search flag blocks the reset.
				if(PublicData.Searching != 0){
					MessageBox.Show(Customerinfo.MsgResource.Get("txtDataBaseClearAlert1"));
					return;
				}
				if(MessageBox.Show(Customerinfo.MsgResource.Get("txtDataBaseClearAlert2"),Customerinfo.MsgResource.Get("txtDataBaseClear"),
				                  MessageBoxButtons.OKCancel,MessageBoxIcon.Information) == DialogResult.Cancel) return;
				if(PublicData.DataBaseType.ToLower() == "access"){
					// The delete comes first because File.Copy without overwrite throws when the
					// target exists.
					File.Delete(System.Windows.Forms.Application.StartupPath+"\\"+ConfigUtil.m_dataBaseName);
					// The source name drops the four-character extension of the configured name and
					// appends "-bak.mdb", after trimming any trailing backslash from StartupPath.
					File.Copy((System.Windows.Forms.Application.StartupPath.EndsWith("\\") ? System.Windows.Forms.Application.StartupPath.Substring(0,System.Windows.Forms.Application.StartupPath.Length-1) : System.Windows.Forms.Application.StartupPath) + "\\" + ConfigUtil.m_dataBaseName.Substring(0,ConfigUtil.m_dataBaseName.Length-4) + "-bak.mdb",System.Windows.Forms.Application.StartupPath+"\\"+ConfigUtil.m_dataBaseName);
					MessageBox.Show(Customerinfo.MsgResource.Get("txtDataBaseClearAlert3"),Customerinfo.MsgResource.Get("txtDataBaseClear"));
				}
				if(PublicData.DataBaseType.ToLower() == "mssql"){
					File.Delete((System.Windows.Forms.Application.StartupPath.EndsWith("\\") ? System.Windows.Forms.Application.StartupPath.Substring(0,System.Windows.Forms.Application.StartupPath.Length-1) : System.Windows.Forms.Application.StartupPath) + "\\" + ConfigUtil.m_dataBaseName);
					// Drops four characters here too, so "cust.mdf" becomes "cust-bak.mdf".
					File.Copy((System.Windows.Forms.Application.StartupPath.EndsWith("\\") ? System.Windows.Forms.Application.StartupPath.Substring(0,System.Windows.Forms.Application.StartupPath.Length-1) : System.Windows.Forms.Application.StartupPath) + "\\" + ConfigUtil.m_dataBaseName.Substring(0,ConfigUtil.m_dataBaseName.Length-4) + "-bak.mdf",System.Windows.Forms.Application.StartupPath+"\\"+ConfigUtil.m_dataBaseName);
					MessageBox.Show(Customerinfo.MsgResource.Get("txtDataBaseClearAlert3"),Customerinfo.MsgResource.Get("txtDataBaseClear"));
				}
			}
			catch (Exception ex)
			{
				// Any delete or copy error is logged and shown, not rethrown.
				ClassFileLog.WriteLog(ex.Message + "\n参数备份");
				MessageBox.Show(Customerinfo.MsgResource.Get("txtDataBaseClearAlert4"),Customerinfo.MsgResource.Get("txtDataBaseClear"),
				                MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
				// This runs even after a cancel or an early return, so the UI is always reset.
				try
				{
					pictureBox1.BeginInvoke(myInvoke);
				}
				catch (InvalidOperationException)
				{
					// The form was closed meanwhile; there is no UI left to reset.
				}
			}
		}

		private void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Minimizes the form.
		/// </summary>
		void FrmDataBaseClearDockPanel(object sender, EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
		}

		void CloseButton1Click(object sender, EventArgs e)
		{
			Close();
		}
		
		protected  override void Dispose(bool disposing)
		{
			if (disposing && (components != null)){ components.Dispose(); }
			base.Dispose(disposing);
		}
		
		void FrmDataBaseClearLoad(object sender, EventArgs e)
		{
			this.BackgroundImage = Customerinfo.Properties.Resources.formBackground;
		}

		/// <summary>
		/// Wires the button handlers and starts with the loading image hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.Icon = Customerinfo.Properties.Resources.a9;
			this.titlePanel1 = new TitlePanel();
			this.minimizeButton1 = new MinimizeButton();
			this.closeButton1 = new CloseButton();
			this.panel1 = new Panel();
			this.pictureBox1 = new PictureBox();
			this.btnClose = new TextPicButton();
			this.txtOK = new TextPicButton();
			this.label2 = new Label();
			this.label1 = new Label();
			this.titlePanel1.SuspendLayout();
			((ISupportInitialize)(this.minimizeButton1)).BeginInit();
			((ISupportInitialize)(this.closeButton1)).BeginInit();
			this.panel1.SuspendLayout();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// titlePanel1
			// 
			this.titlePanel1.BackgroundImage = Customerinfo.Properties.Resources.titleBackground;
			this.titlePanel1.Controls.Add(this.minimizeButton1);
			this.titlePanel1.Controls.Add(this.closeButton1);
			this.titlePanel1.Dock = DockStyle.Top;
			this.titlePanel1.Location = new Point(1, 1);
			this.titlePanel1.Name = "titlePanel1";
			this.titlePanel1.Size = new Size(420, 30);
			this.titlePanel1.TabIndex = 8;
			// 
			// minimizeButton1
			// 
			this.minimizeButton1.BackColor = Color.Transparent;
			this.minimizeButton1.Location = new Point(363, 0);
			this.minimizeButton1.Name = "minimizeButton1";
			this.minimizeButton1.Size = new Size(28, 17);
			this.minimizeButton1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.minimizeButton1.TabIndex = 3;
			this.minimizeButton1.TabStop = false;
			this.minimizeButton1.Visible = false;
			this.minimizeButton1.Click += new EventHandler(this.FrmDataBaseClearDockPanel);
			// 
			// closeButton1
			// 
			this.closeButton1.BackColor = Color.Transparent;
			this.closeButton1.Location = new Point(391, 0);
			this.closeButton1.Name = "closeButton1";
			this.closeButton1.Size = new Size(29, 17);
			this.closeButton1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.closeButton1.TabIndex = 2;
			this.closeButton1.TabStop = false;
			this.closeButton1.Click += new EventHandler(this.CloseButton1Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = Color.White;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.txtOK);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(1, 31);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(420, 150);
			this.panel1.TabIndex = 9;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = Customerinfo.Properties.Resources.loading;
			this.pictureBox1.Location = new Point(104, 65);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(212, 21);
			this.pictureBox1.TabIndex = 14;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = Color.Transparent;
			this.btnClose.BackgroundImage = Customerinfo.Properties.Resources.buttonBackground;
			this.btnClose.Location = new Point(224, 103);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(55, 22);
			this.btnClose.TabIndex = 13;
			this.btnClose.Click += new EventHandler(this.BtnCloseClick);
			// 
			// txtOK
			// 
			this.txtOK.BackColor = Color.Transparent;
			this.txtOK.BackgroundImage = Customerinfo.Properties.Resources.buttonBackground;
			this.txtOK.Location = new Point(144, 103);
			this.txtOK.Name = "txtOK";
			this.txtOK.Size = new Size(55, 22);
			this.txtOK.TabIndex = 12;
			this.txtOK.Click += new EventHandler(this.BtnOKClick);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(50, 37);
			this.label2.Name = "label2";
			this.label2.Size = new Size(257, 12);
			this.label2.TabIndex = 6;
			this.label2.Text = "请在清空前确认已备份需要保留的数据。";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(11, 16);
			this.label1.Name = "label1";
			this.label1.Size = new Size(377, 12);
			this.label1.TabIndex = 6;
			this.label1.Text = "清空数据库将删除所有数据并恢复为初始数据库。";
			// 
			// frmDataBaseClear
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;
			this.BackgroundImage = Customerinfo.Properties.Resources.formBackground;
			this.ClientSize = new Size(422, 182);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.titlePanel1);
			this.Name = "frmDataBaseClear";
			this.Padding = new Padding(1);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "数据库清空";
			this.Load += new EventHandler(this.FrmDataBaseClearLoad);
			this.titlePanel1.ResumeLayout(false);
			this.titlePanel1.PerformLayout();
			((ISupportInitialize)(this.minimizeButton1)).EndInit();
			((ISupportInitialize)(this.closeButton1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
