/*
 * Holds one contact person's details as plain properties over private fields with no initializers,
 * so until set every text member is null and Age is 0.
 */
namespace Customerinfo.SearchEngine
{
	/// <summary>
	/// 联系人信息
	/// </summary>
	public class Entity_BasicInfoCantact
	{
		#region Model
		private string _name;
		/// <summary>
		/// Age is an int with no range check; 0 cannot be told apart from an unset age, and
		/// negative values are stored as given.
		/// </summary>
		private int _age;
		private string _position;
		private string _sex;
		private string _phone;
		/// <summary>
		/// Code that refers to this property by name must use the MobliePhone spelling exactly as
		/// it stands.
		/// </summary>
		private string _mobliephone;
		private string _email;
		private string _qq;
		private string _skype;
		/// <summary>
		/// 姓名
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// 年龄
		/// </summary>
		public int Age
		{
			set{ _age=value;}
			get{return _age;}
		}
		/// <summary>
		/// 职位
		/// </summary>
		public string Position
		{
			set{ _position=value;}
			get{return _position;}
		}
		/// <summary>
		/// 性别
		/// </summary>
		public string Sex
		{
			set{ _sex=value;}
			get{return _sex;}
		}
		/// <summary>
		/// 电话
		/// </summary>
		public string Phone
		{
			set{ _phone=value;}
			get{return _phone;}
		}
		/// <summary>
		/// 手机
		/// </summary>
		public string MobliePhone
		{
			set{ _mobliephone=value;}
			get{return _mobliephone;}
		}
		/// <summary>
		/// 电子邮箱
		/// </summary>
		public string Email
		{
			set{ _email=value;}
			get{return _email;}
		}
		/// <summary>
		/// QQ号
		/// </summary>
		public string QQ
		{
			set{ _qq=value;}
			get{return _qq;}
		}
		/// <summary>
		/// skype账号
		/// </summary>
		public string Skype
		{
			set{ _skype=value;}
			get{return _skype;}
		}
		#endregion Model

	}
}
