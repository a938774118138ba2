/*
 * Holds one collected shop record as a mutable bag of values: each private field is exposed
 * unchanged through a get/set property, with no validation, conversion or change notification, so
 * whatever a caller writes is exactly what later readers get. Nothing is initialised, so until
 * set, text and list members are null, counts and scores are 0, and dates are DateTime.MinValue,
 * and readers must handle those defaults. No call order is required and there is no locking, so a
 * record shared across threads needs outside coordination.
 */
using System;
using System.Collections.Generic;

namespace BasicInfo
{
    public class MallBasicInfo
    {
        private string shopName;
        private int itemUpshelf;
        private int monthSales;
        private string certification;
        /// <summary>
        /// Dates are stored with whatever DateTimeKind the caller supplied and are never converted,
        /// so comparing them with collectTime or timeStamp assumes every writer used the same time
        /// convention.
        /// </summary>
        private DateTime registrationTime;
        private DateTime lastLoginTime;
        private string address;
        private string linkMan;
        private string phone;
        private string mobile;
        private string fax;
        private string post;
        private string email;
        private string qqNumber;
        private string skype;
        /// <summary>
        /// Three list fields hold references rather than copies, so the record and whoever built
        /// the list share one instance.
        /// </summary>
        private List<string> wangwangIds;
        private List<string> productCategories;
        private string shopSite;
        private string shopInfo;
        private string mainIndustry;
        private string mainProducts;
        private string fitmentVersion;
        private string sellerCredit;
        private string buyerCredit;
        /// <summary>
        /// Scores and rates are plain doubles with no range check; the code fixes no scale, and NaN
        /// or negative values are kept as given.
        /// </summary>
        private double praiseRate;
        private double mainProportion;
        private List<string> commitments;
        private double amountGuaranteed;
        private List<string> certificationFormat;
        private double descriptionGrade;
        private double deliveryGrade;
        private double serviceGrade;
        private string companyName;
        private string collect;
        private string fromSource;
        private string type;
        private string fromUrl;
        private DateTime collectTime;
        private string blackList;
        private int zhuoHiIndex;
        private DateTime timeStamp;
        private string homePage;
        private string memberId;

        public string ShopName
        {
            get { return shopName; }
            set { shopName = value; }
        }

        /// <summary>
        /// Counts are unchecked ints, so negative values are accepted, and an unset count reads as
        /// 0, which looks the same as a real zero.
        /// </summary>
        public int ItemUpshelf
        {
            get { return itemUpshelf; }
            set { itemUpshelf = value; }
        }

        public int MonthSales
        {
            get { return monthSales; }
            set { monthSales = value; }
        }

        public string Certification
        {
            get { return certification; }
            set { certification = value; }
        }

        /// <summary>
        /// An unset RegistrationTime reads as DateTime.MinValue, so subtracting it from the current
        /// date to get a shop age yields a span of roughly two thousand years instead of failing;
        /// check for MinValue first.
        /// </summary>
        public DateTime RegistrationTime
        {
            get { return registrationTime; }
            set { registrationTime = value; }
        }

        public DateTime LastLoginTime
        {
            get { return lastLoginTime; }
            set { lastLoginTime = value; }
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public string LinkMan
        {
            get { return linkMan; }
            set { linkMan = value; }
        }

        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }

        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }

        public string Post
        {
            get { return post; }
            set { post = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public string QqNumber
        {
            get { return qqNumber; }
            set { qqNumber = value; }
        }

        public string Skype
        {
            get { return skype; }
            set { skype = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so Add or Remove on the result changes this
        /// record. The setter replaces the reference and accepts null, so callers must null-check
        /// before enumerating.
        /// </summary>
        public List<string> WangwangIds
        {
            get { return wangwangIds; }
            set { wangwangIds = value; }
        }

        public List<string> ProductCategories
        {
            get { return productCategories; }
            set { productCategories = value; }
        }

        public string ShopSite
        {
            get { return shopSite; }
            set { shopSite = value; }
        }

        public string ShopInfo
        {
            get { return shopInfo; }
            set { shopInfo = value; }
        }

        public string MainIndustry
        {
            get { return mainIndustry; }
            set { mainIndustry = value; }
        }

        public string MainProducts
        {
            get { return mainProducts; }
            set { mainProducts = value; }
        }

        public string FitmentVersion
        {
            get { return fitmentVersion; }
            set { fitmentVersion = value; }
        }

        public string SellerCredit
        {
            get { return sellerCredit; }
            set { sellerCredit = value; }
        }

        public string BuyerCredit
        {
            get { return buyerCredit; }
            set { buyerCredit = value; }
        }

        public double PraiseRate
        {
            get { return praiseRate; }
            set { praiseRate = value; }
        }

        public double MainProportion
        {
            get { return mainProportion; }
            set { mainProportion = value; }
        }

        /// <summary>
        /// Commitmeont is the only way to reach the commitments field. Anything that looks members
        /// up by name sees this spelling, so renaming the property changes what such code finds,
        /// while renaming the field does not.
        /// </summary>
        public List<string> Commitmeont
        {
            get { return commitments; }
            set { commitments = value; }
        }

        /// <summary>
        /// AmountGraranteed reads and writes amountGuaranteed. The public spelling is what
        /// name-based lookups depend on.
        /// </summary>
        public double AmountGraranteed
        {
            get { return amountGuaranteed; }
            set { amountGuaranteed = value; }
        }

        public List<string> CertificationFormat
        {
            get { return certificationFormat; }
            set { certificationFormat = value; }
        }

        public double DescriptionGrade
        {
            get { return descriptionGrade; }
            set { descriptionGrade = value; }
        }

        public double DeliveryGrade
        {
            get { return deliveryGrade; }
            set { deliveryGrade = value; }
        }

        public double ServiceGrade
        {
            get { return serviceGrade; }
            set { serviceGrade = value; }
        }

        /// <summary>
        /// ComPanyName maps to companyName. The casing of the public name matters to case-sensitive
        /// name lookups.
        /// </summary>
        public string ComPanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        public string Collect
        {
            get { return collect; }
            set { collect = value; }
        }

        /// <summary>
        /// From maps to the fromSource field. Only the property name is visible outside the class.
        /// </summary>
        public string From
        {
            get { return fromSource; }
            set { fromSource = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string FromUrl
        {
            get { return fromUrl; }
            set { fromUrl = value; }
        }

        /// <summary>
        /// CollectTime and TimeStamp are independent fields; setting one never updates the other.
        /// </summary>
        public DateTime CollectTime
        {
            get { return collectTime; }
            set { collectTime = value; }
        }

        /// <summary>
        /// BlackLlist maps to blackList and holds free text rather than a bool, so any
        /// interpretation of its content happens in the code that reads it.
        /// </summary>
        public string BlackLlist
        {
            get { return blackList; }
            set { blackList = value; }
        }

        /// <summary>
        /// ZhuoHiIndex is an int that defaults to 0, so an unset value cannot be told apart from a
        /// stored 0.
        /// </summary>
        public int ZhuoHiIndex
        {
            get { return zhuoHiIndex; }
            set { zhuoHiIndex = value; }
        }

        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        public string HomePage
        {
            get { return homePage; }
            set { homePage = value; }
        }
        
        /// <summary>
        /// MemberId is a plain string; this class enforces neither uniqueness nor a non-null value.
        /// </summary>
        public string MemberId
        {
            get { return memberId; }
            set { memberId = value; }
        }
    }
}
