// Stand-in for BasicInfo.UpLoadConfigHelp, the vendor's usage-report upload (a vendor server that can't be had here).
// Reporting is off (m_addBehaviorsRest false); a call that is made anyway only writes the event to the local log.
namespace BasicInfo
{
    public static class UpLoadConfigHelp
    {
        public static bool m_addBehaviorsRest = false;

        public static void addBehaviors(string name, string value)
        {
            Customerinfo.operateHelp.ClassFileLog.WriteLog(name + " " + value);
        }
    }
}
