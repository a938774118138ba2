/*
 * Holds one scraped shop record as plain text: every value, including counts, rates, money and
 * times, is a string kept in its own private field and returned exactly as it was set. The class
 * adds no methods and no checks of its own. Each field is null until assigned, setting one
 * property never changes another, and no property trims, validates or converts what it is given,
 * so callers must parse and compare these values themselves.
 */
namespace Customerinfo.SearchEngine
{
    /// <summary>
    /// 采集网店信息模板
    /// </summary>
    public class Entity_DataList_Shop : Entity_DataList
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        private string _UserCode;

        /// <summary>
        /// Returns whatever was last stored; it stays null until a caller sets it, and no
        /// uniqueness is enforced.
        /// </summary>
        public string UserCode
        {
            get { return _UserCode; }
            set { _UserCode = value; }
        }
        /// <summary>
        /// 网店类型
        /// </summary>
        private string _ShopTpye;

        /// <summary>
        /// Free text with no fixed set of allowed values, so code that branches on it must match
        /// the exact text stored, including case.
        /// </summary>
        public string ShopTpye
        {
            get { return _ShopTpye; }
            set { _ShopTpye = value; }
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        private string _ComName;

        /// <summary>
        /// Kept apart from ComPanyName; writing either one leaves the other as it was, so the two
        /// can disagree.
        /// </summary>
        public string ComName
        {
            get { return _ComName; }
            set { _ComName = value; }
        }

        private string _BabyCount;

        /// <summary>
        /// Held as text, so string ordering is not numeric: in ordinal order "9" sorts after "10".
        /// Parse it before adding or sorting.
        /// </summary>
        public string BabyCount
        {
            get { return _BabyCount; }
            set { _BabyCount = value; }
        }
        /// <summary>
        /// 省份
        /// </summary>
        private string _Province;

        /// <summary>
        /// Province and City are set separately, and nothing checks that the city lies in the
        /// province.
        /// </summary>
        public string Province
        {
            get { return _Province; }
            set { _Province = value; }
        }
        /// <summary>
        /// 城市
        /// </summary>
        private string _City;

        public string City
        {
            get { return _City; }
            set { _City = value; }
        }

        private string _MainNumber;

        /// <summary>
        /// Stored apart from MainNumberName; nothing keeps the two paired, so updating one does not
        /// clear or change the other.
        /// </summary>
        public string MainNumber
        {
            get { return _MainNumber; }
            set { _MainNumber = value; }
        }

        /// <summary>
        /// 电话
        /// </summary>
        private string _Phone;

        /// <summary>
        /// Kept raw, so the same number written with different spaces or dashes compares unequal;
        /// normalize the text before matching.
        /// </summary>
        public string Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }

        /// <summary>
        /// 手机
        /// </summary>
        private string _Mobile;

        /// <summary>
        /// Like Phone, this is unformatted text, and an empty string stays distinct from null.
        /// </summary>
        public string Mobile
        {
            get { return _Mobile; }
            set { _Mobile = value; }
        }

        /// <summary>
        /// 传真
        /// </summary>
        private string _Fax;

        /// <summary>
        /// Raw text like the other numbers; no format is applied.
        /// </summary>
        public string Fax
        {
            get { return _Fax; }
            set { _Fax = value; }
        }

        /// <summary>
        /// E-mail
        /// </summary>
        private string _Email;

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        /// <summary>
        /// QQ
        /// </summary>
        private string _QQ;

        public string QQ
        {
            get { return _QQ; }
            set { _QQ = value; }
        }

        /// <summary>
        /// Skype
        /// </summary>
        private string _Skype;

        public string Skype
        {
            get { return _Skype; }
            set { _Skype = value; }
        }

        /// <summary>
        /// 邮编
        /// </summary>
        private string _Post;

        public string Post
        {
            get { return _Post; }
            set { _Post = value; }
        }

        /// <summary>
        /// 主营产品
        /// </summary>
        private string _MainProportion;

