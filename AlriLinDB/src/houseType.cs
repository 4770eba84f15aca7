/*
 * Maps each row of the dbo.houseType table to one object, with a property per column covering the
 * areas, orientation, floor height, an image path and registration fields of a layout type.
 * Setters run the same guarded sequence as houseDetail: skip unchanged values, call the
 * OnXChanging hook, raise PropertyChanging, store, raise PropertyChanged with the name, and call
 * the OnXChanged hook. A DataContext tracking these objects learns of edits only through these
 * events. All writes to column data must therefore go through the properties rather than the
 * fields.
 */
namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.houseType")]
	public partial class houseType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared arguments for every PropertyChanging event; the empty name tells listeners only
		/// that some column of this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs =
			new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key field; unlike the text fields, a Guid is never null.
		/// </summary>
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _projectNo;
		
		private string _holdsNo;
		
		private string _holdsName;
		
		private System.Nullable<double> _buildArea;
		
		private System.Nullable<double> _estBuildArea;
		
		private System.Nullable<double> _estSetArea;
		
		private System.Nullable<double> _estSaleArea;
		
		private System.Nullable<double> _saleArea;
		
		private System.Nullable<double> _setArea;
		
		private System.Nullable<double> _publicArea;
		
		private System.Nullable<double> _balconyArea;
		
		private string _toward;
		
		private System.Nullable<double> _layerHight;
		
		private string _updateType;
		
		private string _JPGUrl;
		
		private string _Note;
		
		private string _regPerson;
		
		private System.Nullable<System.DateTime> _regDate;
		
    #region 可扩展性方法定义
    /// <summary>
    /// Extension hooks that another part of this partial class can implement: OnCreated runs once
    /// from the constructor, and each column has a Changing hook, given the incoming value before
    /// it is stored, and a Changed hook run afterwards.
    /// </summary>
    partial void OnCreated();
    partial void OnrowIDChanging(System.Guid value);
    partial void OnrowIDChanged();
    partial void OnstateChanging(System.Nullable<int> value);
    partial void OnstateChanged();
    partial void OnprojectNoChanging(string value);
    partial void OnprojectNoChanged();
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
    partial void OntowardChanging(string value);
    partial void OntowardChanged();
    partial void OnlayerHightChanging(System.Nullable<double> value);
    partial void OnlayerHightChanged();
    partial void OnupdateTypeChanging(string value);
    partial void OnupdateTypeChanged();
    partial void OnJPGUrlChanging(string value);
    partial void OnJPGUrlChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnregPersonChanging(string value);
    partial void OnregPersonChanged();
    partial void OnregDateChanging(System.Nullable<System.DateTime> value);
    partial void OnregDateChanged();
    #endregion
		
		/// <summary>
		/// Assigns no fields, so a new object has null in every string and nullable column,
		/// including the NOT NULL ones, until the caller or OnCreated fills them.
		/// </summary>
		public houseType()
		{
			OnCreated();
		}
		
		/// <summary>
		/// LINQ to SQL uses this key column to find the row for updates and deletes and to keep one
		/// object per key within a DataContext; no code here produces a value for it.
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
				// Unchanged values return early, so no hooks run and no events fire; for the
				// nullable and string columns below, null equals null and strings compare by
				// content.
				if ((this._rowID != value))
				{
					this.OnrowIDChanging(value);
					// Raised while the old key is still in the field, which lets the change
					// tracker copy the original values before the overwrite.
					this.SendPropertyChanging();
					this._rowID = value;
					// The literal must match the property name for listeners to recognise it.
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
		
		/// <summary>
		/// Here projectNo is required, whereas the same-named column in houseDetail is optional;
		/// the setter does not enforce this, so a null only fails when the row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectNo", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_holdsNo", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// holdsName, like holdsNo above, is a required non-Unicode VarChar in this table but an
		/// optional NVarChar in houseDetail, so values copied between the two may be rejected when
		/// null or lose characters that lack a code-page equivalent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_holdsName", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
				// Float maps to Nullable<double>, and NaN compares unequal to itself, so storing
				// NaN counts as a change every time it is assigned.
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
		
		/// <summary>
		/// toward is VarChar here but NVarChar in houseDetail, so text that fits one column may not
		/// round-trip through the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_toward", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateType", DbType="NVarChar(50)")]
		public string updateType
		{
			get
			{
				return this._updateType;
			}
			set
			{
				if ((this._updateType != value))
				{
					this.OnupdateTypeChanging(value);
					this.SendPropertyChanging();
					this._updateType = value;
					this.SendPropertyChanged("updateType");
					this.OnupdateTypeChanged();
				}
			}
		}

		/// <summary>
		/// JPGUrl holds at most 50 characters in the database; the setter checks neither the length
		/// nor the format, so longer paths only fail on save.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JPGUrl", DbType="NVarChar(50)")]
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
		
		/// <summary>
		/// Note is the one long text column, up to 500 characters.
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
		/// Assigning null stores a NULL regDate; nothing sets this value automatically when the
		/// object is created or saved.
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
		/// LINQ to SQL subscribes to this event when tracking the object and relies on it to
		/// snapshot original values before the first edit.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Carries the property name of each completed change, which binding listeners use to
		/// refresh that one value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual for subclasses; an override must still raise the event before the field changes,
		/// or edits to tracked objects can go unsaved.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, as on a new object that is neither tracked nor bound, nothing
			// is raised and the only cost is this check.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after every stored change with the property's literal name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new argument object per call, since the name differs each time.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
