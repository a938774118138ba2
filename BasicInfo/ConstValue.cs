namespace BasicInfo
{
    /// <summary>
    /// 结果表的公共列名
    /// </summary>
    public class ConstValue
    {
        /// <summary>记录编号列</summary>
        public const string Constconstant_ID = "Id";
        /// <summary>已导出标记列</summary>
        public const string Constconstant_Exchange3 = "Exported";
    }
}
