// Stand-in for the vendor's usage-statistics upload (UpLoadConfigHelp). The statistics server can't be had here:
// uploading is off (m_addBehaviorsRest false) and the calls send nothing.
namespace BasicInfo
{
    public class UpLoadConfigHelp
    {
        /// <summary>Whether user actions are reported to the statistics server.</summary>
        public static bool m_addBehaviorsRest = false;

        public static void addBehaviors(string name, string value)
        {
        }

        public void UpLoadData(int count, int interval, string period)
        {
        }

        public void ShopUpLoadData(int count, int interval, string period)
        {
        }
    }
}
