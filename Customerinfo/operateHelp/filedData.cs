/*
 * Holds one record of field settings (two integer orders, a name, an alias, a width and several
 * string settings), each kept in a private field behind a get/set property with no other logic.
 */
namespace Customerinfo.operateHelp
{
	/// <summary>
	/// Nothing here checks or links the values: each property is read and written on its own, so
	/// what the orders and settings mean is decided by the code that uses this class.
	/// </summary>
	public class filedData
	{
		private int gradeOrder;

		private int exportOrder;

		private string name;

		private string alias;

		private string dgvShow;

		private int width;

		private string showExport;

		private string showRepeat;

		private string showQuery;

		private string showDetailed;

		private string addClient;

		private string sysField;

		/// <summary>
		/// The setter accepts any int, including zero or negative values, and does not compare it
		/// with other instances.
		/// </summary>
		public int ExportOrder
		{
			get
			{
				return this.exportOrder;
			}
			set
			{
				this.exportOrder = value;
			}
		}

		public int GradeOrder
		{
			get
			{
				return this.gradeOrder;
			}
			set
			{
				this.gradeOrder = value;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string Alias
		{
			get
			{
				return this.alias;
			}
			set
			{
				this.alias = value;
			}
		}

		public string DgvShow
		{
			get
			{
				return this.dgvShow;
			}
			set
			{
				this.dgvShow = value;
			}
		}

		/// <summary>
		/// Width is stored as given, with no lower or upper bound.
		/// </summary>
		public int Width
		{
			get
			{
				return this.width;
			}
			set
			{
				this.width = value;
			}
		}

		/// <summary>
		/// The string settings are not turned into bools or otherwise read here; their contents
		/// pass through unchanged.
		/// </summary>
		public string ShowExport
		{
			get
			{
				return this.showExport;
			}
			set
			{
				this.showExport = value;
			}
		}

		public string ShowRepeat
		{
			get
			{
				return this.showRepeat;
			}
			set
			{
				this.showRepeat = value;
			}
		}

		public string ShowQuery
		{
			get
			{
				return this.showQuery;
			}
			set
			{
				this.showQuery = value;
			}
		}

		public string ShowDetailed
		{
			get
			{
				return this.showDetailed;
			}
			set
			{
				this.showDetailed = value;
			}
		}

		public string AddClient
		{
			get
			{
				return this.addClient;
			}
			set
			{
				this.addClient = value;
			}
		}

		public string SysField
		{
			get
			{
				return this.sysField;
			}
			set
			{
				this.sysField = value;
			}
		}

		/// <summary>
		/// After this constructor every string property is null and every int property is 0 until
		/// it is set.
		/// </summary>
		public filedData()
		{
		}
	}
}
