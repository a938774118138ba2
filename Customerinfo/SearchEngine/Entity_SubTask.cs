/*
 * Describes one sub-task of a search as mutable state: its own record counters and page and detail
 * limits, the root task it belongs to, request data such as cookie and post parameters, a
 * configuration name, and a second group of string fields for lifecycle text and five spare notes.
 * No member validates or derives anything, so values pass straight through the properties. The
 * constructor zeroes the ints and sets the strings it assigns to empty.
 */
namespace Customerinfo.SearchEngine
{
    /// <summary>
    /// 抓取的实体类
    /// </summary>
    public class Entity_SubTask
    {
        #region:自建任务属性
        /// <summary>
        /// The layout matches the top-level task's fields, so counters and flags here carry the
        /// same unchecked int values: negatives, flag values above 1, and FinishCount above
        /// SearchCount are all stored as given.
        /// </summary>
        private int _ID;
        private string _TaskName;
        private int _SearchCount;
        private int _FinishCount;
        private string _ItemContext;
        private string _SoUrl;
        private int _PageNum;
        private int _InfoNum;
        /// <summary>
        /// RootID is a bare int, and nothing here checks that a top-level task with that ID exists,
        /// so a sub-task with RootID 0 looks the same as one that was never assigned.
        /// </summary>
        private int _RootID;
        private string _XMLName;
        private string _CodeName;
        private int _IsFinish;
        /// <summary>
        /// _WebsiteName is an int, typed like WebSiteID on the top-level task, and it carries no
        /// text.
        /// </summary>
        private int _WebsiteName;
        /// <summary>
        /// _Cookie is the one field the constructor does not assign, so Cookie returns null on a
        /// fresh instance while every other string property returns an empty string.
        /// </summary>
        private string _Cookie;
        private int _IsGet;
        /// <summary>
        /// _PostPara holds post parameters as a single string, and no parsing or encoding happens
        /// here, so whatever format the caller stores is returned verbatim.
        /// </summary>
        private string _PostPara;

