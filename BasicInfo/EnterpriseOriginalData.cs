using System;
using System.Collections.Generic;
using operateHelp;

namespace BasicInfo
{
    /// <summary>
    /// 中国企业原始信息
    /// </summary>
    public class EnterpriseOriginalData
    {
        /// <summary>
        /// 企业名称
        /// </summary>
        public CoName Name { get; set; }
        /// <summary>
        /// 企业介绍
        /// </summary>
        public string Introduction { get; set; }
        /// <summary>
        /// 企业类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 经营模式
        /// </summary>
        public string BusinessModel { get; set; }
        /// <summary>
        /// 主营行业
        /// </summary>
        public string MainIndustry { get; set; }
        /// <summary>
        /// 主要产品
        /// </summary>
        public string MainProducts { get; set; }
        /// <summary>
        /// 从业人数
        /// </summary>
        public Employee Employees { get; set; }
        /// <summary>
        /// 年营业额
        /// </summary>
        public Turnover AnnualTurnover { get; set; }
        /// <summary>
        /// 主要市场
        /// </summary>
        public string LeadingMarket { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public List<string> Phone { get; set; }
        /// <summary>
        /// 联系传真
        /// </summary>
        public List<string> Fax { get; set; }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public List<string> Email { get; set; }
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string PostCode { get; set; }
        /// <summary>
        /// 公司地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 网址
        /// </summary>
        public string WebSite { get; set; }
        /// <summary>
        /// 地区
        /// </summary>
        public string Area { get; set; }
        /// <summary>
        /// 注册资金
        /// </summary>
        public decimal RegisteredCapital { get; set; }
        /// <summary>
        /// 企业住所
        /// </summary>
        public string Domicile { get; set; }
        /// <summary>
        /// 成立时间
        /// </summary>
        public DateTime RegistrationDate { get; set; }
        /// <summary>
        /// 法定代表人
        /// </summary>
        public string LegalPerson { get; set; }
        /// <summary>
        /// 基本简介
        /// </summary>
        public string Profil { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public List<Contact> Contacts { get; set; }
        /// <summary>
        /// 信息来源
        /// </summary>
        public List<Source> Source { get; set; }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// 行业代码
        /// </summary>
        public string IndustryCode { get; set; }
        /// <summary>
        /// 经营范围
        /// </summary>
        public string ServiceScope { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 所在省
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// 所在市
        /// </summary>
        public string City { get; set; }
    }
    /// <summary>
    /// 交易额
    /// </summary>
    public class Turnover
    {
        /// <summary>
        /// 最小值
        /// </summary>
        public decimal Min { get; set; }
        /// <summary>
        /// 最大值
        /// </summary>
        public decimal Max { get; set; }
    }
}
