/*
 * Maps one row of the dbo.buildingUnitDetail table to an object that LINQ to SQL can load and
 * track. Each mapped property keeps its value in the private field named by its Storage setting,
 * so the framework fills the fields directly while application code goes through the setters. A
 * setter given a different value always runs the same sequence: the partial Changing hook with the
 * new value, the PropertyChanging event, the field write, the PropertyChanged event with the
 * column name, and then the partial Changed hook. Assigning an equal value does nothing, so no
 * hook or event runs.
 */
#pragma warning disable 1591
namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.buildingUnitDetail")]
	public partial class buildingUnitDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty property name is passed to every PropertyChanging
		/// event, so no new object is made per set. It also means a changing listener is never told
		/// which column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key, and the only column not compared and written as nullable or string.
		/// </summary>
		private System.Guid _rowID;
		
		/// <summary>
		/// A null here stands for a database NULL in the nullable Int column.
		/// </summary>
		private System.Nullable<int> _state;
		
		/// <summary>
		/// projectNo, buildingsNo and unitNo map to NOT NULL columns with CanBeNull=false. The
		/// setters themselves still accept null; only the mapping marks these columns as required.
		/// </summary>
		private string _projectNo;
		
		private string _buildingsNo;
		
		private string _unitNo;
		
		private System.Nullable<int> _columnFlag;
		
		private System.Nullable<int> _lineFlag;
		
		/// <summary>
		/// houseNo and the string fields after it map to nullable NVarChar(50) columns, so null is
		/// a valid stored value; the 50-character limit is not checked in this class.
		/// </summary>
		private string _houseNo;
		
		private string _houseState;
		
		private string _roomCode;
		
		private string _businessNo;
		
		private System.Nullable<int> _businessFlag;
		
    #region 可扩展性方法定义
    /// <summary>
    /// Each Changing hook receives the new value while the field still holds the old one, and each
    /// Changed hook runs after the write. If no other part of the partial class gives a hook a
    /// body, calling it does nothing.
    /// </summary>
    partial void OnCreated();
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
    partial void OncolumnFlagChanging(System.Nullable<int> value);
    partial void OncolumnFlagChanged();
    partial void OnlineFlagChanging(System.Nullable<int> value);
    partial void OnlineFlagChanged();
    partial void OnhouseNoChanging(string value);
    partial void OnhouseNoChanged();
    partial void OnhouseStateChanging(string value);
    partial void OnhouseStateChanged();
    partial void OnroomCodeChanging(string value);
    partial void OnroomCodeChanged();
    partial void OnbusinessNoChanging(string value);
    partial void OnbusinessNoChanged();
    partial void OnbusinessFlagChanging(System.Nullable<int> value);
    partial void OnbusinessFlagChanged();
    #endregion
		
		/// <summary>
		/// Only OnCreated runs, so every string and nullable int starts as null until it is set or
		/// loaded.
		/// </summary>
		public buildingUnitDetail()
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
				// Guid comparison is by value, so assigning the same key twice raises the events
				// only the first time.
				if ((this._rowID != value))
				{
					this.OnrowIDChanging(value);
					// PropertyChanging must fire before the write: a DataContext that tracks this
					// object reads the still-unchanged values at that point, and moving the call
					// after the write would lose the original value.
					this.SendPropertyChanging();
					this._rowID = value;
					// The string passed must match the property name exactly, because listeners
					// read it from PropertyChangedEventArgs.PropertyName.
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
				// The lifted != treats null and null as equal but null and 0 as different, so
				// changing state from null to 0 raises both events.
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
				// String != compares characters in order, so a different instance holding "A1" is
				// ignored, while "a1" replacing "A1" counts as a change.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columnFlag", DbType="Int")]
		public System.Nullable<int> columnFlag
		{
			get
			{
				return this._columnFlag;
			}
			set
			{
				if ((this._columnFlag != value))
				{
					this.OncolumnFlagChanging(value);
					this.SendPropertyChanging();
					this._columnFlag = value;
					this.SendPropertyChanged("columnFlag");
					this.OncolumnFlagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lineFlag", DbType="Int")]
		public System.Nullable<int> lineFlag
		{
			get
			{
				return this._lineFlag;
			}
			set
			{
				if ((this._lineFlag != value))
				{
					this.OnlineFlagChanging(value);
					this.SendPropertyChanging();
					this._lineFlag = value;
					this.SendPropertyChanged("lineFlag");
					this.OnlineFlagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_houseNo", DbType="NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._houseState = value;
					this.SendPropertyChanged("houseState");
					this.OnhouseStateChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessFlag", DbType="Int")]
		public System.Nullable<int> businessFlag
		{
			get
			{
				return this._businessFlag;
			}
			set
			{
				if ((this._businessFlag != value))
				{
					this.OnbusinessFlagChanging(value);
					this.SendPropertyChanging();
					this._businessFlag = value;
					this.SendPropertyChanged("businessFlag");
					this.OnbusinessFlagChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised before the field write, with the shared empty-name arguments, and only when the
		/// value actually differs.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field write, naming the changed property.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached. Being virtual, a subclass can intercept the
		/// notice every setter sends.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new arguments object is made per call so that each notice carries its own property
		/// name.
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
