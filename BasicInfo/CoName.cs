namespace BasicInfo
{
    /// <summary>
    /// 公司名称信息
    /// </summary>
    public class CoName
    {
        /// <summary>
        /// 中文名称
        /// </summary>
        public string ChineseName { get; set; }

        /// <summary>
        /// 英文名称
        /// </summary>
        public string EnglishName { get; set; }

        /// <summary>
        /// 企业名称
        /// </summary>
        public string Name { get; set; }
    }
}
