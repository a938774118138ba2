/*
 * Describes one top-level search task as plain mutable state: counters for how many records are
 * wanted and fetched, three integer flags, and current and total page numbers, with no logic tying
 * them together. Callers set fields one by one through the properties, and the constructor only
 * provides a zeroed starting state.
 */
namespace Customerinfo.SearchEngine
{
    /// <summary>
    /// 查询数据实体类
    /// </summary>
    public class Entity_MainTask
    {
        /// <summary>
        /// Every field is a plain backing store, and the properties below read and write it with no
        /// validation, so any int or string passes through unchanged, including negatives or null.
        /// </summary>
        private int _ID;
        private string _RootName;
        private int _SearchCount;
        private int _FinishCount;
        private string _ItemContext;
        private string _SoUrl;
        private string _CodeName;
        /// <summary>
        /// IsFinish, IsGet and HaveChild are ints rather than bools, so nothing limits them to 0
        /// and 1, and code reading them has to decide how to treat other values.
        /// </summary>
        private int _IsFinish;
        private int _WebSiteID;
        private int _IsGet;
        private int _HaveChild;
        private int _Page;
        private int _CountPages;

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
        public string RootName
        {
            get
            {
                return _RootName;
            }
            set
            {
                _RootName = value;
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
            // Nothing compares FinishCount with SearchCount, so it may exceed it or go negative;
            // for example, SearchCount 100 and FinishCount 120 are both stored as given.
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
                return _SoUrl;
            }
            set
            {
                _SoUrl = value;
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
        public int WebSiteID
        {
            get
            {
                return _WebSiteID;
            }
            set
            {
                _WebSiteID = value;
            }

        }
        /// <summary>
        /// 是否已抓
        /// </summary>
        public int IsGet
        {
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
        /// 有没有子任务
        /// </summary>
        public int HaveChild
        {
            get
            {
                return _HaveChild;
            }
            set
            {
                _HaveChild = value;
            }

        }
        /// <summary>
        /// 当前页数
        /// </summary>
        public int Page
        {
            // Page and CountPages both start at 0 and are independent of each other; a task with
            // CountPages 5 can be given Page 9 without complaint.
            get
            {
                return _Page;
            }
            set
            {
                _Page = value;
            }

        }
        /// <summary>
        /// 总页数
        /// </summary>
        public int CountPages
        {
            get
            {
                return _CountPages;
            }
            set
            {
                _CountPages = value;
            }

        }
        public Entity_MainTask()
        {
            _ID = 0;
            // Without these string.Empty assignments the four string fields would start as null;
            // with them, a fresh task's RootName, ItemContext, SoUrl and CodeName read as empty
            // strings.
            _RootName = string.Empty;
            _SearchCount = 0;
            _FinishCount = 0;
            _ItemContext = string.Empty;
            _SoUrl = string.Empty;
            _CodeName = string.Empty;
            _IsFinish = 0;
            _WebSiteID = 0;
            _IsGet = 0;
            _HaveChild = 0;
            _Page = 0;
            _CountPages = 0;
        }
    }
}
