/*
 * Runs an options window whose three tab buttons switch among three panels, with only one panel
 * shown at a time. The constructor picks the starting tab from its page argument. On load, the
 * form sets autoDuplicateCheck from the version name and PublicData.chkisAutoDuplicate, loads the
 * search options, and clicks one of three radio buttons chosen by PublicData.SearchTaskModel. The
 * close and minimize buttons act on the window itself, while the apply button passes control to
 * SaveOptions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using BasicInfo;

namespace Customerinfo
{
    /// <summary>
    /// 选项窗体类
    /// </summary>
    public partial class frmOptions : FormBase
    {
        #region 定义页面控件
        private System.ComponentModel.IContainer components;

        #region 窗体控件
        /// <summary>
        /// 标题控件
        /// </summary>
        private TitlePanel titlePanel;
        private Panel headerPanel;
        private Panel leftPanel;
        /// <summary>
        /// 页面中间内容部分面板
        /// </summary>
        private Panel contentPanel;
        private Panel footerPanel;
        #endregion

        /// <summary>
        /// OnFormLoad clicks localModeRadio, optionNoneRadio or hybridModeRadio when
        /// PublicData.SearchTaskModel is 6, 4 or 2 respectively.
        /// </summary>
        private RadioButton localModeRadio;
        private RadioButton optionNoneRadio;
        private RadioButton hybridModeRadio;
        private PictureBox logoPicture;
        private Label titleLabel;
        private Label versionLabel;
        private PictureBox minimizeIcon;
        private PictureBox closeIcon;
        private Label idWindowLabel;
        private Label searchTabLabel;
        private Label pathLabel;
        private Label pathHintLabel;
        private CheckBox checkOptionZero;
        private Label statusLabel;
        /// <summary>
        /// ShowSecondTab docks this panel to fill and shows it, and the other two Show methods hide
        /// it.
        /// </summary>
        private Panel optionsPanel;
        private Label detailTitleLabel;
        private Label detailHintLabel;
        private GroupBox basicGroup;
        private CheckBox checkOptionFour;
        private CheckBox checkOptionFive;
        private CheckBox checkOptionSix;
        private CheckBox checkOptionSeven;
        private CheckBox checkOptionEight;
        private CheckBox checkOptionNine;
        private CheckBox checkOptionTen;
        private CheckBox checkOptionEleven;
        /// <summary>
        /// ShowThirdTab docks this panel to fill and shows it, and the other two Show methods hide
        /// it.
        /// </summary>
        private Panel searchPanel;
        private RadioButton radioOptionSeven;
        private RadioButton radioOptionFive;
        private RadioButton radioOptionSix;

        #region 按钮控件
        private TextPicButton generalTabButton;
        /// <summary>
        /// Each Show method marks exactly one tab button as selected: ShowFirstTab marks
        /// firstTabButton, ShowSecondTab marks thirdTabButton, and ShowThirdTab marks
        /// secondTabButton.
        /// </summary>
        private TabPageButton firstTabButton;
        private TextPicButton searchTabButton;
        private TabPageButton secondTabButton;
        private TabPageButton thirdTabButton;
        #endregion

        #region 操作按钮
        /// <summary>
        /// 最小化窗体按钮
        /// </summary>
        private MinimizeButton minimizeButton;
        /// <summary>
        /// 关闭窗体按钮
        /// </summary>
        private CloseButton closeButton;
        #endregion

        private GroupBox generalGroup;
        private GroupBox duplicateGroup;
        private CheckBox checkOptionTwelve;
        private CheckBox checkOptionThirteen;
        /// <summary>
        /// OnFormLoad shows this checkbox when the version name contains "-". It hides the checkbox
        /// again, along with autoDuplicateLabel, when the name contains "365".
        /// </summary>
        private CheckBox autoDuplicateCheck;
        private Label autoDuplicateLabel;
        #endregion

        /// <summary>
        /// 打开选项窗体并显示第page个选项卡
        /// </summary>
        public frmOptions(int page)
        {
            // The controls must exist before any Show method runs, because each Show method sets
            // the state of the tab buttons and panels.
            InitializeComponent();
            // A page of 1 opens ShowSecondTab and a page of 2 opens ShowThirdTab. Any other value,
            // such as 0 or a negative number, falls back to ShowFirstTab. For example, new
            // frmOptions(2) shows searchPanel and hides the other two panels.
            if (page == 1)
                this.ShowSecondTab();
            else if (page == 2)
                this.ShowThirdTab();
            else
                this.ShowFirstTab();
        }

        #region 页面事件

        #region frmOptions窗体事件
        /// <summary>
        /// frmOptions窗体加载时触发的事件
        /// </summary>
        /// <param name="sender">ChildControl对象</param>
        /// <param name="e">System.EventArgs对象</param>
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            //判断是否开户自动消重
            if (ConfigUtil.m_versionName.Contains("-"))
            {
                // The checkbox is shown here and its tick copies the shared
                // PublicData.chkisAutoDuplicate flag.
                this.autoDuplicateCheck.Visible = true;
                this.autoDuplicateCheck.Checked = PublicData.chkisAutoDuplicate;
            }

            // This test runs after the "-" test, so it takes precedence: a version name containing
            // both "-" and "365" first shows the checkbox and then hides it together with its
            // label.
            if (ConfigUtil.m_versionName.Contains("365"))
            {
                this.autoDuplicateCheck.Visible = false;
                this.autoDuplicateLabel.Visible = false;
            }

            this.LoadSearchOptions();

            // PerformClick raises the radio button's Click event, so any attached handlers run
            // just as they would for a user click. A SearchTaskModel other than 2, 4 or 6 clicks
            // no radio button and leaves all three unchanged.
            if (PublicData.SearchTaskModel == 2)
            {
                this.hybridModeRadio.PerformClick();
            }
            else if (PublicData.SearchTaskModel == 4)
            {
                this.optionNoneRadio.PerformClick();
            }
            else if (PublicData.SearchTaskModel == 6)
            {
                this.localModeRadio.PerformClick();
            }
        }
        #endregion

        /// <summary>
        /// 切换至第一个选项卡的鼠标单击事件
        /// </summary>
        /// <param name="sender">TabPageButton对象</param>
        /// <param name="e">System.EventArgs对象</param>
        private void OnFirstTabClick(object sender, System.EventArgs e)
        {
            this.ShowFirstTab();
        }

        /// <summary>
        /// 切换至第二个选项卡的鼠标单击事件
        /// </summary>
        /// <param name="sender">TabPageButton对象</param>
        /// <param name="e">System.EventArgs对象</param>
        private void OnSecondTabClick(object sender, System.EventArgs e)
        {
            this.ShowSecondTab();
        }

        /// <summary>
        /// 切换至第三个选项卡的鼠标单击事件
        /// </summary>
        /// <param name="sender">TabPageButton对象</param>
        /// <param name="e">System.EventArgs对象</param>
        private void OnThirdTabClick(object sender, System.EventArgs e)
        {
            this.ShowThirdTab();
        }

        /// <summary>
        /// 显示第一个选项卡的内容面板
        /// </summary>
        private void ShowFirstTab()
        {
            // An exception while switching tabs is shown in a message box instead of propagating.
            // Any steps already done before the exception, such as button states, stay as they
            // were set.
            try
            {
                //切换页面
                this.firstTabButton.SetSelectedStatus();
                this.thirdTabButton.SetUnSelectedStatus();
                this.secondTabButton.SetUnSelectedStatus();
                //显示面板
                this.contentPanel.Dock = DockStyle.Fill;
                // Docking to Fill lets this panel take the remaining client area, and hiding the
                // other two panels leaves only this page showing.
                this.contentPanel.Visible = true;
                this.optionsPanel.Visible = false;
                this.searchPanel.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "");
            }
        }

        /// <summary>
        /// 显示第二个选项卡的内容面板
        /// </summary>
        private void ShowSecondTab()
        {
            try
            {
                //切换页面
                this.firstTabButton.SetUnSelectedStatus();
                // This method selects thirdTabButton while showing optionsPanel, and ShowThirdTab
                // pairs secondTabButton with searchPanel.
                this.thirdTabButton.SetSelectedStatus();
                this.secondTabButton.SetUnSelectedStatus();
                //显示面板
                this.optionsPanel.Dock = DockStyle.Fill;
                this.optionsPanel.Visible = true;
                this.contentPanel.Visible = false;
                this.searchPanel.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "");
            }
        }

        /// <summary>
        /// 显示第三个选项卡的内容面板
        /// </summary>
        private void ShowThirdTab()
        {
            try
            {
                //切换页面
                this.firstTabButton.SetUnSelectedStatus();
                this.thirdTabButton.SetUnSelectedStatus();
                // The selected button here is secondTabButton, matching the selection made in the
                // constructor when page is 2.
                this.secondTabButton.SetSelectedStatus();
                //显示面板
                this.searchPanel.Dock = DockStyle.Fill;
                this.searchPanel.Visible = true;
                this.optionsPanel.Visible = false;
                this.contentPanel.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "");
            }
        }

        /// <summary>
        /// 关闭选项窗口的鼠标单击事件
        /// </summary>
        /// <param name="sender">CloseButton对象</param>
        /// <param name="e">System.EventArgs对象</param>
        private void OnCloseClick(object sender, System.EventArgs e)
        {
            // Closing the window does not call SaveOptions, so only the apply button saves the
            // options.
            this.Close();
        }

        /// <summary>
        /// 最小化按钮的鼠标单击事件
        /// </summary>
        /// <param name="sender">MinimizeButton对象</param>
        /// <param name="e">System.EventArgs对象</param>
        private void OnMinimizeClick(object sender, System.EventArgs e)
        {
            // Minimizing only changes the window state, so the visible tab and the control values
            // are kept.
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 应用按钮的鼠标单击事件
        /// </summary>
        /// <param name="sender">System.Object对象</param>
        /// <param name="e">System.EventArgs对象</param>
        private void OnApplyClick(object sender, System.EventArgs e)
        {
            // SaveOptions does all the saving, and applying leaves the window open.
            this.SaveOptions();
        }
        #endregion
    }
}
