/*
 * Holds the program's shared settings as static fields and offers small helpers that read or use
 * them. The static constructor fills in defaults, and LoadConfig then overwrites most of them from
 * the XML config file in the startup directory, writing missing elements back to that file. The
 * connection-string helpers build a string from DataBaseType and ConfigUtil.m_dataBaseName unless
 * setConnStr has stored an override, which always wins. The remaining helpers report file sizes,
 * force garbage collection, map a flag to a User-Agent string, choose installed fonts and
 * optionally log and pop up messages.
 */
using System;
using System.Xml;
using System.IO;
using Customerinfo.SearchEngine;
using System.Drawing;
using System.Drawing.Text;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Customerinfo.operateHelp
{
    /// <summary>
    /// 软件公共指标
    /// </summary>
    public class PublicData
    {
        /// <summary>
        /// Override for the connection string; when non-empty, getConnStr() and GetconnStr() return
        /// it instead of the string they build.
        /// </summary>
        private static string connstr;
        public static string Elrenix_ServerLoginURL;
        public static string Elrenix_ServerURL;
        public static string Elrenix_ServerXMLURL;
        public static string Elrenix_HelpUrl;
        public static string SYS_Font;
        public static string SYS_Font_EN;
        public static string DataBaseType;
        public static int MaxSubThread;
        public static string SoftCode;
        public static string ElreNix;
        public static string UserID;
        public static string UserPassWord;
        public static string UserName;
        public static string UserType;
        public static string souCode;
        public static string souKev;
        public static string souIV;
        public static int isAddRepeatUser;
        public static string souUrl;
        public static int souCount;
        public static string souString;
        public static string souKey;
        public static int FlashBackValue;
        public static int throwErrorType;
        public static string CountryList;
        public static int LocalSet;
        public static int Searching;
        public static int InsertFailNum;
        public static int UseExExcel;
        public static string CompanyName;
        public static string EndUseDate;
        public static int CloseComputer;
        public static int AutoBeginTask;
        public static Entity_Agent AgentInfo;
        public static int HttpTimeout;
        public static int TautologyNum;
        public static int ReWebNum;
        public static int RuningTaskNum;
        public static int GetNum;
        public static int JianGeTime;
        public static int RuningLinkNum;
        public static int DataNum;
        public static bool GetEmail;
        public static int EmailNum;
        public static bool ExitIsShow;
        public static int ExitSelected;
        public static int SearchTaskModel;
        public static string LyFlag;
        public static string ExportPath;
        public static string m_LoginURL;
        public static string m_LoginCookie;
        public static XmlDocument EmailXml;
        public static string m_strFirstUse;
        public static string UrlList;
        public static int m_chkScreeningCount;
        public static bool chklegalperson;
        public static bool chkLinkMan;
        public static bool chkComSite;
        public static bool chkMobile;
        public static bool chkEmail;
        public static bool chkFax;
        public static bool chkAddress;
        public static bool chkPhone;
        public static bool chkisAutoDuplicate;
        public static int AutoDuplicateCount;
        public static int AutoDelTaskCount;
        /// <summary>Colour of a marked result row.</summary>
        public static Color SelectRow = Color.FromArgb(202, 232, 255);
        /// <summary>The paid account type; a user is paid when UserType equals Encode(CorPower + souCode).</summary>
        public const string CorPower = "1";
        /// <summary>Line end appended to log messages.</summary>
        public const string STR_RETUEN = "\r\n";
        /// <summary>Caption of the program's message boxes: the product name from the config.</summary>
        public static string MsgTitle { get { return ConfigUtil.m_ProdName; } }

        static PublicData()
        {
            // Taken from the AppSettings key of the same name; the literal after ?? is used only
            // when the key is absent.
            Elrenix_ServerLoginURL = System.Configuration.ConfigurationManager.AppSettings["Elrenix_ServerLoginURL"] ?? "http://203.0.113.10:10101/CustomerWebService.asmx";
            SYS_Font = "微软雅黑";
            SYS_Font_EN = "Microsoft YaHei";
            MaxSubThread = 30;
            // With this default, getConnStr() builds a SQLite string because it treats "mysql"
            // like "sqlite", while GetconnStr() matches neither branch and returns "" unless an
            // override is set.
            DataBaseType = "MySql";
            souUrl = string.Empty;
            souCount = 0;
            souString = string.Empty;
            souKey = string.Empty;
            souCode = string.Empty;
            souKev = "YOURKEY1";
            souIV = "YOUR_IV1";
            FlashBackValue = 0;
            throwErrorType = 1;
            CountryList = "反洗钱,诈骗,司法判决,非法集资,食药监局,贿赂,介入灰黑,边缘,洗钱,纪检,监怠,腿子,蛇,狗,腐,窒息,捕,落网,非礼,援助,换届,升迁";
            LocalSet = 0;
            Searching = 0;
            InsertFailNum = 0;
            UseExExcel = 0;
            CompanyName = "";
            EndUseDate = string.Empty;
            CloseComputer = 0;
            AutoBeginTask = 0;
            AgentInfo = new Entity_Agent();
            UserType = "";
            m_LoginCookie = "";
            UrlList = string.Empty;
            AutoDuplicateCount = 0;
            AutoDelTaskCount = 0;
        }

        /// <summary>
        /// Drops one trailing backslash so callers can append "\\" + name without doubling it, e.g.
        /// "C:\App\" becomes "C:\App" and then "C:\App\name".
        /// </summary>
        private static string GetStartupDirectory()
        {
            string startupPath = Application.StartupPath;
            return startupPath.EndsWith("\\") ? startupPath.Substring(0, startupPath.Length - 1) : startupPath;
        }

        #region ADO.NET
        /// <summary>
        /// Compares DataBaseType in lower case: "access" gives a Jet OLEDB string, "sqlite" or
        /// "mysql" gives a SQLite string, and any other type gives "". A non-empty override
        /// replaces the result in every case.
        /// </summary>
        public static string getConnStr()
        {
            string path;
            string connstr = "";
            string dbType = DataBaseType.ToLower();

            if (dbType == "Access".ToLower())
            {
                connstr = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", GetStartupDirectory() + "\\" + ConfigUtil.m_dataBaseName);
            }
            else if (dbType == "sqlite" || dbType == "mysql") // "MySql": this edition's SQLite .data file
            {
                // Uses Application.StartupPath as is, not the trimmed GetStartupDirectory() that
                // the Access branch uses.
                path = Application.StartupPath + "\\" + ConfigUtil.m_dataBaseName;
                connstr = string.Format("Data Source={0};Version=3;", path);
            }
            if (!string.IsNullOrEmpty(PublicData.connstr)) connstr = PublicData.connstr;

            return connstr;
        }

        /// <summary>
        /// Same as getConnStr() except that only "sqlite" selects the SQLite string, and each call
        /// also sets ElreNix to "SQLite" whatever the database type.
        /// </summary>
        public static string GetconnStr()
        {
            string path;
            string connstr = "";
            string dbType = DataBaseType.ToLower();

            if (dbType == "Access".ToLower())
            {
                connstr = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", GetStartupDirectory() + "\\" + ConfigUtil.m_dataBaseName);
            }
            else if (dbType == "sqlite")
            {
                path = Application.StartupPath + "\\" + ConfigUtil.m_dataBaseName;
                connstr = string.Format("Data Source={0};Version=3;", path);
            }
            ElreNix = "SQLite";
            if (!string.IsNullOrEmpty(PublicData.connstr)) connstr = PublicData.connstr;

            return connstr;
        }
        /// <summary>
        /// Builds a SQLite string for the given path alone, ignoring DataBaseType and the stored
        /// override.
        /// </summary>
        public static string getConnStr(string path)
        {
            string connstr = string.Format("Data Source={0};Version=3;", path);
            return connstr;
        }
        /// <summary>
        /// Passing null or "" clears the override, because both getters only use it when it is
        /// non-empty.
        /// </summary>
        public static void setConnStr(string value)
        {
            PublicData.connstr = value;
        }
        #endregion

        #region 加载配置
        /// <summary>
        /// Reads the Account node of the config file into the static fields. Timeouts given in
        /// seconds become milliseconds, and the elements info, ExportPath and, for one version,
        /// DuplicateRemovalModel are created and saved at once when missing. Any failure, such as a
        /// missing file, a missing element (NullReferenceException) or a value that will not
        /// convert, is logged and shown in a message box. Fields set before the failure keep their
        /// new values and the rest keep their old ones.
        /// </summary>
        public static void LoadConfig()
        {
            try
            {
                // Reset first so that calling LoadConfig again counts the screening flags from
                // zero rather than adding to the last total.
                m_chkScreeningCount = 0;
                XmlDocument xmldoc = new XmlDocument();
                XmlNode xmlNode = null;
                XmlElement parentNode, newNode;
                UserValidator vd2;
                string configPath = GetStartupDirectory() + "\\" + ConfigUtil.m_AppConfigName;
                xmldoc.Load(configPath);
                xmlNode = xmldoc.SelectSingleNode("Account");
                // Seconds to milliseconds: a value of 30 gives 30000.
                HttpTimeout = Convert.ToInt32(xmlNode["HttpTimeout"].InnerText) * 1000;
                TautologyNum = Convert.ToInt32(xmlNode["TautologyNum"].InnerText);
                ReWebNum = Convert.ToInt32(xmlNode["ReWebNum"].InnerText);
                RuningTaskNum = Convert.ToInt32(xmlNode["RuningTaskNum"].InnerText);//运行任务数
                // Zero would mean no running tasks, so it falls back to 15.
                if (RuningTaskNum == 0)
                {
                    RuningTaskNum = 15;
                }
                GetNum = Convert.ToInt32(xmlNode["GetNum"].InnerText);
                // Also stored in milliseconds, e.g. 5 becomes 5000.
                JianGeTime = Convert.ToInt32(xmlNode["JianGeTime"].InnerText) * 1000;
                RuningLinkNum = Convert.ToInt32(xmlNode["RuningLinkNum"].InnerText);
                DataNum = Convert.ToInt32(xmlNode["DataNum"].InnerText);
                EmailNum = Convert.ToInt32(xmlNode["EmailNum"].InnerText);
                ExitIsShow = Convert.ToBoolean(xmlNode["ExitIsShow"].InnerText);
                m_strFirstUse = Convert.ToString(xmlNode["FirstUse"].InnerText);
                GetEmail = Convert.ToBoolean(xmlNode["GetEmail"].InnerText);
                ExitSelected = Convert.ToInt32(xmlNode["ExitSelected"].InnerText);
                isAddRepeatUser = Convert.ToInt32(xmlNode["isAddRepeatUser"].InnerText);
                SearchTaskModel = Convert.ToInt32(xmlNode["SearchTaskModel"].InnerText);//设置是否加载历史任务
                // The element is added and the file saved before it is read, so the read that
                // follows cannot hit a null node and the next load finds it.
                if (xmlNode["info"] == null)
                {
                    parentNode = xmldoc.CreateElement("info");
                    parentNode.InnerText = "";
                    xmlNode.AppendChild(parentNode);
                    xmldoc.Save(configPath);
                }
                LyFlag = Convert.ToString(xmlNode["info"].InnerText);//用于标识软件逻辑账号
                // A missing export path defaults to the startup directory and is persisted the
                // same way.
                if (xmlNode["ExportPath"] == null)
                {
                    newNode = xmldoc.CreateElement("ExportPath");
                    newNode.InnerText = Application.StartupPath;
                    xmlNode.AppendChild(newNode);
                    xmldoc.Save(configPath);
                }
                ExportPath = Convert.ToString(xmlNode["ExportPath"].InnerText);

                // m_chkScreeningCount ends as the number of the eight screening flags that are
                // true, e.g. LinkMan, Phone and Email true gives 3. A missing Screening node or
                // child throws into the catch below.
                XmlNode screeningNode = xmlNode["Screening"];
                chkLinkMan = Convert.ToBoolean(screeningNode["LinkMan"].InnerText);
                if (chkLinkMan)
                {
                    m_chkScreeningCount++;
                }
                chklegalperson = Convert.ToBoolean(screeningNode["legalperson"].InnerText);
                if (chklegalperson)
                {
                    m_chkScreeningCount++;
                }
                chkPhone = Convert.ToBoolean(screeningNode["Phone"].InnerText);
                if (chkPhone)
                {
                    m_chkScreeningCount++;
                }
                chkMobile = Convert.ToBoolean(screeningNode["Mobile"].InnerText);
                if (chkMobile)
                {
                    m_chkScreeningCount++;
                }
                chkFax = Convert.ToBoolean(screeningNode["Fax"].InnerText);
                if (chkFax)
                {
                    m_chkScreeningCount++;
                }
                chkAddress = Convert.ToBoolean(screeningNode["Address"].InnerText);
                if (chkAddress)
                {
                    m_chkScreeningCount++;
                }
                chkEmail = Convert.ToBoolean(screeningNode["Email"].InnerText);
                if (chkEmail)
                {
                    m_chkScreeningCount++;
                }
                chkComSite = Convert.ToBoolean(screeningNode["ComSite"].InnerText);
                if (chkComSite)
                {
                    m_chkScreeningCount++;
                }

                // Replaces the empty Entity_Agent made by the static constructor with the agent
                // data that UserValidator loads.
                vd2 = new UserValidator();
                AgentInfo = vd2.LoadAgentInfoXML();

                // Only this version name reads or creates DuplicateRemovalModel; for others
                // chkisAutoDuplicate keeps its previous value.
                if (ConfigUtil.m_versionName == "evtenexHelpers")
                {
                    XmlNode duplicateNode = xmldoc.SelectSingleNode("Account/DuplicateRemovalModel");
                    if (duplicateNode != null)
                    {
                        chkisAutoDuplicate = Convert.ToBoolean(duplicateNode.InnerText);
                    }
                    else
                    {
                        // Selects the same Account node again and appends the new element with the
                        // default true, saving so later loads take the first branch.
                        xmlNode = xmldoc.SelectSingleNode("Account");
                        XmlElement duplicateElement = xmldoc.CreateElement("DuplicateRemovalModel");
                        duplicateElement.InnerText = "true";
                        xmlNode.AppendChild(duplicateElement);
                        chkisAutoDuplicate = true;
                        xmldoc.Save(configPath);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the message is logged; the box text is the same whatever failed.
                ClassFileLog.WriteLog(ex.Message);
                System.Windows.Forms.MessageBox.Show("配置文件中不可用的字符", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true when the config file loads and Account has a TaskRunTime element; the value
        /// read is discarded. A missing file, Account node or element makes an exception and the
        /// result false.
        /// </summary>
        public static bool LoadTestConfig()
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(GetStartupDirectory() + "\\" + ConfigUtil.m_AppConfigName);
                XmlNode xmlNode = xmldoc["Account"];
                string TaskRunTime = Convert.ToString(xmlNode["TaskRunTime"].InnerText);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        #endregion


        #region 获取文件大小

        /// <summary>
        /// Returns the size in whole megabytes as a string boxed in object, truncating: 1,572,864
        /// bytes gives "1". A file that does not exist makes Length throw, giving "0", but an
        /// invalid path makes the FileInfo constructor throw outside the try, straight to the
        /// caller.
        /// </summary>
        public static object GetFileSize(string FilePath)
        {
            string FileSize = null;
            //创建一个文件对象
            FileInfo info = new FileInfo(FilePath);
            //文件大小
            try
            {
                Int64 Size = info.Length / 1024 / 1024;
                FileSize = Size.ToString();
            }
            catch (Exception)
            {
                FileSize = "0";
            }

            return FileSize;
        }

        #endregion

        #region 垃圾回收

        /// <summary>
        /// Collects, waits for finalizers, then collects again so objects released by those
        /// finalizers are reclaimed in the same call.
        /// </summary>
        public static void GarbageCollect()
        {
            try
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception carrying only the message, so the original type
                // and stack trace do not reach the caller.
                throw new Exception(Convert.ToString(ex.Message));
            }
        }
        #endregion

        #region UserAgent 设置

        /// <summary>
        /// 根据标志取得对应类型的浏览器标志
        /// </summary>
        /// <returns>浏览器标志</returns>
        public static string UserAgent(string Flag)
        {
            string Value = "";
            string Flags = Flag;
            // Each known flag maps to one fixed string. "无", any unknown flag and null, which a
            // string switch sends to default, all give the same Chrome desktop string as "Chrome".
            switch (Flags)
            {
                case "随机":
                    Value = "Mozilla/5.0 (X11; Linux i686) AppleWebKit/534.23 (KHTML, like Gecko) Chrome/11.0.683.0 Safari/534.23";
                    break;
                case "Safari":
                    Value = "Mozilla/5.0 (Windows; U; Windows NT 5.1; zh-CN) AppleWebKit/525.13 (KHTML, like Gecko) Version/3.1 Safari/525.13";
                    break;
                case "Firefox":
                    Value = "Mozilla/5.0 (Windows; U; Windows NT 5.1; zh-CN; rv:1.9.0.18) Gecko/2010021619 Firefox/3.0.18 (.NET CLR 3.5.30729)";
                    break;
                case "Opera":
                    Value = "Opera/9.50 (Windows NT 5.1; U; zh-cn) Presto/2.0.0";
                    break;
                case "MSIE":
                    Value = "Mozilla/5.0 (Windows; U; MSIE 9.0; WIndows NT 9.0; zh-cn)";
                    break;
                case "GSA":
                    Value = "Mozilla/5.0 (Linux;u;Android 4.2.2;zh-cn;) AppleWebKit/534.46 (KHTML,like Gecko) Version/5.1 Mobile Safari/10600.6.3 (compatible; Googlebot/2.1; +http://www.google.com/bot.html)";
                    break;
                case "Chrome":
                    Value = "Chrome 76 / Win10 desktop Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/76.0.3809.132 Safari/537.36";
                    break;
                case "CriOS":
                    Value = "Chrome 70 / iOS 12.2 iPhone Mozilla/5.0 (iPhone; CPU iPhone OS 12_2 like Mac OS X) AppleWebKit/605.1.15 (KHTML, like Gecko) CriOS/70.0.3538.75 Mobile/15E148 Safari/605.1";
                    break;
                case "FxiOS":
                    Value = "Firefox 68 / iOS 12.2 iPhone Mozilla/5.0 (iPhone; CPU iPhone OS 12_2 like Mac OS X) AppleWebKit/605.1.15 (KHTML, like Gecko) FxiOS/9.4 Mobile/16C101 Safari/605.1";
                    break;
                case "无":
                default:
                    Value = "Chrome 76 / Win10 desktop Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/76.0.3809.132 Safari/537.36";
                    break;
            }
            return Value;
        }
        #endregion

        #region 设置系统字体
        /// <summary>
        /// 设置系统字体及字号
        /// </summary>
        public static void SetSys_Font(string fontName, string fontEnName)
        {
            try
            {
                bool isInstall = false;
                bool isInstallEn = false;
                int Count = 0;

                // Searches the installed families case-insensitively for both names. A family
                // counts as usable only if its Regular style is available.
                InstalledFontCollection installedFonts = new InstalledFontCollection();
                FontFamily[] fontFamilies = installedFonts.Families;
                for (int i = 0; i < fontFamilies.Length; i++)
                {
                    FontFamily fontFamily = fontFamilies[i];
                    if (fontFamily.Name.ToLower() == fontName.ToLower())
                    {
                        Count++;
                        isInstall = fontFamily.IsStyleAvailable(FontStyle.Regular);
                    }
                    if (fontFamily.Name.ToLower() == fontEnName.ToLower())
                    {
                        Count++;
                        isInstallEn = fontFamily.IsStyleAvailable(FontStyle.Regular);
                    }
                    // Stops once both names have been matched; if both names are the same, one
                    // family increments Count twice and ends the loop at once.
                    if (Count == 2)
                    {
                        break;
                    }
                }
                installedFonts.Dispose();

                // A font that is missing or lacks a Regular style falls back to "宋体", separately
                // for the Chinese and the English name.
                if (isInstall)
                {
                    SYS_Font = fontName;
                }
                else
                {
                    SYS_Font = "宋体";
                }
                if (isInstallEn)
                {
                    SYS_Font_EN = fontEnName;
                }
                else
                {
                    SYS_Font_EN = "宋体";
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 后台运行

        /// <summary>
        /// Logs and shows the message only when FlashBackValue is 1; the static constructor sets it
        /// to 0, so calls stay silent unless other code changes it.
        /// </summary>
        public static void TestFlashBack(string message)
        {
            bool IsFlashBack = (FlashBackValue == 1); //判断是否显示弹窗
            if (IsFlashBack)
            {
                ClassFileLog.WriteLog(message);
                System.Windows.Forms.MessageBox.Show(message);
            }
        }
        #endregion
    }
}
