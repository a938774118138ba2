namespace Customerinfo
{
    partial class frmDataBaseRepair
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Icon = global::Customerinfo.Properties.Resources.main;
            this.titlePanel1 = new Customerinfo.operateHelp.TitlePanel();
            this.minimizeButton1 = new Customerinfo.operateHelp.MinimizeButton();
            this.closeButton1 = new Customerinfo.operateHelp.CloseButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textPicButton2 = new Customerinfo.operateHelp.TextPicButton();
            this.btnRepairBackup = new Customerinfo.operateHelp.TextPicButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.titlePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanel1
            // 
            this.titlePanel1.BackgroundImage = global::Customerinfo.Properties.Resources.title_bg;
            this.titlePanel1.Controls.Add(this.minimizeButton1);
            this.titlePanel1.Controls.Add(this.closeButton1);
            this.titlePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel1.Location = new System.Drawing.Point(1, 1);
            this.titlePanel1.Name = "titlePanel1";
            this.titlePanel1.Size = new System.Drawing.Size(420, 30);
            this.titlePanel1.TabIndex = 8;
            // 
            // minimizeButton1
            // 
            this.minimizeButton1.BackColor = System.Drawing.Color.Transparent;
            this.minimizeButton1.Location = new System.Drawing.Point(363, 0);
            this.minimizeButton1.Name = "minimizeButton1";
            this.minimizeButton1.Size = new System.Drawing.Size(28, 17);
            this.minimizeButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.minimizeButton1.TabIndex = 3;
            this.minimizeButton1.TabStop = false;
            this.minimizeButton1.Visible = false;
            this.minimizeButton1.Click += new System.EventHandler(this.minimizeButton1_Click);
            // 
            // closeButton1
            // 
            this.closeButton1.BackColor = System.Drawing.Color.Transparent;
            this.closeButton1.Location = new System.Drawing.Point(391, 0);
            this.closeButton1.Name = "closeButton1";
            this.closeButton1.Size = new System.Drawing.Size(29, 17);
            this.closeButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.closeButton1.TabIndex = 2;
            this.closeButton1.TabStop = false;
            this.closeButton1.Click += new System.EventHandler(this.closeButton1_BClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.textPicButton2);
            this.panel1.Controls.Add(this.btnRepairBackup);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 150);
            this.panel1.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Customerinfo.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(105, 66);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(211, 21);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // textPicButton2
            // 
            this.textPicButton2.BackColor = System.Drawing.Color.Transparent;
            this.textPicButton2.BackgroundImage = global::Customerinfo.Properties.Resources.other_btn_1;
            this.textPicButton2.Location = new System.Drawing.Point(224, 103);
            this.textPicButton2.Name = "textPicButton2";
            this.textPicButton2.Size = new System.Drawing.Size(55, 22);
            this.textPicButton2.TabIndex = 13;
            this.textPicButton2.Click += new System.EventHandler(this.textPicButton2_Click);
            // 
            // btnRepairBackup
            // 
            this.btnRepairBackup.BackColor = System.Drawing.Color.Transparent;
            this.btnRepairBackup.BackgroundImage = global::Customerinfo.Properties.Resources.other_btn_1;
            this.btnRepairBackup.Location = new System.Drawing.Point(144, 103);
            this.btnRepairBackup.Name = "btnRepairBackup";
            this.btnRepairBackup.Size = new System.Drawing.Size(55, 22);
            this.btnRepairBackup.TabIndex = 12;
            this.btnRepairBackup.Click += new System.EventHandler(this.btnRepairBackup_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(50, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(353, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "    修复过程有可能需要较长时间，客户端可能暂时无响应，请耐心等待修复结束。";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(401, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "    您当前的客户端正在使用的数据库似乎已被损坏，需要对数据库进行修复！";
            // 
            // frmDataBaseRepair
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Customerinfo.Properties.Resources.form_bg;
            this.ClientSize = new System.Drawing.Size(422, 182);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.titlePanel1);
            this.Name = "frmDataBaseRepair";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据库修复";
            this.Load += new System.EventHandler(this.frmDataBaseRepair_Load);
            this.titlePanel1.ResumeLayout(false);
            this.titlePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private operateHelp.TextPicButton btnRepairBackup;
        private operateHelp.TextPicButton textPicButton2;
        private operateHelp.MinimizeButton minimizeButton1;
        private operateHelp.TitlePanel titlePanel1;
        private operateHelp.CloseButton closeButton1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
