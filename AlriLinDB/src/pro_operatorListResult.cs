/*
 * Holds one row of a query result that LINQ to SQL fills through the private fields named by the
 * Column attributes' Storage. This class has no table or key mapping and raises no change events,
 * so a data context does not track edits made to it.
 */
namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	public class pro_operatorListResult
	{
		
		private string _Number;
		
		private string _Name;
		
		private string _yhlb;
		
		/// <summary>
		/// EmpID maps a Decimal(18,0) NOT NULL column, so it is a non-nullable decimal that reads 0
		/// until it is set.
		/// </summary>
		private decimal _EmpID;
		
		public pro_operatorListResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="NVarChar(15)")]
		public string Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				if ((this._Number != value))
				{
					this._Number = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(10)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_yhlb", DbType="VarChar(10)")]
		public string yhlb
		{
			get
			{
				return this._yhlb;
			}
			set
			{
				if ((this._yhlb != value))
				{
					this._yhlb = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmpID", DbType="Decimal(18,0) NOT NULL")]
		public decimal EmpID
		{
			get
			{
				return this._EmpID;
			}
			set
			{
				if ((this._EmpID != value))
				{
					this._EmpID = value;
				}
			}
		}
	}
}
