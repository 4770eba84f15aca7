/*
 * Maps rows of the view dbo.vi_houseLoans to objects that hold totleshouldMoney and
 * totleacceptMoney amounts for a businessNo and item, read through LINQ to SQL. Fields are filled
 * directly through their Storage names when rows load. No column is a primary key, so the objects
 * are not tracked and cannot be written back.
 */
#pragma warning disable 1591

namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vi_houseLoans")]
	public class vi_houseLoans
	{
		
		private string _businessNo;
		
		private string _itemNo;
		
		private string _itemsName;
		
		private System.Nullable<double> _totleshouldMoney;
		
		private System.Nullable<double> _totleacceptMoney;

		public vi_houseLoans()
		{
		}
		
		/// <summary>
		/// businessNo is the only NOT NULL column here, so itemNo and itemsName may be null.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemNo", DbType="NVarChar(50)")]
		public string itemNo
		{
			get
			{
				return this._itemNo;
			}
			set
			{
				if ((this._itemNo != value))
				{
					this._itemNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemsName", DbType="NVarChar(50)")]
		public string itemsName
		{
			get
			{
				return this._itemsName;
			}
			set
			{
				if ((this._itemsName != value))
				{
					this._itemsName = value;
				}
			}
		}
		
		/// <summary>
		/// Both amounts are nullable doubles, and lifted subtraction gives null if either side is
		/// null. For example, 5000.0 - null is null, while 5000.0 - 3000.0 is 2000.0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totleshouldMoney", DbType="Float")]
		public System.Nullable<double> totleshouldMoney
		{
			get
			{
				return this._totleshouldMoney;
			}
			set
			{
				if ((this._totleshouldMoney != value))
				{
					this._totleshouldMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totleacceptMoney", DbType="Float")]
		public System.Nullable<double> totleacceptMoney
		{
			get
			{
				return this._totleacceptMoney;
			}
			set
			{
				if ((this._totleacceptMoney != value))
				{
					this._totleacceptMoney = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
