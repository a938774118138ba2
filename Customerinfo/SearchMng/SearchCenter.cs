using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Web;
using Customerinfo.operateHelp;
using System.Runtime.InteropServices;
using Customerinfo.SearchEngine;
using System.Data;


namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : UserControl
    {
        int iLintPageSum = 0;//显示数据总页数
        int iLintPage = 0;//当前页
        string strSiteStatus = "";//站点状态
        string strSiteUrl = "";//站点地址
        string cstrFormName = "";//login.txt文件名称
        string cstrIP = "";//客户端IP地址
        string cstrBh = "";//站点编号
        private string cstrMyURL = "";//为本站点访问另一站点提供的URL地址
        string m_strFileName = "mg";//字典文件名去后缀
        string m_strValue1;
        string m_strValue2;
        string m_strValue3;
        string m_strValue4;
        int m_iRecordTotal = 0;//当前查询结果总条数
        string[] m_strArray1;
        string[] m_strArray2;
        string[] m_strArray3;
        string m_strValue5;
        string m_strValue6;
        string m_strValue7;
        public string[] m_PostPara;
        int[] m_iArray1;
        int[] m_iArray2;
        string m_strValue8;
        string m_strValue9;
        int m_iPostMinLength = 0;//发帖最少几个字
        int m_iblnPost = 0;//标识是就是(1)或者不是(0)有帖子计数搜索引擎
        int m_iFromTotal = 0;//一次发送的站点数目
        int m_iPageRecord = 0;//一次搜索获得的记录的总现面
        int m_iShowPostNextWebType = 0;//发帖下一个用户名选择 1-按照顺序 2-按照随机
        int m_iPostType = 0;
        int m_iPostMinKeyWord = 0;
        bool m_bPostTitleAllKeys = false;//标题包括全部的关键词 1-包括 0-不包括
        int FormHWnd;//保存本软件一共打开的次数的计算依据，值依次增1
        System.Data.DataSet dsOne;
        System.Data.DataSet dsTwo;
        System.Data.DataSet dsForum;
        int imyAllOpenSum = 0;//本软件运行期间打开次数的总数
        private mySetOptions m_setOptionsRef;
        bool m_bInvalidPost = false;//是否为有效发帖
        int m_iPostSshould = 0;
        int m_iPostRecommentMax = 0;//帖子被顶的次数
        int m_iPostRecommentMin = 0;//帖子被顶的次数
        private XmlDocument xmlDoc;
        string[] m_strArray4;
        string[] m_strArray5;
        string[] m_strArray6;
        string[] m_strArray7;
        string[] m_strArray8;
        string[] m_strArray9;
        int[] m_iArray3;
        int m_iPostiResponsesMax = 0;//发帖：帖子回复的次数
        int m_iPostiResponsesMin = 0;//发帖：帖子回复的次数
        int m_iPosturlNumber = 0;//同一帖子上发帖 最大发帖数
        int m_iPosttimesMax = 0;//指定间隔中发帖 X发贴时间最大间隔
        int m_iPosttimesMin = 0;//指定间隔中发帖 X发贴时间最小间隔
        int m_pagesizeMax = 0;//搜索关键词数
        int m_pagesizeMin = 0;//搜索关键词数
        string m_strValue10;
        private Thread workThread1;
        private Thread workThread2;
        private Panel ParentPanel;
        private Panel ContentPanel;
        private Panel panel3;
        private WebBrowser Browser;
        private Panel panel4;
        private WebBrowser browser;
        private Panel SidePanel;
        private Panel HeaderPanel;
        private Panel panel7;
        private Panel panel8;
        private TaskStopBtn taskStopButton;
        private TaskOverBtn btn_TaskOver;
        private TaskBeginBtn taskBeginBtn1;
        private DelSearchTaskBtn deleteSearchTaskButton;
        private RecordQCBtn recordQCBtn1;
        private DelRecordBtn delRecordBtn1;
        private RecordGSFBtn recordGSFBtn1;
        private ExRecordButton exRecordButton1;
        private Panel panel9;
        private Panel panel10;
        private Panel downPanel;
        private ToUpButton headerUpButton;
        private ToDownButton headerDownButton;
        private Panel panel12;
        private Panel panel13;
        private Panel Xbu1Cucosm;
        private ToUpButton footerUpButton;
        private ToDownButton footerDownButton;
        private Panel panel15;
        private Panel panel16;
        private TaskHBBtn taskHBBtn1;
        private DelTaskButton delTaskButton1;
        private TabPageButton pageTabButton;
        private TabPageButton TabButton;
        private TabPageButton tabPageButton3;
        private UTaskList taskList;
        private Panel resultPanel2;
        private Label label1;
        private TextPicButton textPicButton1;
        private TextPicButton textPicButton2;
        private TextPicButton textPicButton3;
        private TextPicButton textPicButton4;
        private Panel FilterPanel;
        private TextPicButton textPicButton5;
        private TextPicButton textPicButton6;
        private TextPicButton textPicButton7;
        private TextPicButton textPicButton8;
        private WebBrowser helpBrowser;
        private WebBrowser noticeBrowser;
        private ComboBox PageSelector;
        private TextBox keywordBox;
        private TextPicButton PrimaryButton;
        private TextPicButton SecondaryButton;
        private TextBox codeBox;
        private ComboBox SecondaryPageSelector;
        private ComboBox CategoryComboBox;
        private Label statusLabel2;
        private WebBrowser taskBrowser;
        public UTaskList uTaskListFinish;
        private Panel FooterPanel;
        private Panel panel20;
        private LinkLabel linkLabel1;
        private Label HeaderLabel;
        private Label SubtitleLabel;
        private Label contactLabel6;
        private PictureBox pictureBox1;
        private Label TitleLabel2;
        private Panel panel21;
        private Label label7;
        private Label label8;
        private PictureBox pictureBox2;
        private Label label9;
        private Label label10;
        private PictureBox pictureBox3;
        private TextPicButton CancelButton;
        private TextPicButton SearchButton;
        private Label lblResultCount;
        private Label filterLabel;
        private TextPicButton gridExportButton;
        private Panel OptionsPanel;
        private PictureBox pictureBox4;
        private Label label13;
        private Label label14;
        private Label label15;
        private Panel PreviewPanel;
        private ComboBox FilterComboBox;
        private Label label16;
        private CheckBox SelectAllCheckBox;
        private CheckBox CaseSensitiveCheckBox;
        private CheckBox ExactMatchCheckBox;
        private CheckBox IncludeDeletedCheckBox;
        private CheckBox ShowDetailsCheckBox;
        private CheckBox IncludeArchivedCheckBox;
        private Panel QueryPanel;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private TextPicButton addKeywordButton;
        private Panel panel25;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem toolStripMenuItem17;
        private ActionButton OperationPanel;
        private Label countLabel;
        private Label CountLabel;
        private Panel advancedPanel;
        private Label InfoLabel;
        private Label label20;
        private Panel panel27;
        private Label label21;
        private Label label22;
        private Label label23;
        private ComboBox cmbStartFile;
        private Panel panel28;
        private Label label24;
        private Label label25;
        private DataGridView leftGrid;
        private Panel panel29;
        private Label label26;
        private TextPicButton removeKeywordButton;
        private PictureBox pictureBox8;
        private Panel panel30;
        private Panel panel31;
        private DataGridView rightGrid;
        private LinkLabel linkLabel2;
        private Label label27;
        private Panel LoadingPanel;
        private WebBrowser agreementBrowser;
        private BtnOk btnOk1;
        private ContactQQ contactQQ1;
        private CloseButton closeButton1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private Panel panel33;
        private Panel panel34;
        public ComboBox cmbFinishFile;

        public event mySetOptions SetOptions
        {
            add
            {
                mySetOptions current = this.m_setOptionsRef;
                mySetOptions expected;
                do
                {
                    expected = current;
                    mySetOptions updated = (mySetOptions)System.Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<mySetOptions>(ref this.m_setOptionsRef, updated, expected);
                }
                while (current != (object)expected);
            }
            remove
            {
                mySetOptions current = this.m_setOptionsRef;
                mySetOptions expected;
                do
                {
                    expected = current;
                    mySetOptions updated = (mySetOptions)System.Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<mySetOptions>(ref this.m_setOptionsRef, updated, expected);
                }
                while (current != (object)expected);
            }
        }
    }
}