        /// <summary>
        /// Independent of ShopMainProduce; the two are never synchronized.
        /// </summary>
        public string MainProportion
        {
            get { return _MainProportion; }
            set { _MainProportion = value; }
        }

        /// <summary>
        /// 主营行业
        /// </summary>
        private string _MainHY;

        /// <summary>
        /// Independent of ShopMainHY; each keeps its own value.
        /// </summary>
        public string MainHY
        {
            get { return _MainHY; }
            set { _MainHY = value; }
        }
        /// <summary>
        /// 卖家信用等级
        /// </summary>
        private string _SellerCredit;

        public string SellerCredit
        {
            get { return _SellerCredit; }
            set { _SellerCredit = value; }
        }

        /// <summary>
        /// 好评率
        /// </summary>
        private string _PraiseRate;

        /// <summary>
        /// Text, not a number: ordinally "99.5" sorts above "100" because '9' is greater than '1',
        /// so parse it before ranking.
        /// </summary>
        public string PraiseRate
        {
            get { return _PraiseRate; }
            set { _PraiseRate = value; }
        }

        /// <summary>
        /// 保证金额
        /// </summary>
        private string _AmountGraranteed;

        /// <summary>
        /// The amount is text with no currency or culture attached, so parsing it needs a culture
        /// chosen explicitly.
        /// </summary>
        public string AmountGraranteed
        {
            get { return _AmountGraranteed; }
            set { _AmountGraranteed = value; }
        }

        /// <summary>
        /// 搜索站点
        /// </summary>
        private string _SearchSite;

        public string SearchSite
        {
            get { return _SearchSite; }
            set { _SearchSite = value; }
        }

        /// <summary>
        /// 搜索时间
        /// </summary>
        private string _SearchDate;

        /// <summary>
        /// A string rather than a DateTime, so no format is enforced, and sorting by it follows
        /// character order, not time order.
        /// </summary>
        public string SearchDate
        {
            get { return _SearchDate; }
            set { _SearchDate = value; }
        }
        /// <summary>
        /// 认证
        /// </summary>
        private string _Certification;

        public string Certification
        {
            get { return _Certification; }
            set { _Certification = value; }
        }

        /// <summary>
        /// 店铺注册时间
        /// </summary>
        private string _ShopRegisteredDate;

        /// <summary>
        /// A string like SearchDate, so parse it before comparing or doing date arithmetic.
        /// </summary>
        public string ShopRegisteredDate
        {
            get { return _ShopRegisteredDate; }
            set { _ShopRegisteredDate = value; }
        }

        /// <summary>
        /// 最后登录时间
        /// </summary>
        private string _LastLoginTime;

        /// <summary>
        /// A string, parsed nowhere in this class; an unparsable value is stored without error.
        /// </summary>
        public string LastLoginTime
        {
            get { return _LastLoginTime; }
            set { _LastLoginTime = value; }
        }

        /// <summary>
        /// 地址
        /// </summary>
        private string _Address;

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        private string _MainNumberName;

        public string MainNumberName
        {
            get { return _MainNumberName; }
            set { _MainNumberName = value; }
        }

        /// <summary>
        /// 其他联系方式
        /// </summary>
        private string _OtherContact;

        /// <summary>
        /// Catch-all text; its content has no set structure, so it cannot be split reliably without
        /// knowing how it was filled.
        /// </summary>
        public string OtherContact
        {
            get { return _OtherContact; }
            set { _OtherContact = value; }
        }

        /// <summary>
        /// 商铺网址
        /// </summary>
        private string _ShopSite;

        public string ShopSite
        {
            get { return _ShopSite; }
            set { _ShopSite = value; }
        }

        /// <summary>
        /// 网店基本信息
        /// </summary>
        private string _ShopInfo;

        public string ShopInfo
        {
            get { return _ShopInfo; }
            set { _ShopInfo = value; }
        }

        private string _ShopMainProduce;

        public string ShopMainProduce
        {
            get { return _ShopMainProduce; }
            set { _ShopMainProduce = value; }
        }

        private string _ShopMainHY;

