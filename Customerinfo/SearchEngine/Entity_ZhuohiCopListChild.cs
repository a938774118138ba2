/*
 * Describes one company record: profile text, contact lists, registration details, linked contacts
 * and sources. Every member is a public auto-property, and the constructor gives each a non-null
 * default so readers can iterate lists and read strings on a fresh record.
 */
using System;
using System.Collections.Generic;

namespace Customerinfo.SearchEngine
{
    public class Entity_ZhuohiCopListChild
    {
        public Entity_ZhuohiCopListChild()
        {
            Name=string.Empty;                                         //企业名称
            Introduction=string.Empty;                                 //简介
            Type=string.Empty;                                         //企业类型
            BusinessModel=string.Empty; //经营模式
            // Multi-valued fields such as industries, products, phones, faxes and emails are
            // lists, while postcode and address stay single strings.
            MainIndustry=new List<string>();
            MainProducts=new List<string>();
            Employees=string.Empty;                  //人数
            AnnualTurnover=string.Empty;             //年营业额
            LeadingMarket=string.Empty;              //龙头市场
            Phone=new List<string>();              //电话
            Fax=new List<string>();                //传真
            Email=new List<string>();              //电子邮箱
            PostCode=string.Empty;                   //邮编
            Address=string.Empty;                    //公司地址
            WebSite=string.Empty;                    //网址
            // Registered capital is a decimal starting at 0, so an unset amount is
            // indistinguishable from a declared zero.
            RegisteredCapital=0;      //注册资金
            Domicile=string.Empty;                 //所在地
            // Both dates default to DateTime.Now in local time, read separately during
            // construction, so an unfilled date shows the moment the object was built rather than
            // DateTime.MinValue, and the two values may differ by a few ticks.
            RegistrationDate=DateTime.Now;   //公司成立时间
            LegalPerson=string.Empty;                //法人
            Profil=string.Empty;                     //客商档
            Contacts=new List<Entity_BasicInfoCantact>();    //联系人实体
            Source=new List<Entity_BasicInfoSource>();       //资料来源实体
            Form=string.Empty;                       //资料所属采购表
            BlackList=string.Empty;                  //黑名单
            // The index also starts at 0 here; nothing in this class assigns it or checks that it
            // is unique.
            ZhuoHiIndex=0;                 //系统自编号
            TimeStamp=DateTime.Now;          //时间戳
            
        }
        public string Name { get; set; }                  //企业名称
        public string Introduction { get; set; }          //简介
        public string Type { get; set; }                  //企业类型
        public string BusinessModel { get;  set; }//经营模式
        public List<string>  MainIndustry{ get; set; } //主营行业
        public List<string> MainProducts{ get; set; }  //主营产品
        public string Employees { get; set; }     //人数
        public string AnnualTurnover { get; set; }  //年营业额
        public string LeadingMarket { get; set; }  //龙头市场
        /// <summary>
        /// Setters are public, so a caller can replace these lists, including with null, which
        /// undoes the constructor's empty default.
        /// </summary>
        public List<string> Phone { get; set; }  //电话
        public List<string> Fax { get; set; }    //传真
        public List<string> Email { get; set; }   //电子邮箱
        public string PostCode { get; set; }      //邮编
        public string Address { get; set; }       //公司地址
        public string WebSite { get; set; }       //网址
        public decimal RegisteredCapital { get; set; } //注册资金
        public string Domicile { get; set; }      //所在地
        public DateTime RegistrationDate { get; set; }//公司成立时间
        public string LegalPerson { get; set; }   //法人
        public string Profil { get; set; }        //客商档
        public List<Entity_BasicInfoCantact> Contacts { get; set; } //联系人实体
        public List<Entity_BasicInfoSource> Source { get; set; }    //资料来源实体
        public string Form { get; set; }          //资料所属采购表
        public string BlackList { get; set; }     //黑名单
        public int ZhuoHiIndex { get; set; }
        public DateTime TimeStamp { get; set; }   //时间戳 
    }
}
