/*
 * Holds the single customerNo value, mapped as NVarChar(64), that a query returns. Unlike the
 * table entity, it raises no change events, and its setter simply stores any differing value.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace AlriLinDB
{
	public class pro_createCustomerNoResult
	{
		
		private string _customerNo;
		
		public pro_createCustomerNoResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerNo", DbType="NVarChar(64)")]
		public string customerNo
		{
			get
			{
				return this._customerNo;
			}
			set
			{
				if ((this._customerNo != value))
				{
					this._customerNo = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
