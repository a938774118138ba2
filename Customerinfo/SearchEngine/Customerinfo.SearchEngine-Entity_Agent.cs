/*
 * Holds one reseller profile as a flat set of text properties, each backed by a private field that
 * starts as empty text, so a new instance reads back "" rather than null for every member. Setters
 * store whatever they are given, null included, with no trimming, parsing or validation. No member
 * depends on another.
 */
namespace Customerinfo.SearchEngine
{
	/// <summary>
	/// Entity_Agent:实体类
	/// </summary>
	public class Entity_Agent
	{
		/// <summary>
		/// The constructor does nothing itself; the field initializers have already run, so every
		/// property is empty text when it returns.
		/// </summary>
		public Entity_Agent() { }
		private string _name = string.Empty;
		private string _agentcode = string.Empty;
		/// <summary>
		/// Province and ProvinceName, like City and CityName, are separate fields; nothing here
		/// keeps a value and its name in step, so callers must set both.
		/// </summary>
		private string _province = string.Empty;
		private string _city = string.Empty;
		private string _provincename = string.Empty;
		private string _cityname = string.Empty;
		private string _address = string.Empty;
		private string _tele = string.Empty;
		private string _qq = string.Empty;
		private string _msn = string.Empty;
		private string _skype = string.Empty;
		private string _fax = string.Empty;
		private string _email = string.Empty;
		/// <summary>
		/// The begin date is kept as text, so any format or an empty string is accepted, and it
		/// must be parsed before any date arithmetic.
		/// </summary>
		private string _begindate = string.Empty;
		private string _softaliasname = string.Empty;
		private string _softweb = string.Empty;
		private string _logimgpath = string.Empty;
        private string _agentInfoVer = string.Empty;
		public string Name
		{
			set { _name = value; }
			get { return _name; }
		}
		public string AgentCode
		{
			set { _agentcode = value; }
			get { return _agentcode; }
		}
		public string Province
		{
			set { _province = value; }
			get { return _province; }
		}
		public string City
		{
			set { _city = value; }
			get { return _city; }
		}
		public string ProvinceName
		{
			set { _provincename = value; }
			get { return _provincename; }
		}
		public string CityName
		{
			set { _cityname = value; }
			get { return _cityname; }
		}
		public string Address
		{
			set { _address = value; }
			get { return _address; }
		}
		public string Tele
		{
			set { _tele = value; }
			get { return _tele; }
		}
		public string QQ
		{
			set { _qq = value; }
			get { return _qq; }
		}
		public string MSN
		{
			set { _msn = value; }
			get { return _msn; }
		}
		public string Skype
		{
			set { _skype = value; }
			get { return _skype; }
		}
		/// <summary>
		/// fax, email and beginDate have lower-case names unlike the rest; code that finds
		/// properties by name, such as data binding or reflection, must use this exact casing.
		/// </summary>
		public string fax
		{
			set { _fax = value; }
			get { return _fax; }
		}
		public string email
		{
			set { _email = value; }
			get { return _email; }
		}
		public string beginDate
		{
			set { _begindate = value; }
			get { return _begindate; }
		}
		public string SoftAliasName
		{
			set { _softaliasname = value; }
			get { return _softaliasname; }
		}
		public string SoftWeb
		{
			set { _softweb = value; }
			get { return _softweb; }
		}
		public string LogImgPath
		{
			set { _logimgpath = value; }
			get { return _logimgpath; }
		}
        public string AgentInfoVer
        {
            set { _agentInfoVer = value; }
            get { return _agentInfoVer; }
        }
	}
}
