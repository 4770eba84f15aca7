/*
 * Maps one row of the dbo.costumerReturn table to an object whose property setters report every
 * real change. Each setter compares the new value with the stored one and, only when they differ,
 * runs the field's Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name, then runs the Changed hook. Raising PropertyChanging
 * before the store lets a listener capture the old value. The partial On… hooks are the extension
 * points for code in other parts of the class.
 */
namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.costumerReturn")]
	public partial class costumerReturn : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// event, so a set allocates nothing and listeners learn only that some property is about
		/// to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The primary key, a non-null GUID; a new record keeps Guid.Empty until a value is
		/// assigned.
		/// </summary>
		private System.Guid _rowID;
		
		/// <summary>
		/// Nullable because the Int column allows NULL, so null means no status is stored.
		/// </summary>
		private System.Nullable<int> _state;
		
		private string _customerNo;
		
		private string _customerName;
		
		/// <summary>
		/// The visit date is held as text (NVarChar(50)), and nothing here parses or checks its
		/// format.
		/// </summary>
		private string _returnVisitDate;
		
		private string _returnVIsitNote;
		
		private string _returnVisitPerson;
		
    #region 可扩展性方法定义
    /// <summary>
    /// Runs at the end of the constructor, so it is the place to set defaults such as a new rowID.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the proposed value while the old one is still stored; each
    /// Changed hook runs after both the store and the PropertyChanged event.
    /// </summary>
    partial void OnrowIDChanging(System.Guid value);
    partial void OnrowIDChanged();
    partial void OnstateChanging(System.Nullable<int> value);
    partial void OnstateChanged();
    partial void OncustomerNoChanging(string value);
    partial void OncustomerNoChanged();
    partial void OncustomerNameChanging(string value);
    partial void OncustomerNameChanged();
    partial void OnreturnVisitDateChanging(string value);
    partial void OnreturnVisitDateChanged();
    partial void OnreturnVIsitNoteChanging(string value);
    partial void OnreturnVIsitNoteChanged();
    partial void OnreturnVisitPersonChanging(string value);
    partial void OnreturnVisitPersonChanged();
    #endregion
		
		public costumerReturn()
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
				// Assigning the value already held raises no events and runs no hooks.
				if ((this._rowID != value))
				{
					this.OnrowIDChanging(value);
					// Must come before the assignment so listeners on PropertyChanging still read
					// the old value.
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
				// Lifted comparison on Nullable<int>: null to 5 counts as a change, while null to
				// null does not.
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
		/// The setter itself does not reject null, even though the mapping marks the column
		/// CanBeNull=false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string customerNo
		{
			get
			{
				return this._customerNo;
			}
			set
			{
				// String inequality is ordinal and case-sensitive, so changing "ab" to "AB" raises
				// both events.
				if ((this._customerNo != value))
				{
					this.OncustomerNoChanging(value);
					this.SendPropertyChanging();
					this._customerNo = value;
					this.SendPropertyChanged("customerNo");
					this.OncustomerNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._customerName = value;
					this.SendPropertyChanged("customerName");
					this.OncustomerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnVisitDate", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string returnVisitDate
		{
			get
			{
				return this._returnVisitDate;
			}
			set
			{
				if ((this._returnVisitDate != value))
				{
					this.OnreturnVisitDateChanging(value);
					this.SendPropertyChanging();
					this._returnVisitDate = value;
					this.SendPropertyChanged("returnVisitDate");
					this.OnreturnVisitDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Optional column; the setter enforces no 50-character limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnVIsitNote", DbType="NVarChar(50)")]
		public string returnVIsitNote
		{
			get
			{
				return this._returnVIsitNote;
			}
			set
			{
				if ((this._returnVIsitNote != value))
				{
					this.OnreturnVIsitNoteChanging(value);
					this.SendPropertyChanging();
					this._returnVIsitNote = value;
					this.SendPropertyChanged("returnVIsitNote");
					this.OnreturnVIsitNoteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnVisitPerson", DbType="NVarChar(50)")]
		public string returnVisitPerson
		{
			get
			{
				return this._returnVisitPerson;
			}
			set
			{
				if ((this._returnVisitPerson != value))
				{
					this.OnreturnVisitPersonChanging(value);
					this.SendPropertyChanging();
					this._returnVisitPerson = value;
					this.SendPropertyChanged("returnVisitPerson");
					this.OnreturnVisitPersonChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Always sends the shared empty-name arguments, whichever property is changing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, this builds new arguments carrying the exact property
				// name each time.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
