#pragma warning disable 1591

namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIPDetial")]
	public partial class VIPDetial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging notification, so no allocation happens
		/// per change. Its property name is empty rather than the specific property, so a listener
		/// learns only that this object is about to change, not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field of the primary key. The constructor assigns nothing to it or to any other
		/// field, so a new instance holds default values until a caller sets them.
		/// </summary>
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _VIPNo;
		
		private string _customerNo;
		
		private string _customerName;
		
		private string _cardID;
		
		private string _newsAddress;
		
		private string _zipCode;
		
		private string _mobileTel;
		
		private string _workTel;
		
		private System.Nullable<double> _saleMoney;
		
		private string _signingDate;
		
		private string _effecDate;
		
		private string _saleReason;
		
		private string _salePerson;
		
		private string _Note;
		
		private string _regPerson;
		
		private System.Nullable<System.DateTime> _regDate;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// A partial method that has no implementing body compiles to nothing, including the evaluation
    /// of its arguments. These hooks therefore cost nothing unless a body is supplied elsewhere in
    /// the partial class.
    /// </summary>
    partial void OnCreated();
    partial void OnrowIDChanging(System.Guid value);
    partial void OnrowIDChanged();
    partial void OnstateChanging(System.Nullable<int> value);
    partial void OnstateChanged();
    partial void OnVIPNoChanging(string value);
    partial void OnVIPNoChanged();
    partial void OncustomerNoChanging(string value);
    partial void OncustomerNoChanged();
    partial void OncustomerNameChanging(string value);
    partial void OncustomerNameChanged();
    partial void OncardIDChanging(string value);
    partial void OncardIDChanged();
    partial void OnnewsAddressChanging(string value);
    partial void OnnewsAddressChanged();
    partial void OnzipCodeChanging(string value);
    partial void OnzipCodeChanged();
    partial void OnmobileTelChanging(string value);
    partial void OnmobileTelChanged();
    partial void OnworkTelChanging(string value);
    partial void OnworkTelChanged();
    partial void OnsaleMoneyChanging(System.Nullable<double> value);
    partial void OnsaleMoneyChanged();
    partial void OnsigningDateChanging(string value);
    partial void OnsigningDateChanged();
    partial void OneffecDateChanging(string value);
    partial void OneffecDateChanged();
    partial void OnsaleReasonChanging(string value);
    partial void OnsaleReasonChanged();
    partial void OnsalePersonChanging(string value);
    partial void OnsalePersonChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnregPersonChanging(string value);
    partial void OnregPersonChanged();
    partial void OnregDateChanging(System.Nullable<System.DateTime> value);
    partial void OnregDateChanged();
    #endregion
		
    /// <summary>
    /// Only the OnCreated hook runs here. Property setters are not called, so no change events fire
    /// during construction.
    /// </summary>
    public VIPDetial()
    {
      OnCreated();
    }
		
		/// <summary>
		/// IsPrimaryKey marks this as the identity column, which LINQ to SQL uses to recognise the
		/// same row across queries. The column is NOT NULL, and a Guid cannot hold null.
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
				// The equality guard makes repeated assignments of the same value silent. Setting
				// rowID to its current value raises no events and calls no hooks.
				if ((this._rowID != value))
				{
          // The Changing hook runs before the field is written, so it receives the new value as
          // its argument while this._rowID still holds the old one.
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
				// With Nullable<int>, != is lifted. null compared with null counts as equal, so
				// nothing fires. null compared with 5 counts as unequal, so the full sequence
				// runs.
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
		/// CanBeNull=false and NOT NULL describe the column only. The setter below still accepts
		/// null, so the non-null rule is applied by the mapping and the database when changes are
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VIPNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string VIPNo
		{
			get
			{
				return this._VIPNo;
			}
			set
			{
				// String != compares contents ordinally, not references. Assigning a different
				// string instance with identical characters raises no events.
				if ((this._VIPNo != value))
				{
          this.OnVIPNoChanging(value);
          this.SendPropertyChanging();
					this._VIPNo = value;
          this.SendPropertyChanged("VIPNo");
          this.OnVIPNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_newsAddress", DbType="NVarChar(50)")]
		public string newsAddress
		{
			get
			{
				return this._newsAddress;
			}
			set
			{
				if ((this._newsAddress != value))
				{
          this.OnnewsAddressChanging(value);
          this.SendPropertyChanging();
					this._newsAddress = value;
          this.SendPropertyChanged("newsAddress");
          this.OnnewsAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zipCode", DbType="NVarChar(50)")]
		public string zipCode
		{
			get
			{
				return this._zipCode;
			}
			set
			{
				if ((this._zipCode != value))
				{
          this.OnzipCodeChanging(value);
          this.SendPropertyChanging();
					this._zipCode = value;
          this.SendPropertyChanged("zipCode");
          this.OnzipCodeChanged();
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
          this.SendPropertyChanging();
					this._mobileTel = value;
          this.SendPropertyChanged("mobileTel");
          this.OnmobileTelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workTel", DbType="NVarChar(50)")]
		public string workTel
		{
			get
			{
				return this._workTel;
			}
			set
			{
				if ((this._workTel != value))
				{
          this.OnworkTelChanging(value);
          this.SendPropertyChanging();
					this._workTel = value;
          this.SendPropertyChanged("workTel");
          this.OnworkTelChanged();
				}
			}
		}
		
		/// <summary>
		/// The column type Float maps to a double here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleMoney", DbType="Float")]
		public System.Nullable<double> saleMoney
		{
			get
			{
				return this._saleMoney;
			}
			set
			{
				// Under lifted double comparison, NaN != NaN is true. Assigning NaN when the field
				// already holds NaN therefore runs the whole notification sequence every time.
				if ((this._saleMoney != value))
				{
          this.OnsaleMoneyChanging(value);
          this.SendPropertyChanging();
					this._saleMoney = value;
          this.SendPropertyChanged("saleMoney");
          this.OnsaleMoneyChanged();
				}
			}
		}
		
		/// <summary>
		/// The signing date is held as free text up to 50 characters. Nothing here parses or
		/// validates it, and comparisons are plain string comparisons.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_signingDate", DbType="NVarChar(50)")]
		public string signingDate
		{
			get
			{
				return this._signingDate;
			}
			set
			{
				if ((this._signingDate != value))
				{
          this.OnsigningDateChanging(value);
          this.SendPropertyChanging();
					this._signingDate = value;
          this.SendPropertyChanged("signingDate");
          this.OnsigningDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Like signingDate, this date is kept as a string, so ordering or range checks must parse
		/// it first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_effecDate", DbType="NVarChar(50)")]
		public string effecDate
		{
			get
			{
				return this._effecDate;
			}
			set
			{
				if ((this._effecDate != value))
				{
          this.OneffecDateChanging(value);
          this.SendPropertyChanging();
					this._effecDate = value;
          this.SendPropertyChanged("effecDate");
          this.OneffecDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleReason", DbType="NVarChar(50)")]
		public string saleReason
		{
			get
			{
				return this._saleReason;
			}
			set
			{
				if ((this._saleReason != value))
				{
          this.OnsaleReasonChanging(value);
          this.SendPropertyChanging();
					this._saleReason = value;
          this.SendPropertyChanged("saleReason");
          this.OnsaleReasonChanged();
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
		
		/// <summary>
		/// Note allows up to 500 characters, wider than the other text columns. This limit is
		/// declared to the mapping only and is not checked in the setter.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> regDate
		{
			get
			{
				return this._regDate;
			}
			set
			{
				// DateTime equality compares Ticks only. Two values with the same ticks but a
				// different Kind count as equal, and no events fire.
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
		/// The change tracker can subscribe to this event so that it captures original values
		/// before the first edit to a tracked object.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual, so a subclass can change or extend how the pre-change
		/// notification is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
      if ((this.PropertyChanging != null))
			{
        // Every setter raises this with the shared empty-name arguments, never with a specific
        // property name.
        this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// propertyName is passed by each setter as a literal that matches its own property name.
		/// Renaming a property without updating that literal would send the old name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
      if ((this.PropertyChanged != null))
			{
        // A new PropertyChangedEventArgs is built on each call because, unlike the changing
        // notification, it carries the specific property name.
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
