/*
 * Represents one row produced by a collection task: numeric identity and status fields plus five
 * free-text notes. Numbers default to 0 and the notes start as empty text, so a new row reads back
 * no nulls. Setters still accept null and any integer.
 */
namespace Customerinfo.SearchEngine
{
    /// <summary>
    /// Entity_DataList:实体类
    /// </summary>
    public class Entity_DataList
    {
        public Entity_DataList()
        { }
        #region Model
        /// <summary>
        /// ID and TaskID are never assigned here, so a row that has not been given them carries 0
        /// for both.
        /// </summary>
        private int _ID;
        private int _TaskID;
        /// <summary>
        /// IsFormat, IsEx and IsUpdate are ints rather than bools, so any integer is kept; nothing
        /// here limits them to 0 and 1.
        /// </summary>
        private int _IsFormat;
        private int _IsEx;
        private int _isUpdate;
        /// <summary>
        /// Unlike the contact and source holders, these notes start as empty text, so callers need
        /// not check them for null unless null was assigned.
        /// </summary>
        private string _Note1 = string.Empty;
        private string _Note2 = string.Empty;
        private string _Note3 = string.Empty;
        private string _Note4 = string.Empty;
        private string _Note5 = string.Empty;
        public int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        public int TaskID
        {
            set { _TaskID = value; }
            get { return _TaskID; }
        }
        public int IsFormat
        {
            set { _IsFormat = value; }
            get { return _IsFormat; }
        }
        public int IsEx
        {
            set { _IsEx = value; }
            get { return _IsEx; }
        }
        public int IsUpdate
        {
            set { _isUpdate = value; }
            get { return _isUpdate; }
        }
        public string Note1
        {
            set { _Note1 = value; }
            get { return _Note1; }
        }
        public string Note2
        {
            set { _Note2 = value; }
            get { return _Note2; }
        }
        public string Note3
        {
            set { _Note3 = value; }
            get { return _Note3; }
        }
        public string Note4
        {
            set { _Note4 = value; }
            get { return _Note4; }
        }
        public string Note5
        {
            set { _Note5 = value; }
            get { return _Note5; }
        }
        #endregion Model

    }
}
