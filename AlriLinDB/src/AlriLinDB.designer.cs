#pragma warning disable 1591

namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Vi_CxhouseSalesource")]
	public partial class Vi_CxhouseSalesource
	{
		
		private string _businessNo;
		
		private string _houseName;
		
		private System.Nullable<double> _saleArea;
		
		private System.Nullable<double> _saleTotal;
		
		private System.Nullable<double> _realArea;
		
		private System.Nullable<double> _realMoney;
		
		private double _adjustArea;
		
		private double _adjustMoney;
		
		private string _customerName;
		
		private string _cardID;
		
		private string _mobileTel;
		
		private string _salePerson;
		
		private string _projectNo;
		
		private string _projectName;
		
		#region 扩展性
		partial void OnCreated();
		partial void OnbusinessNoChanging(string value);
		partial void OnbusinessNoChanged();
		partial void OnhouseNameChanging(string value);
		partial void OnhouseNameChanged();
		partial void OnsaleAreaChanging(System.Nullable<double> value);
		partial void OnsaleAreaChanged();
		partial void OnsaleTotalChanging(System.Nullable<double> value);
		partial void OnsaleTotalChanged();
		partial void OnrealAreaChanging(System.Nullable<double> value);
		partial void OnrealAreaChanged();
		partial void OnrealMoneyChanging(System.Nullable<double> value);
		partial void OnrealMoneyChanged();
		partial void OnadjustAreaChanging(double value);
		partial void OnadjustAreaChanged();
		partial void OnadjustMoneyChanging(double value);
		partial void OnadjustMoneyChanged();
		partial void OncustomerNameChanging(string value);
		partial void OncustomerNameChanged();
		partial void OncardIDChanging(string value);
		partial void OncardIDChanged();
		partial void OnmobileTelChanging(string value);
		partial void OnmobileTelChanged();
		partial void OnsalePersonChanging(string value);
		partial void OnsalePersonChanged();
		partial void OnprojectNoChanging(string value);
		partial void OnprojectNoChanged();
		partial void OnprojectNameChanging(string value);
		partial void OnprojectNameChanged();
		#endregion
		
		public Vi_CxhouseSalesource()
		{
			OnCreated();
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
					this._businessNo = value;
					this.OnbusinessNoChanged();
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
					this._houseName = value;
					this.OnhouseNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleArea", DbType="Float")]
		public System.Nullable<double> saleArea
		{
			get
			{
				return this._saleArea;
			}
			set
			{
				if ((this._saleArea != value))
				{
					this.OnsaleAreaChanging(value);
					this._saleArea = value;
					this.OnsaleAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleTotal", DbType="Float")]
		public System.Nullable<double> saleTotal
		{
			get
			{
				return this._saleTotal;
			}
			set
			{
				if ((this._saleTotal != value))
				{
					this.OnsaleTotalChanging(value);
					this._saleTotal = value;
					this.OnsaleTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_realArea", DbType="Float")]
		public System.Nullable<double> realArea
		{
			get
			{
				return this._realArea;
			}
			set
			{
				if ((this._realArea != value))
				{
					this.OnrealAreaChanging(value);
					this._realArea = value;
					this.OnrealAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_realMoney", DbType="Float")]
		public System.Nullable<double> realMoney
		{
			get
			{
				return this._realMoney;
			}
			set
			{
				if ((this._realMoney != value))
				{
					this.OnrealMoneyChanging(value);
					this._realMoney = value;
					this.OnrealMoneyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adjustArea", DbType="Float NOT NULL")]
		public double adjustArea
		{
			get
			{
				return this._adjustArea;
			}
			set
			{
				if ((this._adjustArea != value))
				{
					this.OnadjustAreaChanging(value);
					this._adjustArea = value;
					this.OnadjustAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adjustMoney", DbType="Float NOT NULL")]
		public double adjustMoney
		{
			get
			{
				return this._adjustMoney;
			}
			set
			{
				if ((this._adjustMoney != value))
				{
					this.OnadjustMoneyChanging(value);
					this._adjustMoney = value;
					this.OnadjustMoneyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerName", DbType="NVarChar(50)")]
		public string customerName
		{
			get
			{
				return this._customerName;
			}
			set
			{
				if ((this._customerName != value))
				{
					this.OncustomerNameChanging(value);
					this._customerName = value;
					this.OncustomerNameChanged();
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
					this._cardID = value;
					this.OncardIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobileTel", DbType="NVarChar(50)")]
		public string mobileTel
		{
			get
			{
				return this._mobileTel;
			}
			set
			{
				if ((this._mobileTel != value))
				{
					this.OnmobileTelChanging(value);
					this._mobileTel = value;
					this.OnmobileTelChanged();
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
					this._salePerson = value;
					this.OnsalePersonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectNo", DbType="NVarChar(50)")]
		public string projectNo
		{
			get
			{
				return this._projectNo;
			}
			set
			{
				if ((this._projectNo != value))
				{
					this.OnprojectNoChanging(value);
					this._projectNo = value;
					this.OnprojectNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", DbType="NVarChar(50)")]
		public string projectName
		{
			get
			{
				return this._projectName;
			}
			set
			{
				if ((this._projectName != value))
				{
					this.OnprojectNameChanging(value);
					this._projectName = value;
					this.OnprojectNameChanged();
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vi_scaleDetail")]
	public partial class vi_scaleDetail
	{
		
		private string _businessNo;
		
		private string _houseNo;
		
		private string _houseName;
		
		private string _salePerson;
		
		private string _customerNo;
		
		private string _customerName;
		
		private string _cardID;
		
		private System.Nullable<double> _totalMoney;
		
		private string _houseState;
		
		private string _projectNo;
		
		private System.Nullable<double> _shouldMoney;
		
		private System.Nullable<double> _alreadyMoney;
		
		private string _empName;
		
		private string _bonusFormula;
		
		private System.Nullable<double> _housePrice;
		
		private System.Nullable<double> _saleArea;
		
		#region 扩展性
		partial void OnCreated();
		partial void OnbusinessNoChanging(string value);
		partial void OnbusinessNoChanged();
		partial void OnhouseNoChanging(string value);
		partial void OnhouseNoChanged();
		partial void OnhouseNameChanging(string value);
		partial void OnhouseNameChanged();
		partial void OnsalePersonChanging(string value);
		partial void OnsalePersonChanged();
		partial void OncustomerNoChanging(string value);
		partial void OncustomerNoChanged();
		partial void OncustomerNameChanging(string value);
		partial void OncustomerNameChanged();
		partial void OncardIDChanging(string value);
		partial void OncardIDChanged();
		partial void OntotalMoneyChanging(System.Nullable<double> value);
		partial void OntotalMoneyChanged();
		partial void OnhouseStateChanging(string value);
		partial void OnhouseStateChanged();
		partial void OnprojectNoChanging(string value);
		partial void OnprojectNoChanged();
		partial void OnshouldMoneyChanging(System.Nullable<double> value);
		partial void OnshouldMoneyChanged();
		partial void OnalreadyMoneyChanging(System.Nullable<double> value);
		partial void OnalreadyMoneyChanged();
		partial void OnempNameChanging(string value);
		partial void OnempNameChanged();
		partial void OnbonusFormulaChanging(string value);
		partial void OnbonusFormulaChanged();
		partial void OnhousePriceChanging(System.Nullable<double> value);
		partial void OnhousePriceChanged();
		partial void OnsaleAreaChanging(System.Nullable<double> value);
		partial void OnsaleAreaChanged();
		#endregion
		
		public vi_scaleDetail()
		{
			OnCreated();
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
					this._businessNo = value;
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
					this._houseNo = value;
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
					this._houseName = value;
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
					this._salePerson = value;
					this.OnsalePersonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerNo", DbType="NVarChar(50)")]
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
					this.OncustomerNoChanging(value);
					this._customerNo = value;
					this.OncustomerNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerName", DbType="NVarChar(50)")]
		public string customerName
		{
			get
			{
				return this._customerName;
			}
			set
			{
				if ((this._customerName != value))
				{
					this.OncustomerNameChanging(value);
					this._customerName = value;
					this.OncustomerNameChanged();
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
					this._cardID = value;
					this.OncardIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalMoney", DbType="Float")]
		public System.Nullable<double> totalMoney
		{
			get
			{
				return this._totalMoney;
			}
			set
			{
				if ((this._totalMoney != value))
				{
					this.OntotalMoneyChanging(value);
					this._totalMoney = value;
					this.OntotalMoneyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_houseState", DbType="NVarChar(50)")]
		public string houseState
		{
			get
			{
				return this._houseState;
			}
			set
			{
				if ((this._houseState != value))
				{
					this.OnhouseStateChanging(value);
					this._houseState = value;
					this.OnhouseStateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectNo", DbType="NVarChar(50)")]
		public string projectNo
		{
			get
			{
				return this._projectNo;
			}
			set
			{
				if ((this._projectNo != value))
				{
					this.OnprojectNoChanging(value);
					this._projectNo = value;
					this.OnprojectNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shouldMoney", DbType="Float")]
		public System.Nullable<double> shouldMoney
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
					this._shouldMoney = value;
					this.OnshouldMoneyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_alreadyMoney", DbType="Float")]
		public System.Nullable<double> alreadyMoney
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
					this._alreadyMoney = value;
					this.OnalreadyMoneyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_empName", DbType="NVarChar(50)")]
		public string empName
		{
			get
			{
				return this._empName;
			}
			set
			{
				if ((this._empName != value))
				{
					this.OnempNameChanging(value);
					this._empName = value;
					this.OnempNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bonusFormula", DbType="NVarChar(500)")]
		public string bonusFormula
		{
			get
			{
				return this._bonusFormula;
			}
			set
			{
				if ((this._bonusFormula != value))
				{
					this.OnbonusFormulaChanging(value);
					this._bonusFormula = value;
					this.OnbonusFormulaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_housePrice", DbType="Float")]
		public System.Nullable<double> housePrice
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
					this._housePrice = value;
					this.OnhousePriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleArea", DbType="Float")]
		public System.Nullable<double> saleArea
		{
			get
			{
				return this._saleArea;
			}
			set
			{
				if ((this._saleArea != value))
				{
					this.OnsaleAreaChanging(value);
					this._saleArea = value;
					this.OnsaleAreaChanged();
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.buildingBase")]
	public partial class buildingBase : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _projectNo;
		
		private string _buildingsNo;
		
		private string _buildingsName;
		
		private string _buildingType;
		
		private string _layerCount;
		
		private string _houseType;
		
		private string _randMode;
		
		private string _JPGUrl;
		
		private System.Nullable<int> _startLayer;
		
		private string _Note;
		
		private string _regPerson;
		
		private System.Nullable<System.DateTime> _regDate;
		
		#region 扩展性
		partial void OnCreated();
		partial void OnrowIDChanging(System.Guid value);
		partial void OnrowIDChanged();
		partial void OnstateChanging(System.Nullable<int> value);
		partial void OnstateChanged();
		partial void OnprojectNoChanging(string value);
		partial void OnprojectNoChanged();
		partial void OnbuildingsNoChanging(string value);
		partial void OnbuildingsNoChanged();
		partial void OnbuildingsNameChanging(string value);
		partial void OnbuildingsNameChanged();
		partial void OnbuildingTypeChanging(string value);
		partial void OnbuildingTypeChanged();
		partial void OnlayerCountChanging(string value);
		partial void OnlayerCountChanged();
		partial void OnhouseTypeChanging(string value);
		partial void OnhouseTypeChanged();
		partial void OnrandModeChanging(string value);
		partial void OnrandModeChanged();
		partial void OnJPGUrlChanging(string value);
		partial void OnJPGUrlChanged();
		partial void OnstartLayerChanging(System.Nullable<int> value);
		partial void OnstartLayerChanged();
		partial void OnNoteChanging(string value);
		partial void OnNoteChanged();
		partial void OnregPersonChanging(string value);
		partial void OnregPersonChanged();
		partial void OnregDateChanging(System.Nullable<System.DateTime> value);
		partial void OnregDateChanged();
		#endregion
		
		public buildingBase()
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
		public System.Nullable<int> state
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string projectNo
		{
			get
			{
				return this._projectNo;
			}
			set
			{
				if ((this._projectNo != value))
				{
					this.OnprojectNoChanging(value);
					this.SendPropertyChanging();
					this._projectNo = value;
					this.SendPropertyChanged("projectNo");
					this.OnprojectNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildingsNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string buildingsNo
		{
			get
			{
				return this._buildingsNo;
			}
			set
			{
				if ((this._buildingsNo != value))
				{
					this.OnbuildingsNoChanging(value);
					this.SendPropertyChanging();
					this._buildingsNo = value;
					this.SendPropertyChanged("buildingsNo");
					this.OnbuildingsNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildingsName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string buildingsName
		{
			get
			{
				return this._buildingsName;
			}
			set
			{
				if ((this._buildingsName != value))
				{
					this.OnbuildingsNameChanging(value);
					this.SendPropertyChanging();
					this._buildingsName = value;
					this.SendPropertyChanged("buildingsName");
					this.OnbuildingsNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildingType", DbType="NVarChar(50)")]
		public string buildingType
		{
			get
			{
				return this._buildingType;
			}
			set
			{
				if ((this._buildingType != value))
				{
					this.OnbuildingTypeChanging(value);
					this.SendPropertyChanging();
					this._buildingType = value;
					this.SendPropertyChanged("buildingType");
					this.OnbuildingTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_layerCount", DbType="NVarChar(50)")]
		public string layerCount
		{
			get
			{
				return this._layerCount;
			}
			set
			{
				if ((this._layerCount != value))
				{
					this.OnlayerCountChanging(value);
					this.SendPropertyChanging();
					this._layerCount = value;
					this.SendPropertyChanged("layerCount");
					this.OnlayerCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_houseType", DbType="NVarChar(50)")]
		public string houseType
		{
			get
			{
				return this._houseType;
			}
			set
			{
				if ((this._houseType != value))
				{
					this.OnhouseTypeChanging(value);
					this.SendPropertyChanging();
					this._houseType = value;
					this.SendPropertyChanged("houseType");
					this.OnhouseTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_randMode", DbType="NVarChar(50)")]
		public string randMode
		{
			get
			{
				return this._randMode;
			}
			set
			{
				if ((this._randMode != value))
				{
					this.OnrandModeChanging(value);
					this.SendPropertyChanging();
					this._randMode = value;
					this.SendPropertyChanged("randMode");
					this.OnrandModeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JPGUrl", DbType="NVarChar(500)")]
		public string JPGUrl
		{
			get
			{
				return this._JPGUrl;
			}
			set
			{
				if ((this._JPGUrl != value))
				{
					this.OnJPGUrlChanging(value);
					this.SendPropertyChanging();
					this._JPGUrl = value;
					this.SendPropertyChanged("JPGUrl");
					this.OnJPGUrlChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_startLayer", DbType="Int")]
		public System.Nullable<int> startLayer
		{
			get
			{
				return this._startLayer;
			}
			set
			{
				if ((this._startLayer != value))
				{
					this.OnstartLayerChanging(value);
					this.SendPropertyChanging();
					this._startLayer = value;
					this.SendPropertyChanged("startLayer");
					this.OnstartLayerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(500)")]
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
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> regDate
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
