#pragma warning disable 1591

namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.projectDeatil")]
	public partial class projectDeatil : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging
		/// notification. A listener therefore learns only that some property of this object is
		/// about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The constructor assigns nothing, so a new instance holds Guid.Empty here until rowID is
		/// set, unless an OnCreated implementation sets it.
		/// </summary>
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _projectNo;
		
		private string _projectName;
		
		private string _regionAddress;
		
		private string _saleAddress;
		
		private string _saleTel;
		
		private string _printAddress;
		
		private string _printTel;
		
		/// <summary>
		/// Project and sale dates are kept as free text of up to 50 characters rather than as
		/// DateTime. Nothing here parses or checks their format. Only regDate below is a real date
		/// type.
		/// </summary>
		private string _projectDate;
		
		private string _saleDate;
		
		private string _projectURL;
		
		private string _logoNewName;
		
		private string _Note;
		
		private string _regPerson;
		
		private System.Nullable<System.DateTime> _regDate;
		
		private string _logoOldName;
		
		private string _logoAbsolutePath;
		
		private string _logoRelativePath;
		
		private string _logoFileType;
		
		private System.Nullable<int> _logoFileSize;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// By the C# language rules, a partial method with no implementing declaration is removed
    /// together with every call to it. These hooks do nothing unless another part of this partial
    /// class implements them. A Changing hook receives the incoming value while the property still
    /// returns the old one.
    /// </summary>
    partial void OnCreated();
    partial void OnrowIDChanging(System.Guid value);
    partial void OnrowIDChanged();
    partial void OnstateChanging(System.Nullable<int> value);
    partial void OnstateChanged();
    partial void OnprojectNoChanging(string value);
    partial void OnprojectNoChanged();
    partial void OnprojectNameChanging(string value);
    partial void OnprojectNameChanged();
    partial void OnregionAddressChanging(string value);
    partial void OnregionAddressChanged();
    partial void OnsaleAddressChanging(string value);
    partial void OnsaleAddressChanged();
    partial void OnsaleTelChanging(string value);
    partial void OnsaleTelChanged();
    partial void OnprintAddressChanging(string value);
    partial void OnprintAddressChanged();
    partial void OnprintTelChanging(string value);
    partial void OnprintTelChanged();
    partial void OnprojectDateChanging(string value);
    partial void OnprojectDateChanged();
    partial void OnsaleDateChanging(string value);
    partial void OnsaleDateChanged();
    partial void OnprojectURLChanging(string value);
    partial void OnprojectURLChanged();
    partial void OnlogoNewNameChanging(string value);
    partial void OnlogoNewNameChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnregPersonChanging(string value);
    partial void OnregPersonChanged();
    partial void OnregDateChanging(System.Nullable<System.DateTime> value);
    partial void OnregDateChanged();
    partial void OnlogoOldNameChanging(string value);
    partial void OnlogoOldNameChanged();
    partial void OnlogoAbsolutePathChanging(string value);
    partial void OnlogoAbsolutePathChanged();
    partial void OnlogoRelativePathChanging(string value);
    partial void OnlogoRelativePathChanged();
    partial void OnlogoFileTypeChanging(string value);
    partial void OnlogoFileTypeChanged();
    partial void OnlogoFileSizeChanging(System.Nullable<int> value);
    partial void OnlogoFileSizeChanged();
    #endregion
		
		/// <summary>
		/// Raised before a field is written, always with the shared empty-name arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a field is written, with the property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		public projectDeatil()
		{
			// This is the only work the constructor does, so any defaults must come from an
			// OnCreated implementation.
			OnCreated();
		}
		
		/// <summary>
		/// The primary key that identifies this row when LINQ to SQL updates or deletes it.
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
				// Guid compares by value, so assigning a key equal to the current one raises no
				// events and calls no hooks.
				if ((this._rowID != value))
				{
					this.OnrowIDChanging(value);
					// PropertyChanging must fire before the assignment on the next line so that
					// listeners can still read the old value. Swapping the two lines would let a
					// tracker capture the new value as the original.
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
				// This uses the lifted != for int?. Assigning null when the field is already null
				// is no change, but null to 0 is a change. So state going from null to 0 raises
				// both events.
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
		/// CanBeNull=false only describes the column. The setter itself has no null check and
		/// stores whatever it receives.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string projectNo
		{
			get
			{
				return this._projectNo;
			}
			set
			{
				// String != compares contents, not references. Assigning a different string object
				// with the same text, for example a second "P001", counts as no change.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._projectName = value;
					this.SendPropertyChanged("projectName");
					this.OnprojectNameChanged();
				}
			}
		}
		
		/// <summary>
		/// The NVarChar lengths in these mappings are not enforced by the setters. A longer value
		/// is stored in the field as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionAddress", DbType="NVarChar(50)")]
		public string regionAddress
		{
			get
			{
				return this._regionAddress;
			}
			set
			{
				if ((this._regionAddress != value))
				{
					this.OnregionAddressChanging(value);
					this.SendPropertyChanging();
					this._regionAddress = value;
					this.SendPropertyChanged("regionAddress");
					this.OnregionAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleAddress", DbType="NVarChar(50)")]
		public string saleAddress
		{
			get
			{
				return this._saleAddress;
			}
			set
			{
				if ((this._saleAddress != value))
				{
					this.OnsaleAddressChanging(value);
					this.SendPropertyChanging();
					this._saleAddress = value;
					this.SendPropertyChanged("saleAddress");
					this.OnsaleAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleTel", DbType="NVarChar(50)")]
		public string saleTel
		{
			get
			{
				return this._saleTel;
			}
			set
			{
				if ((this._saleTel != value))
				{
					this.OnsaleTelChanging(value);
					this.SendPropertyChanging();
					this._saleTel = value;
					this.SendPropertyChanged("saleTel");
					this.OnsaleTelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printAddress", DbType="NVarChar(50)")]
		public string printAddress
		{
			get
			{
				return this._printAddress;
			}
			set
			{
				if ((this._printAddress != value))
				{
					this.OnprintAddressChanging(value);
					this.SendPropertyChanging();
					this._printAddress = value;
					this.SendPropertyChanged("printAddress");
					this.OnprintAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printTel", DbType="NVarChar(50)")]
		public string printTel
		{
			get
			{
				return this._printTel;
			}
			set
			{
				if ((this._printTel != value))
				{
					this.OnprintTelChanging(value);
					this.SendPropertyChanging();
					this._printTel = value;
					this.SendPropertyChanged("printTel");
					this.OnprintTelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDate", DbType="NVarChar(50)")]
		public string projectDate
		{
			get
			{
				return this._projectDate;
			}
			set
			{
				if ((this._projectDate != value))
				{
					this.OnprojectDateChanging(value);
					this.SendPropertyChanging();
					this._projectDate = value;
					this.SendPropertyChanged("projectDate");
					this.OnprojectDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleDate", DbType="NVarChar(50)")]
		public string saleDate
		{
			get
			{
				return this._saleDate;
			}
			set
			{
				if ((this._saleDate != value))
				{
					this.OnsaleDateChanging(value);
					this.SendPropertyChanging();
					this._saleDate = value;
					this.SendPropertyChanged("saleDate");
					this.OnsaleDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectURL", DbType="NVarChar(50)")]
		public string projectURL
		{
			get
			{
				return this._projectURL;
			}
			set
			{
				if ((this._projectURL != value))
				{
					this.OnprojectURLChanging(value);
					this.SendPropertyChanging();
					this._projectURL = value;
					this.SendPropertyChanged("projectURL");
					this.OnprojectURLChanged();
				}
			}
		}
		
		/// <summary>
		/// The logo file name allows up to 200 characters, more than most text columns here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logoNewName", DbType="NVarChar(200)")]
		public string logoNewName
		{
			get
			{
				return this._logoNewName;
			}
			set
			{
				if ((this._logoNewName != value))
				{
					this.OnlogoNewNameChanging(value);
					this.SendPropertyChanging();
					this._logoNewName = value;
					this.SendPropertyChanged("logoNewName");
					this.OnlogoNewNameChanged();
				}
			}
		}
		
		/// <summary>
		/// The project note allows up to 500 characters. The fee item's Note further down allows
		/// only 50.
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
		/// The registration date is a nullable DateTime. The lifted comparison treats null and any
		/// actual date as different, so clearing a set date raises the events.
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
		/// These logo columns are NVarChar(MAX) and have no length limit in the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logoOldName", DbType="NVarChar(MAX)")]
		public string logoOldName
		{
			get
			{
				return this._logoOldName;
			}
			set
			{
				if ((this._logoOldName != value))
				{
					this.OnlogoOldNameChanging(value);
					this.SendPropertyChanging();
					this._logoOldName = value;
					this.SendPropertyChanged("logoOldName");
					this.OnlogoOldNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logoAbsolutePath", DbType="NVarChar(MAX)")]
		public string logoAbsolutePath
		{
			get
			{
				return this._logoAbsolutePath;
			}
			set
			{
				if ((this._logoAbsolutePath != value))
				{
					this.OnlogoAbsolutePathChanging(value);
					this.SendPropertyChanging();
					this._logoAbsolutePath = value;
					this.SendPropertyChanged("logoAbsolutePath");
					this.OnlogoAbsolutePathChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logoRelativePath", DbType="NVarChar(MAX)")]
		public string logoRelativePath
		{
			get
			{
				return this._logoRelativePath;
			}
			set
			{
				if ((this._logoRelativePath != value))
				{
					this.OnlogoRelativePathChanging(value);
					this.SendPropertyChanging();
					this._logoRelativePath = value;
					this.SendPropertyChanged("logoRelativePath");
					this.OnlogoRelativePathChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logoFileType", DbType="NVarChar(MAX)")]
		public string logoFileType
		{
			get
			{
				return this._logoFileType;
			}
			set
			{
				if ((this._logoFileType != value))
				{
					this.OnlogoFileTypeChanging(value);
					this.SendPropertyChanging();
					this._logoFileType = value;
					this.SendPropertyChanged("logoFileType");
					this.OnlogoFileTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable int column. A null size and a size of 0 are distinct values to the change
		/// check in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logoFileSize", DbType="Int")]
		public System.Nullable<int> logoFileSize
		{
			get
			{
				return this._logoFileSize;
			}
			set
			{
				if ((this._logoFileSize != value))
				{
					this.OnlogoFileSizeChanging(value);
					this.SendPropertyChanging();
					this._logoFileSize = value;
					this.SendPropertyChanged("logoFileSize");
					this.OnlogoFileSizeChanged();
				}
			}
		}
		
		/// <summary>
		/// With no subscribers the event field is null and nothing is raised. Being virtual, a
		/// subclass can replace how change-start is reported for every property at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, this allocates new arguments each call and carries the
		/// exact name string passed by the setter. That string must match the property name for
		/// name-based listeners such as data binding to react.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.houseGatheringItems")]
	public partial class houseGatheringItems : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The same empty-name arguments are reused here, so this class's PropertyChanging
		/// notifications also carry no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// A fee item's primary key. It starts as Guid.Empty because the constructor assigns
		/// nothing.
		/// </summary>
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		/// <summary>
		/// businessNo, houseNo and houseName are the three required text columns of a fee item. As
		/// in the other class, their setters accept null anyway.
		/// </summary>
		private string _businessNo;
		
		private string _houseNo;
		
		private string _houseName;
		
		private string _itemNo;
		
		private string _itemsName;
		
		/// <summary>
		/// The amount due is a binary double mapped to a SQL Float column, so decimal amounts are
		/// held approximately. For example, 0.1 + 0.2 is stored as 0.30000000000000004, not 0.3.
		/// </summary>
		private System.Nullable<double> _shouldMoney;
		
		/// <summary>
		/// The due date is free text of up to 50 characters, with no format check.
		/// </summary>
		private string _shouldDate;
		
		private string _Note;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These hooks work as in the class above: they are removed along with their calls unless
    /// another part of the partial class implements them.
    /// </summary>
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
    partial void OnitemNoChanging(string value);
    partial void OnitemNoChanged();
    partial void OnitemsNameChanging(string value);
    partial void OnitemsNameChanged();
    partial void OnshouldMoneyChanging(System.Nullable<double> value);
    partial void OnshouldMoneyChanged();
    partial void OnshouldDateChanging(string value);
    partial void OnshouldDateChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    #endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public houseGatheringItems()
		{
			// Calling the OnCreated hook is the constructor's only work.
			OnCreated();
		}
		
		/// <summary>
		/// Identifies the fee item row for updates and deletes. Equal values are ignored by the
		/// setter.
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
					this.OnitemNoChanging(value);
					this.SendPropertyChanging();
					this._itemNo = value;
					this.SendPropertyChanged("itemNo");
					this.OnitemNoChanged();
				}
			}
		}
		
		/// <summary>
		/// The item name and itemNo above are optional columns of up to 50 characters.
		/// </summary>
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
					this.OnitemsNameChanging(value);
					this.SendPropertyChanging();
					this._itemsName = value;
					this.SendPropertyChanged("itemsName");
					this.OnitemsNameChanged();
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
				// This comparison is exact, so 0.30000000000000004 replacing 0.3 counts as a
				// change. NaN is never equal to itself, so assigning NaN over a stored NaN raises
				// both events every time.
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
					this.OnshouldDateChanging(value);
					this.SendPropertyChanging();
					this._shouldDate = value;
					this.SendPropertyChanged("shouldDate");
					this.OnshouldDateChanged();
				}
			}
		}
		
		/// <summary>
		/// The fee item note is limited to 50 characters by its mapping, a tenth of the project
		/// note's limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(50)")]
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
		
		/// <summary>
		/// Does nothing when no one has subscribed. Otherwise it passes the shared empty-name
		/// arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh arguments with the name each setter passes, so listeners can tell which
		/// property has changed.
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
#pragma warning restore 1591
