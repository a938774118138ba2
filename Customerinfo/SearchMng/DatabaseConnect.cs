using System.Data.SQLite;
using System.IO;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 数据库连接检查
    /// </summary>
    public static class DatabaseConnect
    {
        /// <summary>
        /// 数据文件存在且能打开时返回 true
        /// </summary>
        public static bool CheckConnected(string path)
        {
            if (!File.Exists(path))
                return false;
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(PublicData.getConnStr(path)))
                {
                    connection.Open();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
