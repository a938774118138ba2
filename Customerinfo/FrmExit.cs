/*
 * Shows an exit prompt whose check box and radio buttons are preset on load from
 * PublicData.ExitIsShow and PublicData.ExitSelected. On OK, the chosen values are written both
 * into a config XML file under the startup directory and back into PublicData. The caller is then
 * told the result through RExitPara, and the form closes with DialogResult.OK. Cancel and the
 * close button only close the form. The config path and element names are all resolved at run time
 * through ResolveText.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using App.Security;
using Customerinfo;
using Customerinfo.operateHelp;
using Customerinfo.Properties;

namespace Customerinfo
{
    public class FrmExit : FormBase
    {
        private IContainer components;
        private Panel panel1;
        private CheckBox checkBoxAutoLoginLastTime;
        private RadioButton switchUser;
        private RadioButton exitAll;
        private Label label1;
        /// <summary>
        /// Set by the caller; btnOk_Click invokes it with 1 when switchUser is checked and 0
        /// otherwise, after the config has been saved.
        /// </summary>
        public ReturnExitPara RExitPara;
        private MinimizeButton minButton;
        private TitlePanel panTop;
        private CloseButton closeButton;
        private TextPicButton btnEsc;
        private TextPicButton btnOk;

        /// <summary>
        /// Only builds the controls; the saved settings are applied later, in FrmExit_Load.
        /// </summary>
        public FrmExit() =>
      this.InitializeComponent();
        /// <summary>
        /// 退出窗口传值
        /// </summary>
        /// <param name="closePara">退出传参</param>
        public delegate void ReturnExitPara(int closePara);

        private void btnCancel_Click(object o, EventArgs t)
        {
        }



        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="o">object</param>
        /// <param name="t">事件参数</param>
        
        private void FrmExit_Load(object o, EventArgs t)
        {
            this.BackgroundImage = Resources.exitBackground;
            // The check box is checked exactly when ExitIsShow is false, so it reflects the prompt
            // being suppressed.
            if (!PublicData.ExitIsShow)
                this.checkBoxAutoLoginLastTime.Checked = true;
            else
                this.checkBoxAutoLoginLastTime.Checked = false;
            // An ExitSelected of 2 selects switchUser; any other value, 0 included, selects
            // exitAll.
            if (PublicData.ExitSelected == 2)
                this.switchUser.Checked = true;
            else
                this.exitAll.Checked = true;
        }

        /// <summary>
        /// 确定按钮的点击事件
        /// </summary>
        /// <param name="o">object</param>
        /// <param name="t">事件参数</param>
        
        private void btnOk_Click(object o, EventArgs t)
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                string startupPath = Application.StartupPath;
                // If the startup path ends with the text resolved for id 94, one trailing
                // character is dropped before the file part from id 35358 is appended.
                string configPath = (startupPath.EndsWith(ResolveText(94)) ? startupPath.Substring(0, startupPath.Length - 1) : startupPath) + ResolveText(35358);
                xmlDocument.Load(configPath);
                // The file's root element, whatever its name; if a child element is missing, the
                // indexing below throws and the catch logs it.
                XmlNode config = xmlDocument.DocumentElement;
                // The three branches are: unchecked gives ExitSelected 0 and ExitIsShow true;
                // checked with switchUser gives 2 and false; checked with exitAll gives 1 and
                // false. Each config write is paired with the matching PublicData value.
                if (!this.checkBoxAutoLoginLastTime.Checked)
                {
                    config[ResolveText(45874)].InnerText = ResolveText(4418);
                    PublicData.ExitSelected = 0;
                    config[ResolveText(45908)].InnerText = ResolveText(45946);
                    PublicData.ExitIsShow = true;
                }
                else if (this.switchUser.Checked)
                {
                    config[ResolveText(45874)].InnerText = ResolveText(45902);
                    PublicData.ExitSelected = 2;
                    config[ResolveText(45908)].InnerText = ResolveText(45932);
                    PublicData.ExitIsShow = false;
                }
                else
                {
                    config[ResolveText(45874)].InnerText = ResolveText(38806);
                    PublicData.ExitSelected = 1;
                    config[ResolveText(45908)].InnerText = ResolveText(45932);
                    PublicData.ExitIsShow = false;
                }
                // Saving comes before the notification, so a failed load or save skips the
                // delegate and leaves the form open.
                xmlDocument.Save(configPath);
                this.RExitPara(this.switchUser.Checked ? 1 : 0);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Only logs the failure; no DialogResult is set and the dialog stays open for
                // another try.
                ClassFileLog.WriteLog(ex.Message + ResolveText(45958));
            }
        }

        /// <summary>
        /// 取消按钮的点击事件
        /// </summary>
        /// <param name="o">object</param>
        /// <param name="t">事件参数</param>
        
        private void btnEsc_Click(object o, EventArgs t)
        {
            // Cancel leaves both the config file and PublicData unchanged.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 最小化按钮的点击事件
        /// </summary>
        /// <param name="o">object</param>
        /// <param name="t">事件参数</param>
        
        private void minButton_Click(object o, EventArgs t) =>
      this.WindowState = FormWindowState.Minimized;

        /// <summary>
        /// 关闭按钮的点击事件
        /// </summary>
        /// <param name="o">object</param>
        /// <param name="t">事件参数</param>
        
        private void closeButton_Click(object o, EventArgs t) =>
      this.Close();

        /// <summary>
        /// 重写窗体的dispose方法
        /// </summary>
        /// <param name="disposing"></param>
        
        
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this guard handles it staying null.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every path part and XML element name used in btnOk_Click is looked up by id here.
        /// </summary>
        private static string ResolveText(int id) => CryptoUtil.DecryptString(id);

        /// <summary>
        /// 初始化组件
        /// </summary>
        
        private void InitializeComponent()
        {
            this.Icon = Resources.appIcon;
            this.panel1 = new Panel();
            this.btnEsc = new TextPicButton();
            this.btnOk = new TextPicButton();
            this.checkBoxAutoLoginLastTime = new CheckBox();
            this.switchUser = new RadioButton();
            this.exitAll = new RadioButton();
            this.label1 = new Label();
            this.minButton = new MinimizeButton();
            this.panTop = new TitlePanel();
            this.closeButton = new CloseButton();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.minButton).BeginInit();
            this.panTop.SuspendLayout();
            ((ISupportInitialize)this.closeButton).BeginInit();
            this.SuspendLayout();
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(btnEsc);
            this.panel1.Controls.Add(btnOk);
            this.panel1.Controls.Add(checkBoxAutoLoginLastTime);
            this.panel1.Controls.Add(switchUser);
            this.panel1.Controls.Add(exitAll);
            this.panel1.Controls.Add(label1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(1, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(420, 150);
            this.panel1.TabIndex = 7;
            this.btnEsc.BackColor = Color.Transparent;
            this.btnEsc.BackgroundImage = Resources.buttonBackground;
            this.btnEsc.Location = new Point(326, 118);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Size = new Size(55, 22);
            this.btnEsc.TabIndex = 13;
            this.btnEsc.Click += new EventHandler(this.btnEsc_Click);
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.BackgroundImage = Resources.buttonBackground;
            this.btnOk.Location = new Point(249, 118);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(55, 22);
            this.btnOk.TabIndex = 12;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.checkBoxAutoLoginLastTime.AutoSize = true;
            this.checkBoxAutoLoginLastTime.Location = new Point(27, 124);
            this.checkBoxAutoLoginLastTime.Name = "checkBoxAutoLoginLastTime";
            this.checkBoxAutoLoginLastTime.Size = new Size(72, 16);
            this.checkBoxAutoLoginLastTime.TabIndex = 9;
            this.checkBoxAutoLoginLastTime.Text = "自动登录";
            this.checkBoxAutoLoginLastTime.UseVisualStyleBackColor = true;
            this.switchUser.AutoSize = true;
            this.switchUser.Location = new Point(101, 83);
            this.switchUser.Name = "switchUser";
            this.switchUser.Size = new Size(71, 16);
            this.switchUser.TabIndex = 8;
            this.switchUser.TabStop = true;
            this.switchUser.Text = "切换用户";
            this.switchUser.UseVisualStyleBackColor = true;
            this.exitAll.AutoSize = true;
            this.exitAll.Location = new Point(101, 52);
            this.exitAll.Name = "exitAll";
            this.exitAll.Size = new Size(203, 16);
            this.exitAll.TabIndex = 7;
            this.exitAll.TabStop = true;
            this.exitAll.Text = "退出用户权限管理系统（系统重启生效）";
            this.exitAll.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(86, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(155, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "将用户权限管理系统当前设置为";
            this.minButton.BackColor = Color.Transparent;
            this.minButton.Location = new Point(363, 0);
            this.minButton.Name = "minButton";
            this.minButton.Size = new Size(28, 17);
            this.minButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.minButton.TabIndex = 3;
            this.minButton.TabStop = false;
            this.minButton.Visible = false;
            this.minButton.Click += new EventHandler(this.minButton_Click);
            this.panTop.BackgroundImage = Resources.black2_;
            this.panTop.Controls.Add(minButton);
            this.panTop.Controls.Add(closeButton);
            this.panTop.Dock = DockStyle.Top;
            this.panTop.Location = new Point(1, 1);
            this.panTop.Name = "panTop";
            this.panTop.Size = new Size(420, 30);
            this.panTop.TabIndex = 6;
            this.closeButton.BackColor = Color.Transparent;
            this.closeButton.Location = new Point(391, 0);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(29, 17);
            this.closeButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.closeButton.TabIndex = 2;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Resources.exitBackground;
            this.ClientSize = new Size(422, 182);
            this.Controls.Add(panel1);
            this.Controls.Add(panTop);
            this.Name = "FrmExit";
            this.Padding = new Padding(1);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "退出";
            this.Load += new EventHandler(this.FrmExit_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.minButton).EndInit();
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            ((ISupportInitialize)this.closeButton).EndInit();
            this.ResumeLayout(false);
        }
    }
}
