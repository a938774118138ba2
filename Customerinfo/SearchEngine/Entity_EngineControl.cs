/*
 * Holds per-site crawl settings as a name plus four integer arrays of seven zeroed slots each. The
 * getters hand out the stored arrays themselves, so writing a slot changes this instance.
 */
namespace Customerinfo.SearchEngine
{
    public class Entity_EngineControl
    {
        private string _WebName;
        private int[] _ListRecordNum;
        private int[] _DetalRecordNum;
        private int[] _SearchRecordTotal; 
        private int[] _IntervalTime;
        public string WebName
        {
            get { return _WebName; }
            set { _WebName = value; }
        }
        public int[] ListRecordNum
        {
            get { return _ListRecordNum; }
            set { _ListRecordNum = value; }
        }
        public int[] DetalRecordNum
        {
            get { return _DetalRecordNum; }
            set { _DetalRecordNum = value; }
        }
        public int[] SearchRecordTotal
        {
            get { return _SearchRecordTotal; }
            set { _SearchRecordTotal = value; }
        }
        public int[] IntervalTime
        {
            get { return _IntervalTime; }
            set { _IntervalTime = value; }
        }
        public Entity_EngineControl()
        {

            _WebName = string.Empty;
            // Valid indexes are 0 to 6 until a setter stores an array of another length, or null,
            // which nothing checks.
            _ListRecordNum = new int[7];
            _DetalRecordNum = new int[7];
            _SearchRecordTotal = new int[7];
            _IntervalTime = new int[7];
        }
    }
}
