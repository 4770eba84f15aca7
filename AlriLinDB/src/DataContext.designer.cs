namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vi_houseGathering")]
	public class vi_houseGathering
	{
		
		private System.Nullable<double> _shouleMoney;
		
		private System.Nullable<double> _acceptMoney;
		
		private System.Nullable<decimal> _owed;
		
		private string _businessNo;
		
		private string _houseNo;
		
		private string _houseName;
		
		private string _roomNo;
		
		private string _shouldDate;
		
		public vi_houseGathering()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shouleMoney", DbType="Float")]
		public System.Nullable<double> shouleMoney
		{
			get
			{
				return this._shouleMoney;
			}
			set
			{
				if ((this._shouleMoney != value))
				{
					this._shouleMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptMoney", DbType="Float")]
		public System.Nullable<double> acceptMoney
		{
			get
			{
				return this._acceptMoney;
			}
			set
			{
				if ((this._acceptMoney != value))
				{
					this._acceptMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_owed", DbType="Decimal(19,2)")]
		public System.Nullable<decimal> owed
		{
			get
			{
				return this._owed;
			}
			set
			{
				if ((this._owed != value))
				{
					this._owed = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_houseNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string houseNo
		{
			get
			{
				return this._houseNo;
			}
			set
			{
				if ((this._houseNo != value))
				{
					this._houseNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_houseName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string houseName
		{
			get
			{
				return this._houseName;
			}
			set
			{
				if ((this._houseName != value))
				{
					this._houseName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roomNo", DbType="NVarChar(50)")]
		public string roomNo
		{
			get
			{
				return this._roomNo;
			}
			set
			{
				if ((this._roomNo != value))
				{
					this._roomNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shouldDate", DbType="NVarChar(50)")]
		public string shouldDate
		{
			get
			{
				return this._shouldDate;
			}
			set
			{
				if ((this._shouldDate != value))
				{
					this._shouldDate = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vi_getdate")]
	public class vi_getdate
	{
		
		private string _rq;
		
		public vi_getdate()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rq", DbType="VarChar(30)")]
		public string rq
		{
			get
			{
				return this._rq;
			}
			set
			{
				if ((this._rq != value))
				{
					this._rq = value;
				}
			}
		}
	}
}
