/*
 * Records where a collected entry came from, when it was taken and how much it counts, as plain
 * properties whose text members start as null.
 */
using System;
namespace Customerinfo.SearchEngine
{
	/// <summary>
	/// 信息来源
	/// </summary>
	public class Entity_BasicInfoSource
	{
		#region Model
		private string _from;
		private string _member;
		private string _membertype;
		private string _fromurl;
		/// <summary>
		/// If CollectTime is never set, it holds DateTime.MinValue, which callers should treat as
		/// unknown rather than as a real time.
		/// </summary>
		private DateTime _collecttime;
		/// <summary>
		/// Weight defaults to 0 and is stored as given; nothing here orders or compares records by
		/// it.
		/// </summary>
		private int _weight;
		/// <summary>
		/// 来源网站
		/// </summary>
		public string From
		{
			set{ _from=value;}
			get{return _from;}
		}
		/// <summary>
		/// 采集自会员
		/// </summary>
		public string Member
		{
			set{ _member=value;}
			get{return _member;}
		}
		/// <summary>
		/// 会员类型
		/// </summary>
		public string MemberType
		{
			set{ _membertype=value;}
			get{return _membertype;}
		}
		/// <summary>
		/// 来源页面
		/// </summary>
		public string FromUrl
		{
			set{ _fromurl=value;}
			get{return _fromurl;}
		}
		/// <summary>
		/// 采集时间
		/// </summary>
		public DateTime CollectTime
		{
			set{ _collecttime=value;}
			get{return _collecttime;}
		}
		/// <summary>
		/// 权重
		/// </summary>
		public int Weight
		{
			set{ _weight=value;}
			get{return _weight;}
		}
		#endregion Model

	}
}
