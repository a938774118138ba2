namespace Customerinfo.operateHelp
{
    public partial class ConfigUtil
    {
        // SQL templates that BusinessUtil formats with a where clause or task id.
        // No file sets them (their source is lost), so they stay unset and those queries stop here.
        public static string m_queryNotPageStr;
        public static string m_quertCountStrSum;
        public static string m_bakStr;
        public static string m_quertTaskIdCountStr;
        public static string m_quertBakIdCountStr;
        public static string m_queryTaskIdStr;
        public static string m_quertBakIdStr;
    }
}