        /// <summary>
        /// 任务编号
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// 任务名称
        /// </summary>
        public string TaskName
        {
            get
            {
                return _TaskName;
            }
            set
            {
                _TaskName = value;
            }

        }
        /// <summary>
        /// 抓取条数
        /// </summary>
        public int SearchCount
        {
            get
            {
                return _SearchCount;
            }
            set
            {
                _SearchCount = value;
            }

        }
        /// <summary>
        /// 已抓取数
        /// </summary>
        public int FinishCount
        {
            get
            {
                return _FinishCount;
            }
            set
            {
                _FinishCount = value;
            }

        }
        /// <summary>
        /// 任务组内容
        /// </summary>
        public string ItemContext
        {
            get
            {
                return _ItemContext;
            }
            set
            {
                _ItemContext = value;
            }

        }
        /// <summary>
        /// 搜索路径
        /// </summary>
        public string SoUrl
        {
            get
            {
                // SoUrl is stored as given; nothing here checks that it is a well-formed URL or
                // builds it from PageNum.
                return _SoUrl;
            }
            set
            {
                _SoUrl = value;
            }

        }
        /// <summary>
        /// 一级任务抓取的页码数
        /// </summary>
        public int PageNum
        {
            // PageNum and InfoNum start at 0 and have no upper bound; with PageNum 3 and InfoNum
            // 50 both are kept as given, and nothing relates them to SearchCount.
            get
            {
                return _PageNum;
            }
            set
            {
                _PageNum = value;
            }

        }
        /// <summary>
        /// 一级任务抓取详细信息条数
        /// </summary>
        public int InfoNum
        {
            get
            {
                return _InfoNum;
            }
            set
            {
                _InfoNum = value;
            }

        }
        /// <summary>
        /// 所属根任务编号
        /// </summary>
        public int RootID
        {
            get
            {
                return _RootID;
            }
            set
            {
                _RootID = value;
            }

        }
        /// <summary>
        /// 配置文件
        /// </summary>
        public string XMLName
        {
            get
            {
                return _XMLName;
            }
            set
            {
                _XMLName = value;
            }

        }
        /// <summary>
        /// 搜索类型名称
        /// </summary>
        public string CodeName
        {
            get
            {
                return _CodeName;
            }
            set
            {
                _CodeName = value;
            }

        }
        /// <summary>
        /// 是否抓取完成
        /// </summary>
        public int IsFinish
        {
            get
            {
                return _IsFinish;
            }
            set
            {
                _IsFinish = value;
            }

        }
        /// <summary>
        /// 网站编号
        /// </summary>
        public int WebsiteName
        {
            get
            {
                return _WebsiteName;
            }
            set
            {
                _WebsiteName = value;
            }

        }
        /// <summary>
        /// cookie
        /// </summary>
        public string Cookie
        {
            get
            {
                return _Cookie;
            }
            set
            {
                _Cookie = value;
            }

        }
        /// <summary>
        /// 是否抓取过。0没有，1有
        /// </summary>
        public int IsGet
        {
            // Only the doc comment limits IsGet to 0 or 1; the setter accepts any int, such as 2
            // or -1.
            get
            {
                return _IsGet;
            }
            set
            {
                _IsGet = value;
            }

        }
        /// <summary>
        /// Post参数
        /// </summary>
        public string PostPara
        {
            get
            {
                return _PostPara;
            }
            set
            {
                _PostPara = value;
            }

        }
        /// <summary>
        /// 本页访问失败次数 (the crawl's per-page failed visits; not stored)
        /// </summary>
        public int VisitFailuresCount { get; set; }
        #endregion
        #region:自建任务属性字段
        /// <summary>
        /// This second group is entirely strings, including the two times, so no date parsing or
        /// comparison happens in this type, and a LossTime earlier than CreateDateTime is stored
        /// without complaint.
        /// </summary>
        private string _LossTime;
        private string _CreateDateTime;
        private string _TaskStatus;
        /// <summary>
        /// The five note fields are interchangeable string slots with no behaviour attached, and
        /// each starts empty.
        /// </summary>
        private string _note1;
        private string _note2;
        private string _note3;
        private string _note4;
        private string _note5;
        /// <summary>
        /// 失效时间
        /// </summary>
        public string LossTime
        {
            get
            {
                return _LossTime;
            }
            set
            {
                _LossTime = value;
            }

        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateDateTime
        {
            get
            {
                return _CreateDateTime;
            }
            set
            {
                _CreateDateTime = value;
            }

        }
        /// <summary>
        /// 任务状态
        /// </summary>
        public string TaskStatus
        {
            get
            {
                return _TaskStatus;
            }
            set
            {
                _TaskStatus = value;
            }

        }
        /// <summary>
        /// 备用字段
        /// </summary>
        public string note1
        {
            get
            {
                return _note1;
            }
            set
            {
                _note1 = value;
            }

        }
        /// <summary>
        /// 备用字段
        /// </summary>
        public string note2
        {
            get
            {
                return _note2;
            }
            set
            {
                _note2 = value;
            }

        }
        /// <summary>
        /// 备用字段
        /// </summary>
        public string note3
        {
            get
            {
                return _note3;
            }
            set
            {
                _note3 = value;
            }

        }
        /// <summary>
        /// 备用字段
        /// </summary>
        public string note4
        {
            get
            {
                return _note4;
            }
            set
            {
                _note4 = value;
            }

        }
        /// <summary>
        /// 备用字段
        /// </summary>
        public string note5
        {
            get
            {
                return _note5;
            }
            set
            {
                _note5 = value;
            }

        }
        #endregion
        /// <summary>
        /// Builds an unstarted sub-task with all counts, IDs and flags at 0, so IsGet and IsFinish
        /// read as 0 until a caller sets them.
        /// </summary>
        public Entity_SubTask()
        {
            _ID = 0;
            _TaskName = string.Empty;
            _SearchCount = 0;
            _FinishCount = 0;
            _ItemContext = string.Empty;
            _SoUrl = string.Empty;
            _PageNum = 0;
            _InfoNum = 0;
            _RootID = 0;
            _XMLName = string.Empty;
            _CodeName = string.Empty;
            _IsFinish = 0;
            _WebsiteName = 0;
            _IsGet = 0;
            _PostPara = string.Empty;
            // Setting the lifecycle and note strings to empty rather than leaving their null
            // defaults means callers that concatenate or compare them see "" instead of null.
            _LossTime = string.Empty;
            _CreateDateTime = string.Empty;
            _TaskStatus = string.Empty;
            _note1 = string.Empty;
            _note2 = string.Empty;
            _note3 = string.Empty;
            _note4 = string.Empty;
            _note5 = string.Empty;
        }
    }
}