        public string ShopMainHY
        {
            get { return _ShopMainHY; }
            set { _ShopMainHY = value; }
        }

        /// <summary>
        /// 页面类型
        /// </summary>
        private string _PageType;

        public string PageType
        {
            get { return _PageType; }
            set { _PageType = value; }
        }

        /// <summary>
        /// 买家信用
        /// </summary>

        private string _BuyerCredit;

        /// <summary>
        /// Separate from SellerCredit; the two values are unrelated here and are set independently.
        /// </summary>
        public string BuyerCredit
        {
            get { return _BuyerCredit; }
            set { _BuyerCredit = value; }
        }

        /// <summary>
        /// 保证范围
        /// </summary>
        private string _Commitment;

        public string Commitment
        {
            get { return _Commitment; }
            set { _Commitment = value; }
        }

        /// <summary>
        /// 动态评分
        /// </summary>
        private string _DynamicScoring;

        /// <summary>
        /// Stored as one text value, apart from DeliveryGrade and ServiceGrade; setting it fills
        /// neither of them.
        /// </summary>
        public string DynamicScoring
        {
            get { return _DynamicScoring; }
            set { _DynamicScoring = value; }
        }
        /// <summary>
        /// 企业名称
        /// </summary>
        private string _ComPanyName;

        public string ComPanyName
        {
            get { return _ComPanyName; }
            set { _ComPanyName = value; }
        }
        /// <summary>
        /// 信誉
        /// </summary>
        private string _Popularity;

        public string Popularity
        {
            get { return _Popularity; }
            set { _Popularity = value; }
        }

        private string _LinkMan;

        /// <summary>
        /// Plain text, null until set; no link to Phone or Mobile is kept.
        /// </summary>
        public string LinkMan
        {
            get { return _LinkMan; }
            set { _LinkMan = value; }
        } /// <summary>
        /// 国家
        /// </summary>
        private string _Country;

        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }
        /// <summary>
        /// 网店URL
        /// </summary>
        private string _SearchUrl;

        /// <summary>
        /// Separate from ShopSite; the two may hold different addresses, and neither is checked for
        /// being a well-formed URL.
        /// </summary>
        public string SearchUrl
        {
            get { return _SearchUrl; }
            set { _SearchUrl = value; }
        }


        private string _CertificationFormat;

        /// <summary>
        /// Kept apart from Certification; nothing derives one from the other.
        /// </summary>
        public string CertificationFormat
        {
            get { return _CertificationFormat; }
            set { _CertificationFormat = value; }
        }

        private string _MonthSales;

        /// <summary>
        /// A count held as text, so an empty string and null mean different stored states and must
        /// both be handled when parsing.
        /// </summary>
        public string MonthSales
        {
            get { return _MonthSales; }
            set { _MonthSales = value; }
        }

        private string _EvaluationCount;

        /// <summary>
        /// Text like MonthSales; it must be parsed before summing or sorting.
        /// </summary>
        public string EvaluationCount
        {
            get { return _EvaluationCount; }
            set { _EvaluationCount = value; }
        }

        private string _DeliveryGrade;

        /// <summary>
        /// A grade held as text with no range check, so any string is accepted.
        /// </summary>
        public string DeliveryGrade
        {
            get { return _DeliveryGrade; }
            set { _DeliveryGrade = value; }
        }

        private string _ServiceGrade;

        /// <summary>
        /// Same handling as DeliveryGrade: free text with no range enforced.
        /// </summary>
        public string ServiceGrade
        {
            get { return _ServiceGrade; }
            set { _ServiceGrade = value; }
        }


        private string _WangWang;

        /// <summary>
        /// Stored unchecked, like QQ and Skype; an empty value is kept as given.
        /// </summary>
        public string WangWang
        {
            get { return _WangWang; }
            set { _WangWang = value; }
        }

        private string _DongDong;

        /// <summary>
        /// Unchecked text like WangWang; it stays null until set.
        /// </summary>
        public string DongDong
        {
            get { return _DongDong; }
            set { _DongDong = value; }
        }
    }
}
