namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 提示文字、SQL 与列名（SearchContor 用到的部分）。原表不在文件中：SQL 与列名按调用处写出（数据库下拉框列出 apiconfig 表，
    /// 其首行的 timespan 为上次同步时间）。
    /// </summary>
    public static class MessageInfo
    {
        public static class SqlString
        {
            /// <summary>数据库下拉框的数据</summary>
            public const string sqlComboType = "select * from apiconfig";
        }

        public static class Column
        {
            /// <summary>数据库下拉框显示的列</summary>
            public const string ColTitle = "Name";
        }

        public static class Alerts
        {
            public const string OperationWrong = "操作出错！";
            public const string retryLater = "请稍后再试！";
        }
    }
}
