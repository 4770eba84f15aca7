/*
 * Maps each row of the dbo.houseDetail table to one object whose properties mirror its columns, so
 * LINQ to SQL can read rows into these objects and write edits back. Every property setter follows
 * the same sequence: compare with the stored field, and only on a real change call the matching
 * partial OnXChanging hook, raise PropertyChanging, store the value, raise PropertyChanged with
 * the property name, then call the OnXChanged hook. The change tracker relies on PropertyChanging
 * arriving before the field is overwritten, because that is when it can still capture the old
 * value. The class keeps no state beyond the column fields and the two event handler lists.
 */
namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.houseDetail")]
	public partial class houseDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument object with an empty property name is reused for every
		/// PropertyChanging event, so raising it allocates nothing; a listener learns only that
		/// this object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing store for the primary key column; as a Guid it can never be null, unlike the
		/// string and Nullable fields below, each of which holds null when its column is NULL.
		/// </summary>
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _projectNo;
		
		private string _buildingsNo;
		
		private string _unitNo;
		
		private string _houseNo;
		
		private string _houseName;
		
		private string _roomCode;
		
		private string _layerNum;
		
		private string _holdsNo;
		
		private string _holdsName;
		
		/// <summary>
		/// Float columns map to Nullable&lt;double&gt;, so a NULL in the database reads back as
		/// null rather than zero, and code that uses these areas and prices must handle a missing
		/// value.
		/// </summary>
		private System.Nullable<double> _buildArea;
		
		private System.Nullable<double> _estBuildArea;
		
		private System.Nullable<double> _estSetArea;
		
		private System.Nullable<double> _estSaleArea;
		
		private System.Nullable<double> _saleArea;
		
		private System.Nullable<double> _setArea;
		
		private System.Nullable<double> _publicArea;
		
		private System.Nullable<double> _balconyArea;
		
		private string _holdTyp;
		
		private string _toward;
		
		private System.Nullable<double> _layerHight;
		
		private System.Nullable<double> _agentPrice;
		
		private System.Nullable<double> _salePrice;
		
		private string _Note;
		
		private string _businessNo;
		
		private string _regPerson;
		
		/// <summary>
		/// Nullable DateTime, where null stands for a NULL column rather than any default time.
		/// </summary>
		private System.Nullable<System.DateTime> _regDate;
		
    #region 可扩展性方法定义
    /// <summary>
    /// Another part of this partial class may give any of these hooks a body to react to creation
    /// or to a column change; a partial method with no body anywhere is dropped together with every
    /// call to it, so unused hooks cost nothing.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each OnXChanging hook receives the incoming value while the field still holds the old one,
    /// so an implementation can validate it and throw to stop the assignment before any event is
    /// raised; the paired OnXChanged hook runs only after the new value is stored and both events
    /// have fired.
    /// </summary>
    partial void OnrowIDChanging(System.Guid value);
    partial void OnrowIDChanged();
    partial void OnstateChanging(System.Nullable<int> value);
    partial void OnstateChanged();
    partial void OnprojectNoChanging(string value);
    partial void OnprojectNoChanged();
    partial void OnbuildingsNoChanging(string value);
    partial void OnbuildingsNoChanged();
    partial void OnunitNoChanging(string value);
    partial void OnunitNoChanged();
    partial void OnhouseNoChanging(string value);
    partial void OnhouseNoChanged();
    partial void OnhouseNameChanging(string value);
    partial void OnhouseNameChanged();
    partial void OnroomCodeChanging(string value);
    partial void OnroomCodeChanged();
    partial void OnlayerNumChanging(string value);
    partial void OnlayerNumChanged();
    partial void OnholdsNoChanging(string value);
    partial void OnholdsNoChanged();
    partial void OnholdsNameChanging(string value);
    partial void OnholdsNameChanged();
    partial void OnbuildAreaChanging(System.Nullable<double> value);
    partial void OnbuildAreaChanged();
    partial void OnestBuildAreaChanging(System.Nullable<double> value);
    partial void OnestBuildAreaChanged();
    partial void OnestSetAreaChanging(System.Nullable<double> value);
    partial void OnestSetAreaChanged();
    partial void OnestSaleAreaChanging(System.Nullable<double> value);
    partial void OnestSaleAreaChanged();
    partial void OnsaleAreaChanging(System.Nullable<double> value);
    partial void OnsaleAreaChanged();
    partial void OnsetAreaChanging(System.Nullable<double> value);
    partial void OnsetAreaChanged();
    partial void OnpublicAreaChanging(System.Nullable<double> value);
    partial void OnpublicAreaChanged();
    partial void OnbalconyAreaChanging(System.Nullable<double> value);
    partial void OnbalconyAreaChanged();
    partial void OnholdTypChanging(string value);
    partial void OnholdTypChanged();
    partial void OntowardChanging(string value);
    partial void OntowardChanged();
    partial void OnlayerHightChanging(System.Nullable<double> value);
    partial void OnlayerHightChanged();
    partial void OnagentPriceChanging(System.Nullable<double> value);
    partial void OnagentPriceChanged();
    partial void OnsalePriceChanging(System.Nullable<double> value);
    partial void OnsalePriceChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnbusinessNoChanging(string value);
    partial void OnbusinessNoChanged();
    partial void OnregPersonChanging(string value);
    partial void OnregPersonChanged();
    partial void OnregDateChanging(System.Nullable<System.DateTime> value);
    partial void OnregDateChanged();
    #endregion
		
		/// <summary>
		/// Sets no field, so every column starts at its type default, with null for strings and
		/// nullable types, and only OnCreated gets a chance to fill in initial values.
		/// </summary>
		public houseDetail()
		{
			OnCreated();
		}
		
		/// <summary>
		/// LINQ to SQL uses this key to locate the row for updates and deletes and to keep a single
		/// object per key within a DataContext; nothing in this class creates a key, so its value
		/// is whatever the caller assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// The inequality check makes assigning the current value a no-op: no hooks run and
				// no events fire, so listeners see nothing for a repeated assignment.
				if ((this._rowID != value))
				{
					this.OnrowIDChanging(value);
					// Must come before the assignment below: LINQ to SQL takes its snapshot of the
					// original values on this event, and raising it after the field is overwritten
					// would lose the old value it compares against when building the UPDATE.
					this.SendPropertyChanging();
					this._rowID = value;
					// The name passed here must equal the property name exactly, since
					// data-binding and other listeners match on it; renaming the property without
					// renaming this string would silently stop their updates.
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
				// The nullable comparison is lifted: null against null counts as equal, and null
				// against any number counts as a change, so setting null on a null field raises
				// nothing.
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
		
		/// <summary>
		/// VarChar(50) is a non-Unicode column, unlike most text columns here; the setter checks
		/// neither length nor characters, so a longer value or characters outside the database code
		/// page only fail or get lost when the row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectNo", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildingsNo", DbType="VarChar(50)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitNo", DbType="VarChar(50)")]
		public string unitNo
		{
			get
			{
				return this._unitNo;
			}
			set
			{
				if ((this._unitNo != value))
				{
					this.OnunitNoChanging(value);
					this.SendPropertyChanging();
					this._unitNo = value;
					this.SendPropertyChanged("unitNo");
					this.OnunitNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped as NOT NULL with CanBeNull=false, yet the setter still accepts null; a null
		/// houseNo is only rejected when the row is written, so callers must fill it before
		/// submitting.
		/// </summary>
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
		
		/// <summary>
		/// Same constraint as houseNo: a required column whose null check happens only at save
		/// time.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roomCode", DbType="NVarChar(50)")]
		public string roomCode
		{
			get
			{
				return this._roomCode;
			}
			set
			{
				if ((this._roomCode != value))
				{
					this.OnroomCodeChanging(value);
					this.SendPropertyChanging();
					this._roomCode = value;
					this.SendPropertyChanged("roomCode");
					this.OnroomCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_layerNum", DbType="NVarChar(50)")]
		public string layerNum
		{
			get
			{
				return this._layerNum;
			}
			set
			{
				if ((this._layerNum != value))
				{
					this.OnlayerNumChanging(value);
					this.SendPropertyChanging();
					this._layerNum = value;
					this.SendPropertyChanged("layerNum");
					this.OnlayerNumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_holdsNo", DbType="NVarChar(50)")]
		public string holdsNo
		{
			get
			{
				return this._holdsNo;
			}
			set
			{
				if ((this._holdsNo != value))
				{
					this.OnholdsNoChanging(value);
					this.SendPropertyChanging();
					this._holdsNo = value;
					this.SendPropertyChanged("holdsNo");
					this.OnholdsNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_holdsName", DbType="NVarChar(50)")]
		public string holdsName
		{
			get
			{
				return this._holdsName;
			}
			set
			{
				if ((this._holdsName != value))
				{
					this.OnholdsNameChanging(value);
					this.SendPropertyChanging();
					this._holdsName = value;
					this.SendPropertyChanged("holdsName");
					this.OnholdsNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildArea", DbType="Float")]
		public System.Nullable<double> buildArea
		{
			get
			{
				return this._buildArea;
			}
			set
			{
				// For doubles the comparison has one edge case: NaN never equals itself, so
				// assigning NaN again still counts as a change and raises both events each time.
				if ((this._buildArea != value))
				{
					this.OnbuildAreaChanging(value);
					this.SendPropertyChanging();
					this._buildArea = value;
					this.SendPropertyChanged("buildArea");
					this.OnbuildAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estBuildArea", DbType="Float")]
		public System.Nullable<double> estBuildArea
		{
			get
			{
				return this._estBuildArea;
			}
			set
			{
				if ((this._estBuildArea != value))
				{
					this.OnestBuildAreaChanging(value);
					this.SendPropertyChanging();
					this._estBuildArea = value;
					this.SendPropertyChanged("estBuildArea");
					this.OnestBuildAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estSetArea", DbType="Float")]
		public System.Nullable<double> estSetArea
		{
			get
			{
				return this._estSetArea;
			}
			set
			{
				if ((this._estSetArea != value))
				{
					this.OnestSetAreaChanging(value);
					this.SendPropertyChanging();
					this._estSetArea = value;
					this.SendPropertyChanged("estSetArea");
					this.OnestSetAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estSaleArea", DbType="Float")]
		public System.Nullable<double> estSaleArea
		{
			get
			{
				return this._estSaleArea;
			}
			set
			{
				if ((this._estSaleArea != value))
				{
					this.OnestSaleAreaChanging(value);
					this.SendPropertyChanging();
					this._estSaleArea = value;
					this.SendPropertyChanged("estSaleArea");
					this.OnestSaleAreaChanged();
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
					this.SendPropertyChanging();
					this._saleArea = value;
					this.SendPropertyChanged("saleArea");
					this.OnsaleAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_setArea", DbType="Float")]
		public System.Nullable<double> setArea
		{
			get
			{
				return this._setArea;
			}
			set
			{
				if ((this._setArea != value))
				{
					this.OnsetAreaChanging(value);
					this.SendPropertyChanging();
					this._setArea = value;
					this.SendPropertyChanged("setArea");
					this.OnsetAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_publicArea", DbType="Float")]
		public System.Nullable<double> publicArea
		{
			get
			{
				return this._publicArea;
			}
			set
			{
				if ((this._publicArea != value))
				{
					this.OnpublicAreaChanging(value);
					this.SendPropertyChanging();
					this._publicArea = value;
					this.SendPropertyChanged("publicArea");
					this.OnpublicAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_balconyArea", DbType="Float")]
		public System.Nullable<double> balconyArea
		{
			get
			{
				return this._balconyArea;
			}
			set
			{
				if ((this._balconyArea != value))
				{
					this.OnbalconyAreaChanging(value);
					this.SendPropertyChanging();
					this._balconyArea = value;
					this.SendPropertyChanged("balconyArea");
					this.OnbalconyAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_holdTyp", DbType="NVarChar(50)")]
		public string holdTyp
		{
			get
			{
				return this._holdTyp;
			}
			set
			{
				if ((this._holdTyp != value))
				{
					this.OnholdTypChanging(value);
					this.SendPropertyChanging();
					this._holdTyp = value;
					this.SendPropertyChanged("holdTyp");
					this.OnholdTypChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_toward", DbType="NVarChar(50)")]
		public string toward
		{
			get
			{
				return this._toward;
			}
			set
			{
				if ((this._toward != value))
				{
					this.OntowardChanging(value);
					this.SendPropertyChanging();
					this._toward = value;
					this.SendPropertyChanged("toward");
					this.OntowardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_layerHight", DbType="Float")]
		public System.Nullable<double> layerHight
		{
			get
			{
				return this._layerHight;
			}
			set
			{
				if ((this._layerHight != value))
				{
					this.OnlayerHightChanging(value);
					this.SendPropertyChanging();
					this._layerHight = value;
					this.SendPropertyChanged("layerHight");
					this.OnlayerHightChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_agentPrice", DbType="Float")]
		public System.Nullable<double> agentPrice
		{
			get
			{
				return this._agentPrice;
			}
			set
			{
				if ((this._agentPrice != value))
				{
					this.OnagentPriceChanging(value);
					this.SendPropertyChanging();
					this._agentPrice = value;
					this.SendPropertyChanged("agentPrice");
					this.OnagentPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salePrice", DbType="Float")]
		public System.Nullable<double> salePrice
		{
			get
			{
				return this._salePrice;
			}
			set
			{
				if ((this._salePrice != value))
				{
					this.OnsalePriceChanging(value);
					this.SendPropertyChanging();
					this._salePrice = value;
					this.SendPropertyChanged("salePrice");
					this.OnsalePriceChanged();
				}
			}
		}
		
		/// <summary>
		/// Note allows up to 500 characters, ten times the other text columns; as elsewhere, the
		/// limit is not checked before saving.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessNo", DbType="NVarChar(50)")]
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
		
		/// <summary>
		/// Nullable DateTime compares by value, so re-assigning an equal timestamp raises nothing.
		/// </summary>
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
		
		/// <summary>
		/// Raised with the shared empty-name arguments before any column changes; LINQ to SQL
		/// subscribes to it when the object is attached to a DataContext.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a column changes, with a new argument object that names the property, which
		/// is what data-binding listeners use to refresh one field.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can override it; an override that does not raise the event would
		/// stop LINQ to SQL from recording original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Skipped when nobody subscribes, as on an object not attached to any DataContext and
			// not bound to any view.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a fresh PropertyChangedEventArgs per change because each carries a different
		/// name, in contrast to the cached changing arguments.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
