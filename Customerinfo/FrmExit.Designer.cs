using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using Customerinfo.Properties;

namespace Customerinfo
{
    partial class FrmExit
    {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox remember;
        private System.Windows.Forms.RadioButton rbClose;
        private System.Windows.Forms.RadioButton rbHide;
        private System.Windows.Forms.Label lbText;
        private MinimizeButton closeMinButton1;
        private TitlePanel titlePanel1;
        private CloseButton closeButton1;
        private TextPicButton PicOK;
        private TextPicButton PicCancel;
        public delegate void ReturnExitPara(int closePara);
        public ReturnExitPara RExitPara;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.titlePanel1 = new TitlePanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbHide = new System.Windows.Forms.RadioButton();
            this.remember = new System.Windows.Forms.CheckBox();
            this.lbText = new System.Windows.Forms.Label();
            this.closeButton1 = new CloseButton();
            this.PicOK = new TextPicButton();
            this.closeMinButton1 = new MinimizeButton();
            this.rbClose = new System.Windows.Forms.RadioButton();
            this.PicCancel = new TextPicButton();
            this.titlePanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeMinButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanel1
            // 
            this.titlePanel1.BackgroundImage = Resources.ScroModuleHead;
            this.titlePanel1.Controls.Add(this.closeMinButton1);
            this.titlePanel1.Controls.Add(this.closeButton1);
            this.titlePanel1.Location = new System.Drawing.Point(1, 1);
            this.titlePanel1.Name = "titlePanel1";
            this.titlePanel1.Size = new System.Drawing.Size(420, 30);
            this.titlePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.PicCancel);
            this.panel1.Controls.Add(this.PicOK);
            this.panel1.Controls.Add(this.remember);
            this.panel1.Controls.Add(this.rbHide);
            this.panel1.Controls.Add(this.rbClose);
            this.panel1.Controls.Add(this.lbText);
            this.panel1.Location = new System.Drawing.Point(1, 31);
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Size = new System.Drawing.Size(420, 150);
            this.panel1.TabIndex = 7;
            // 
            // rbHide
            // 
            this.rbHide.AutoSize = true;
            this.rbHide.Location = new System.Drawing.Point(101, 83);
            this.rbHide.Name = "rbHide";
            this.rbHide.Size = new System.Drawing.Size(71, 16);
            this.rbHide.TabIndex = 8;
            this.rbHide.TabStop = true;
            this.rbHide.Text = "点击关闭按钮";
            this.rbHide.UseVisualStyleBackColor = true;
            // 
            // remember
            // 
            this.remember.AutoSize = true;
            this.remember.Location = new System.Drawing.Point(27, 124);
            this.remember.Name = "remember";
            this.remember.Size = new System.Drawing.Size(72, 16);
            this.remember.TabIndex = 9;
            this.remember.Text = "不再提示";
            this.remember.UseVisualStyleBackColor = true;
            // 
            // lbText
            // 
            this.lbText.AutoSize = true;
            this.lbText.Location = new System.Drawing.Point(86, 23);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(155, 12);
            this.lbText.TabIndex = 6;
            this.lbText.Text = "请选择要关闭系统还是最小化:";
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
            this.closeButton1.Click += new System.EventHandler(this.closeButton1_Click);
            // 
            // PicOK
            // 
            this.PicOK.BackColor = System.Drawing.Color.Transparent;
            this.PicOK.BackgroundImage = global::Customerinfo.Properties.Resources._0013_OK;
            this.PicOK.Location = new System.Drawing.Point(249, 118);
            this.PicOK.Name = "PicOK";
            this.PicOK.Size = new System.Drawing.Size(55, 22);
            this.PicOK.TabIndex = 12;
            this.PicOK.Click += new System.EventHandler(this.PicOK_Click);
            // 
            // closeMinButton1
            // 
            this.closeMinButton1.BackColor = System.Drawing.Color.Transparent;
            this.closeMinButton1.Location = new System.Drawing.Point(363, 0);
            this.closeMinButton1.Name = "closeMinButton1";
            this.closeMinButton1.Size = new System.Drawing.Size(28, 17);
            this.closeMinButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.closeMinButton1.TabIndex = 3;
            this.closeMinButton1.TabStop = false;
            this.closeMinButton1.Visible = false;
            this.closeMinButton1.Click += new System.EventHandler(this.closeMinButton1_Click);
            // 
            // rbClose
            // 
            this.rbClose.AutoSize = true;
            this.rbClose.Location = new System.Drawing.Point(101, 52);
            this.rbClose.Name = "rbClose";
            this.rbClose.Size = new System.Drawing.Size(203, 16);
            this.rbClose.TabIndex = 7;
            this.rbClose.TabStop = true;
            this.rbClose.Text = "退出系统";
            this.rbClose.UseVisualStyleBackColor = true;
            // 
            // PicCancel
            // 
            this.PicCancel.BackColor = System.Drawing.Color.Transparent;
            this.PicCancel.BackgroundImage = Resources._0013_OK;
            this.PicCancel.Location = new System.Drawing.Point(326, 118);
            this.PicCancel.Name = "PicCancel";
            this.PicCancel.Size = new System.Drawing.Size(55, 22);
            this.PicCancel.TabIndex = 13;
            this.PicCancel.Click += new System.EventHandler(this.PicCancel_Click);
            // 
            // FrmExit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Resources.ScrSysHead;
            this.ClientSize = new System.Drawing.Size(422, 182);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.titlePanel1);
            this.Name = "FrmExit";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "Contoso智能云计费系统-关闭设置";
            this.Icon = Resources.favicon_110707;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmExit_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeMinButton1)).EndInit();
            this.titlePanel1.ResumeLayout(false);
            this.titlePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
