#pragma warning disable 1591

namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.T_Operator")]
	public class T_Operator : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _ID;
		
		private decimal _EmpID;
		
		private string _Number;
		
		private string _Name;
		
		private System.Nullable<int> _Property;
		
		private string _Password;
		
		private string _Setup;
		
		private string _zzjg;
		
		private string _zgdm;
		
		private string _yhlb;
		
		private string _IP;
		
		private System.Nullable<decimal> _xh;
		
		private System.Nullable<int> _deleteFlag;
		
		private System.Nullable<System.DateTime> _deleteTime;
		
		private string _LocalIP;
		
		private System.Nullable<decimal> _zzjgID;

		public T_Operator()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmpID", AutoSync=AutoSync.OnInsert, DbType="Decimal(18,0) NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._EmpID = value;
					this.SendPropertyChanged("EmpID");
				}
			}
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
					this.SendPropertyChanging();
					this._Number = value;
					this.SendPropertyChanged("Number");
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
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Property", DbType="Int")]
		public System.Nullable<int> Property
		{
			get
			{
				return this._Property;
			}
			set
			{
				if ((this._Property != value))
				{
					this.SendPropertyChanging();
					this._Property = value;
					this.SendPropertyChanged("Property");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(10)")]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Setup", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Setup
		{
			get
			{
				return this._Setup;
			}
			set
			{
				if ((this._Setup != value))
				{
					this.SendPropertyChanging();
					this._Setup = value;
					this.SendPropertyChanged("Setup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zzjg", DbType="VarChar(6)")]
		public string zzjg
		{
			get
			{
				return this._zzjg;
			}
			set
			{
				if ((this._zzjg != value))
				{
					this.SendPropertyChanging();
					this._zzjg = value;
					this.SendPropertyChanged("zzjg");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zgdm", DbType="VarChar(25)")]
		public string zgdm
		{
			get
			{
				return this._zgdm;
			}
			set
			{
				if ((this._zgdm != value))
				{
					this.SendPropertyChanging();
					this._zgdm = value;
					this.SendPropertyChanged("zgdm");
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
					this.SendPropertyChanging();
					this._yhlb = value;
					this.SendPropertyChanged("yhlb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IP", DbType="VarChar(20)")]
		public string IP
		{
			get
			{
				return this._IP;
			}
			set
			{
				if ((this._IP != value))
				{
					this.SendPropertyChanging();
					this._IP = value;
					this.SendPropertyChanged("IP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xh", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> xh
		{
			get
			{
				return this._xh;
			}
			set
			{
				if ((this._xh != value))
				{
					this.SendPropertyChanging();
					this._xh = value;
					this.SendPropertyChanged("xh");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deleteFlag", DbType="Int")]
		public System.Nullable<int> deleteFlag
		{
			get
			{
				return this._deleteFlag;
			}
			set
			{
				if ((this._deleteFlag != value))
				{
					this.SendPropertyChanging();
					this._deleteFlag = value;
					this.SendPropertyChanged("deleteFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deleteTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> deleteTime
		{
			get
			{
				return this._deleteTime;
			}
			set
			{
				if ((this._deleteTime != value))
				{
					this.SendPropertyChanging();
					this._deleteTime = value;
					this.SendPropertyChanged("deleteTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocalIP", DbType="VarChar(20)")]
		public string LocalIP
		{
			get
			{
				return this._LocalIP;
			}
			set
			{
				if ((this._LocalIP != value))
				{
					this.SendPropertyChanging();
					this._LocalIP = value;
					this.SendPropertyChanged("LocalIP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zzjgID", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> zzjgID
		{
			get
			{
				return this._zzjgID;
			}
			set
			{
				if ((this._zzjgID != value))
				{
					this.SendPropertyChanging();
					this._zzjgID = value;
					this.SendPropertyChanged("zzjgID");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
