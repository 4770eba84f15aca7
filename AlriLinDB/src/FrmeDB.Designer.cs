namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.scaleDetail")]
	public partial class scaleDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _businessNo;
		
		private string _houseNo;
		
		private string _houseName;
		
		private string _salePerson;
		
		private string _cumtomerNo;
		
		private string _cumtomerName;
		
		private string _cardID;
		
		private System.Nullable<double> _housePrice;
		
		private System.Nullable<double> _shouldMoney;
		
		private System.Nullable<double> _alreadyMoney;
		
		private System.Nullable<int> _loansFlag;
		
		private System.Nullable<double> _rewardScale;
		
		private System.Nullable<double> _rewardMoney;
		
		private System.Nullable<int> _releasFlag;
		
		private System.Nullable<System.DateTime> _regDate;
		
		private string _regPerson;
		
    #region 可扩展性方法定义
    partial void OnCreated();
    partial void OnrowIDChanging(System.Guid value);
    partial void OnrowIDChanged();
    partial void OnstateChanging(System.Nullable<int> value);
    partial void OnstateChanged();
    partial void OnbusinessNoChanging(string value);
    partial void OnbusinessNoChanged();
    partial void OnhouseNoChanging(string value);
    partial void OnhouseNoChanged();
    partial void OnhouseNameChanging(string value);
    partial void OnhouseNameChanged();
    partial void OnsalePersonChanging(string value);
    partial void OnsalePersonChanged();
    partial void OncumtomerNoChanging(string value);
    partial void OncumtomerNoChanged();
    partial void OncumtomerNameChanging(string value);
    partial void OncumtomerNameChanged();
    partial void OncardIDChanging(string value);
    partial void OncardIDChanged();
    partial void OnhousePriceChanging(System.Nullable<double> value);
    partial void OnhousePriceChanged();
    partial void OnshouldMoneyChanging(System.Nullable<double> value);
    partial void OnshouldMoneyChanged();
    partial void OnalreadyMoneyChanging(System.Nullable<double> value);
    partial void OnalreadyMoneyChanged();
    partial void OnloansFlagChanging(System.Nullable<int> value);
    partial void OnloansFlagChanged();
    partial void OnrewardScaleChanging(System.Nullable<double> value);
    partial void OnrewardScaleChanged();
    partial void OnrewardMoneyChanging(System.Nullable<double> value);
    partial void OnrewardMoneyChanged();
    partial void OnreleasFlagChanging(System.Nullable<int> value);
    partial void OnreleasFlagChanged();
    partial void OnregDateChanging(System.Nullable<System.DateTime> value);
    partial void OnregDateChanged();
    partial void OnregPersonChanging(string value);
    partial void OnregPersonChanged();
    #endregion


		public scaleDetail()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				if ((this._rowID != value))
				{
					this.OnrowIDChanging(value);
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
					this.OnrowIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
		public global::System.Nullable<int> state
		{
			get
			{
				return this._state;
			}
			set
			{
				if ((this._state != value))
				{
					this.OnstateChanging(value);
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
					this.OnstateChanged();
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
					this.OnbusinessNoChanging(value);
					this.SendPropertyChanging();
					this._businessNo = value;
					this.SendPropertyChanged("businessNo");
					this.OnbusinessNoChanged();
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
					this.OnhouseNoChanging(value);
					this.SendPropertyChanging();
					this._houseNo = value;
					this.SendPropertyChanged("houseNo");
					this.OnhouseNoChanged();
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
					this.OnhouseNameChanging(value);
					this.SendPropertyChanging();
					this._houseName = value;
					this.SendPropertyChanged("houseName");
					this.OnhouseNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salePerson", DbType="NVarChar(50)")]
		public string salePerson
		{
			get
			{
				return this._salePerson;
			}
			set
			{
				if ((this._salePerson != value))
				{
					this.OnsalePersonChanging(value);
					this.SendPropertyChanging();
					this._salePerson = value;
					this.SendPropertyChanged("salePerson");
					this.OnsalePersonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cumtomerNo", DbType="NVarChar(50)")]
		public string cumtomerNo
		{
			get
			{
				return this._cumtomerNo;
			}
			set
			{
				if ((this._cumtomerNo != value))
				{
					this.OncumtomerNoChanging(value);
					this.SendPropertyChanging();
					this._cumtomerNo = value;
					this.SendPropertyChanged("cumtomerNo");
					this.OncumtomerNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cumtomerName", DbType="NVarChar(50)")]
		public string cumtomerName
		{
			get
			{
				return this._cumtomerName;
			}
			set
			{
				if ((this._cumtomerName != value))
				{
					this.OncumtomerNameChanging(value);
					this.SendPropertyChanging();
					this._cumtomerName = value;
					this.SendPropertyChanged("cumtomerName");
					this.OncumtomerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cardID", DbType="NVarChar(50)")]
		public string cardID
		{
			get
			{
				return this._cardID;
			}
			set
			{
				if ((this._cardID != value))
				{
					this.OncardIDChanging(value);
					this.SendPropertyChanging();
					this._cardID = value;
					this.SendPropertyChanged("cardID");
					this.OncardIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_housePrice", DbType="Float")]
		public global::System.Nullable<double> housePrice
		{
			get
			{
				return this._housePrice;
			}
			set
			{
				if ((this._housePrice != value))
				{
					this.OnhousePriceChanging(value);
					this.SendPropertyChanging();
					this._housePrice = value;
					this.SendPropertyChanged("housePrice");
					this.OnhousePriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shouldMoney", DbType="Float")]
		public global::System.Nullable<double> shouldMoney
		{
			get
			{
				return this._shouldMoney;
			}
			set
			{
				if ((this._shouldMoney != value))
				{
					this.OnshouldMoneyChanging(value);
					this.SendPropertyChanging();
					this._shouldMoney = value;
					this.SendPropertyChanged("shouldMoney");
					this.OnshouldMoneyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_alreadyMoney", DbType="Float")]
		public global::System.Nullable<double> alreadyMoney
		{
			get
			{
				return this._alreadyMoney;
			}
			set
			{
				if ((this._alreadyMoney != value))
				{
					this.OnalreadyMoneyChanging(value);
					this.SendPropertyChanging();
					this._alreadyMoney = value;
					this.SendPropertyChanged("alreadyMoney");
					this.OnalreadyMoneyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_loansFlag", DbType="Int")]
		public global::System.Nullable<int> loansFlag
		{
			get
			{
				return this._loansFlag;
			}
			set
			{
				if ((this._loansFlag != value))
				{
					this.OnloansFlagChanging(value);
					this.SendPropertyChanging();
					this._loansFlag = value;
					this.SendPropertyChanged("loansFlag");
					this.OnloansFlagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rewardScale", DbType="Float")]
		public global::System.Nullable<double> rewardScale
		{
			get
			{
				return this._rewardScale;
			}
			set
			{
				if ((this._rewardScale != value))
				{
					this.OnrewardScaleChanging(value);
					this.SendPropertyChanging();
					this._rewardScale = value;
					this.SendPropertyChanged("rewardScale");
					this.OnrewardScaleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rewardMoney", DbType="Float")]
		public global::System.Nullable<double> rewardMoney
		{
			get
			{
				return this._rewardMoney;
			}
			set
			{
				if ((this._rewardMoney != value))
				{
					this.OnrewardMoneyChanging(value);
					this.SendPropertyChanging();
					this._rewardMoney = value;
					this.SendPropertyChanged("rewardMoney");
					this.OnrewardMoneyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_releasFlag", DbType="Int")]
		public global::System.Nullable<int> releasFlag
		{
			get
			{
				return this._releasFlag;
			}
			set
			{
				if ((this._releasFlag != value))
				{
					this.OnreleasFlagChanging(value);
					this.SendPropertyChanging();
					this._releasFlag = value;
					this.SendPropertyChanged("releasFlag");
					this.OnreleasFlagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regDate", DbType="DateTime")]
		public global::System.Nullable<System.DateTime> regDate
		{
			get
			{
				return this._regDate;
			}
			set
			{
				if ((this._regDate != value))
				{
					this.OnregDateChanging(value);
					this.SendPropertyChanging();
					this._regDate = value;
					this.SendPropertyChanged("regDate");
					this.OnregDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regPerson", DbType="NVarChar(50)")]
		public string regPerson
		{
			get
			{
				return this._regPerson;
			}
			set
			{
				if ((this._regPerson != value))
				{
					this.OnregPersonChanging(value);
					this.SendPropertyChanging();
					this._regPerson = value;
					this.SendPropertyChanged("regPerson");
					this.OnregPersonChanged();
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.houseState")]
	public partial class houseState : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _code;
		
		private string _codename;
		
		private string _Color;
		
		private string _memo;
		
    #region 可扩展性方法定义
    partial void OnCreated();
    partial void OnrowIDChanging(System.Guid value);
    partial void OnrowIDChanged();
    partial void OnstateChanging(System.Nullable<int> value);
    partial void OnstateChanged();
    partial void OncodeChanging(string value);
    partial void OncodeChanged();
    partial void OncodenameChanging(string value);
    partial void OncodenameChanged();
    partial void OnColorChanging(string value);
    partial void OnColorChanged();
    partial void OnmemoChanging(string value);
    partial void OnmemoChanged();
    #endregion


		public houseState()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				if ((this._rowID != value))
				{
					this.OnrowIDChanging(value);
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
					this.OnrowIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
		public global::System.Nullable<int> state
		{
			get
			{
				return this._state;
			}
			set
			{
				if ((this._state != value))
				{
					this.OnstateChanging(value);
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
					this.OnstateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				if ((this._code != value))
				{
					this.OncodeChanging(value);
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
					this.OncodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codename", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string codename
		{
			get
			{
				return this._codename;
			}
			set
			{
				if ((this._codename != value))
				{
					this.OncodenameChanging(value);
					this.SendPropertyChanging();
					this._codename = value;
					this.SendPropertyChanged("codename");
					this.OncodenameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color", DbType="NVarChar(50)")]
		public string Color
		{
			get
			{
				return this._Color;
			}
			set
			{
				if ((this._Color != value))
				{
					this.OnColorChanging(value);
					this.SendPropertyChanging();
					this._Color = value;
					this.SendPropertyChanged("Color");
					this.OnColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", DbType="NVarChar(50)")]
		public string memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				if ((this._memo != value))
				{
					this.OnmemoChanging(value);
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("memo");
					this.OnmemoChanged();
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
