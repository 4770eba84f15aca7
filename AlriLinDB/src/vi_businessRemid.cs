/*
 * Maps rows of the view dbo.vi_businessRemid to objects carrying a businessNo, a businType code, a
 * Note and an optional date, for LINQ to SQL queries. Rows load straight into the private fields
 * named as Storage. With no primary key, the DataContext does not track these objects or write
 * them back.
 */
#pragma warning disable 1591

namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vi_businessRemid")]
	public class vi_businessRemid
	{
		
		private string _Note;
		
		private string _businessNo;
		
		private string _businType;
		
		private System.Nullable<System.DateTime> _dateColumn;

		public vi_businessRemid()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(72)")]
		public string Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				if ((this._Note != value))
				{
					this._Note = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessNo
		{
			get
			{
				return this._businessNo;
			}
			set
			{
				if ((this._businessNo != value))
				{
					this._businessNo = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(4) is a non-Unicode column of at most four characters, and it arrives in C# as
		/// an ordinary string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businType", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string businType
		{
			get
			{
				return this._businType;
			}
			set
			{
				if ((this._businType != value))
				{
					this._businType = value;
				}
			}
		}
		
		/// <summary>
		/// SQL Date has no time part, so a loaded value has a time of midnight. A NULL date stays
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dateColumn", DbType="Date")]
		public System.Nullable<System.DateTime> dateColumn
		{
			get
			{
				return this._dateColumn;
			}
			set
			{
				if ((this._dateColumn != value))
				{
					this._dateColumn = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
