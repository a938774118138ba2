namespace Customerinfo
{
    /// <summary>
    /// 查询结果页的共用返回值
    /// </summary>
    public static class frmSearchResult
    {
        /// <summary>
        /// 用户取消操作时返回给页面的值
        /// </summary>
        public static string canelMsg = "cancel";
    }
}
