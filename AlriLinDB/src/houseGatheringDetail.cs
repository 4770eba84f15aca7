/*
 * Maps each row of the dbo.houseGatheringDetail table to an object whose twenty public properties
 * are backed by private fields, one per column. Each setter compares the new value with the stored
 * one and returns early when they are equal. Otherwise it raises PropertyChanging, stores the
 * value and then raises PropertyChanged with the property's name. This before-and-after pair lets
 * LINQ to SQL change tracking and data-bound views notice edits made through the properties.
 */
namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The Table attribute binds this class to dbo.houseGatheringDetail, so a DataContext can
	/// query, insert and update its rows as instances of this type.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.houseGatheringDetail")]
	public class houseGatheringDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared, read-only-in-practice instance with an empty property name serves every
		/// PropertyChanging event, so no allocation happens per change, but listeners cannot tell
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _businessNo;
		
		private string _houseNo;
		
		private string _houseName;
		
		private string _roomNo;
		
		private string _acceptDate;
		
		private System.Nullable<double> _acceptMoney;
		
		private string _acceptType;
		
		private string _payType;
		
		private string _itemNo;
		
		private string _itemsName;
		
		private string _invoiceNo;
		
		private string _invoiceType;
		
		private string _acceptPerson;
		
		private string _oweNote;
		
		private string _refundDate;
		
		private string _auditPerson;
		
		private System.Nullable<int> _auditFlag;
		
		private string _Note;
		
		/// <summary>
		/// rowID is the primary key, so LINQ to SQL uses it to identify the row when it writes
		/// updates and deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public global::System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// Guid compares by value, so assigning the same identifier again raises neither
				// event.
				if ((this._rowID != value))
				{
					// Changing is raised before the field is written and Changed after it, so a
					// listener can still read the old value in the first event and the new value
					// in the second.
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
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
				// Lifted nullable comparison: null against null counts as equal and raises
				// nothing, while 5 against null counts as different and raises both events.
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL and CanBeNull is false, but this setter does not reject null, so
		/// a null value fails only when the row is written to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessNo
		{
			get
			{
				return this._businessNo;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in a different
				// instance leaves tracking untouched.
				if ((this._businessNo != value))
				{
					this.SendPropertyChanging();
					this._businessNo = value;
					this.SendPropertyChanged("businessNo");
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
					this.SendPropertyChanging();
					this._houseNo = value;
					this.SendPropertyChanged("houseNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_houseName", DbType="NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._houseName = value;
					this.SendPropertyChanged("houseName");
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
					this.SendPropertyChanging();
					this._roomNo = value;
					this.SendPropertyChanged("roomNo");
				}
			}
		}
		
		/// <summary>
		/// The date is kept as free text in an NVarChar(50) column, and this class does no parsing
		/// or format checking.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptDate", DbType="NVarChar(50)")]
		public string acceptDate
		{
			get
			{
				return this._acceptDate;
			}
			set
			{
				if ((this._acceptDate != value))
				{
					this.SendPropertyChanging();
					this._acceptDate = value;
					this.SendPropertyChanged("acceptDate");
				}
			}
		}
		
		/// <summary>
		/// The SQL Float column maps to double, so amounts are binary floating point rather than
		/// exact decimals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptMoney", DbType="Float")]
		public System.Nullable<double> acceptMoney
		{
			get
			{
				return this._acceptMoney;
			}
			set
			{
				// Comparison follows double equality on the wrapped value, with null equal only to
				// null.
				if ((this._acceptMoney != value))
				{
					this.SendPropertyChanging();
					this._acceptMoney = value;
					this.SendPropertyChanged("acceptMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptType", DbType="NVarChar(50)")]
		public string acceptType
		{
			get
			{
				return this._acceptType;
			}
			set
			{
				if ((this._acceptType != value))
				{
					this.SendPropertyChanging();
					this._acceptType = value;
					this.SendPropertyChanged("acceptType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payType", DbType="NVarChar(50)")]
		public string payType
		{
			get
			{
				return this._payType;
			}
			set
			{
				if ((this._payType != value))
				{
					this.SendPropertyChanging();
					this._payType = value;
					this.SendPropertyChanged("payType");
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
					this.SendPropertyChanging();
					this._itemNo = value;
					this.SendPropertyChanged("itemNo");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._itemsName = value;
					this.SendPropertyChanged("itemsName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_invoiceNo", DbType="NVarChar(50)")]
		public string invoiceNo
		{
			get
			{
				return this._invoiceNo;
			}
			set
			{
				if ((this._invoiceNo != value))
				{
					this.SendPropertyChanging();
					this._invoiceNo = value;
					this.SendPropertyChanged("invoiceNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_invoiceType", DbType="NVarChar(50)")]
		public string invoiceType
		{
			get
			{
				return this._invoiceType;
			}
			set
			{
				if ((this._invoiceType != value))
				{
					this.SendPropertyChanging();
					this._invoiceType = value;
					this.SendPropertyChanged("invoiceType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptPerson", DbType="NVarChar(50)")]
		public string acceptPerson
		{
			get
			{
				return this._acceptPerson;
			}
			set
			{
				if ((this._acceptPerson != value))
				{
					this.SendPropertyChanging();
					this._acceptPerson = value;
					this.SendPropertyChanged("acceptPerson");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oweNote", DbType="NVarChar(50)")]
		public string oweNote
		{
			get
			{
				return this._oweNote;
			}
			set
			{
				if ((this._oweNote != value))
				{
					this.SendPropertyChanging();
					this._oweNote = value;
					this.SendPropertyChanged("oweNote");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_refundDate", DbType="NVarChar(50)")]
		public string refundDate
		{
			get
			{
				return this._refundDate;
			}
			set
			{
				if ((this._refundDate != value))
				{
					this.SendPropertyChanging();
					this._refundDate = value;
					this.SendPropertyChanged("refundDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditPerson", DbType="NVarChar(50)")]
		public string auditPerson
		{
			get
			{
				return this._auditPerson;
			}
			set
			{
				if ((this._auditPerson != value))
				{
					this.SendPropertyChanging();
					this._auditPerson = value;
					this.SendPropertyChanged("auditPerson");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditFlag", DbType="Int")]
		public System.Nullable<int> auditFlag
		{
			get
			{
				return this._auditFlag;
			}
			set
			{
				if ((this._auditFlag != value))
				{
					this.SendPropertyChanging();
					this._auditFlag = value;
					this.SendPropertyChanged("auditFlag");
				}
			}
		}
		
		/// <summary>
		/// The Storage setting in each Column attribute names the private field, which is how LINQ
		/// to SQL fills these fields on load without going through the setters.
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
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		/// <summary>
		/// PropertyChanging tells subscribers, including a DataContext that tracks this entity,
		/// that a column value is about to be replaced.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// PropertyChanged carries the property's name after the new value is stored.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method is virtual, so a subclass can hook every pre-change notification in one
		/// place. With no subscriber it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null check skips raising the event when nobody has subscribed. It reads the
			// field twice, so it assumes no other thread unsubscribes between the check and the
			// call.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The name passed in is the public property name, such as "acceptMoney", not the backing
		/// field name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs is built on each call because it carries the
				// specific property name, unlike the shared empty args used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
