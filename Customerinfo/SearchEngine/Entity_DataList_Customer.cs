/*
 * Holds one lead as public string auto-properties on top of Entity_DataList, with no logic, checks
 * or shared state between fields, so any field can be set or read in any order. Every value,
 * including counts, money and dates, is kept as raw text, and a field that is never set stays
 * null.
 */
namespace Customerinfo.SearchEngine
{
    /// <summary>
    /// 客户信息
    /// </summary>
    public class Entity_DataList_Customer : Entity_DataList
    {
        /// <summary>
        /// Like every property here, this stores any string, whether empty, null or untrimmed,
        /// exactly as given.
        /// </summary>
        public string UserCode
        {
            get;
            set;
        }
        public string UserType
        {
            get;
            set;
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string ComName
        {
            get;
            set;
        }
        /// <summary>
        /// 负责人
        /// </summary>
        public string LinkMan
        {
            get;
            set;
        }
        /// <summary>
        /// 收集
        /// </summary>
        public string CollName
        {
            get;
            set;
        }
        /// <summary>
        /// 职位
        /// </summary>
        public string Postion
        {
            // The property name keeps this exact spelling, and other code must use the same
            // spelling to reach the value.
            get;
            set;
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone
        {
            // Because this is text and not a number, leading zeros, dashes and plus signs survive.
            // For example, 0571-8888 is kept as written instead of becoming 5718888.
            get;
            set;
        }
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile
        {
            get;
            set;
        }
        /// <summary>
        /// 传真
        /// </summary>
        public string Fax
        {
            get;
            set;
        }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            get;
            set;
        }
        /// <summary>
        /// 邮编
        /// </summary>
        public string Post
        {
            // This stays text so a postcode that starts with zero keeps its full length, for
            // example 010010 rather than 10010.
            get;
            set;
        }
        /// <summary>
        /// 邮件
        /// </summary>
        public string Email
        {
            get;
            set;
        }
        /// <summary>
        /// 网址
        /// </summary>
        public string ComSite
        {
            get;
            set;
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string ComInfo
        {
            get;
            set;
        }
        /// <summary>
        /// 主营产品
        /// </summary>
        public string MainProduce
        {
            get;
            set;
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string MainHY
        {
            get;
            set;
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string ComType
        {
            get;
            set;
        }
        /// <summary>
        /// 经营方式
        /// </summary>
        public string Businessmodel
        {
            get;
            set;
        }
        /// <summary>
        /// 注册资本
        /// </summary>
        public string Registeredcapital
        {
            // No unit or number format is enforced, so 500万 and 5,000,000 can both appear here.
            // Comparing or summing amounts needs parsing first.
            get;
            set;
        }
        /// <summary>
        /// 注册地址
        /// </summary>
        public string Registeredaddress
        {
            get;
            set;
        }
        /// <summary>
        /// 雇员人数
        /// </summary>
        public string Employeesnum
        {
            // A range such as 50-100 fits here because nothing converts the value to an integer.
            get;
            set;
        }
        /// <summary>
        /// 注册时间
        /// </summary>
        public string RegisteredDate
        {
            // This is plain text, so sorting by it compares characters rather than time. The order
            // is chronological only if every value uses one fixed, zero-padded format.
            get;
            set;
        }
        /// <summary>
        /// 法人
        /// </summary>
        public string legalperson
        {
            // The lowercase name is part of the public member name, and callers must match it
            // exactly.
            get;
            set;
        }
        /// <summary>
        /// Certification and Qualification hold free text with no fixed format.
        /// </summary>
        public string Certification
        {
            get;
            set;
        }
        public string Qualification
        {
            get;
            set;
        }

        /// <summary>
        /// This value sits alongside MainHY, and nothing keeps the two consistent, so they can
        /// differ or one can be null.
        /// </summary>
        public string Industry { get; set; }

        /// <summary>
        /// 厂房面积
        /// </summary>

        public string Area { get; set; }

        /// <summary>
        /// Ownership, Area and Turnover are free text, so any units stay inside the string.
        /// </summary>
        public string Ownership { get; set; }

        /// <summary>
        /// 营业额
        /// </summary>

        public string Turnover { get; set; }

        /// <summary>
        /// 主要销售地区
        /// </summary>

        public string MainMarket { get; set; }

        /// <summary>
        /// 查询网站
        /// </summary>

        public string SearchSite { get; set; }

        /// <summary>
        /// 查询网址
        /// </summary>

        public string SearchUrl { get; set; }

        /// <summary>
        /// QQ号码
        /// </summary>

        public string QqNumber { get; set; }

        /// <summary>
        /// Skype号码
        /// </summary>

        public string Skype { get; set; }

        /// <summary>
        /// 收集日期
        /// </summary>

        public string SearchDate { get; set; }

        /// <summary>
        /// 省份
        /// </summary>

        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>

        public string City { get; set; }
    }
}
