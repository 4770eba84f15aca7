/*
 * Maps two database tables to change-notifying entity classes for LINQ to SQL: emailArg holds one
 * row of dbo.emailArg and housePayment holds one row of dbo.housePayment. Each public property is
 * bound by its Column attribute to a private field, which the DataContext reads and writes
 * directly when loading rows, while application code goes through the setters. Every setter
 * follows the same order: compare with the current value, raise PropertyChanging, store, then
 * raise PropertyChanged with the property's name. The two classes share no state; each has its own
 * static changing-event argument and its own pair of events.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AlriLinDB
{
    /// <summary>
    /// The Table attribute binds the class to dbo.emailArg; under attribute mapping only members
    /// carrying a Column attribute take part in queries, inserts and updates, so a property added
    /// without one is ignored by the mapping.
    /// </summary>
    [Table(Name="dbo.emailArg")]
    public class emailArg : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One args object is created once and passed for every changing notification of every
        /// instance, so a set does not allocate here. Because the same instance is used for all
        /// properties, it cannot tell a PropertyChanging handler which member is about to change;
        /// that name arrives only in the PropertyChanged that follows.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Each backing field is named in a Column attribute's Storage, so LINQ to SQL fills the
        /// field directly when it materializes a row and no change events fire while loading.
        /// </summary>
        private System.Guid _rowID;
        
        /// <summary>
        /// Nullable because the state column is Int without NOT NULL; null here stands for a
        /// database NULL, distinct from 0.
        /// </summary>
        private System.Nullable<int> _state;
        
        private string _serverName;
        
        private string _useName;
        
        private string _Password;
        
        private string _putEmail;
        
        private string _auditEmail;

        /// <summary>
        /// Empty constructor: every field starts at its default (the Guid default for the key, null
        /// for strings and nullable numbers) until a caller assigns it or a row is loaded into it.
        /// </summary>
        public emailArg()
        {
        }

        /// <summary>
        /// IsPrimaryKey makes rowID the key the DataContext uses to identify this object in its
        /// identity cache and to locate its row in UPDATE and DELETE statements.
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
                // Guid compares by value, so reassigning the same key raises neither event.
                if ((this._rowID != value))
                {
                    // Changing is raised before the field is written so that listeners, including
                    // a DataContext tracking the entity, can still read the old value at that
                    // moment.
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
                // Lifted comparison on int?: null to null is equal and silent, while null to 0 or
                // 3 to null counts as a change. For example, state going from null to 0 raises
                // PropertyChanging, stores 0, then raises PropertyChanged with "state".
                if ((this._state != value))
                {
                    this.SendPropertyChanging();
                    this._state = value;
                    this.SendPropertyChanged("state");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serverName", DbType="NVarChar(50)")]
        public string serverName
        {
            get
            {
                return this._serverName;
            }
            set
            {
                // String != compares contents ordinally, so assigning an equal string held in a
                // different instance raises nothing, while strings differing only in case, such as
                // "Mail" and "mail", count as a change.
                if ((this._serverName != value))
                {
                    this.SendPropertyChanging();
                    this._serverName = value;
                    this.SendPropertyChanged("serverName");
                }
            }
        }
        
        /// <summary>
        /// The setter checks no length; the 50-character limit exists only in the column definition
        /// given in DbType.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_useName", DbType="NVarChar(50)")]
        public string useName
        {
            get
            {
                return this._useName;
            }
            set
            {
                if ((this._useName != value))
                {
                    this.SendPropertyChanging();
                    this._useName = value;
                    this.SendPropertyChanged("useName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(50)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_putEmail", DbType="NVarChar(50)")]
        public string putEmail
        {
            get
            {
                return this._putEmail;
            }
            set
            {
                if ((this._putEmail != value))
                {
                    this.SendPropertyChanging();
                    this._putEmail = value;
                    this.SendPropertyChanged("putEmail");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditEmail", DbType="NVarChar(50)")]
        public string auditEmail
        {
            get
            {
                return this._auditEmail;
            }
            set
            {
                if ((this._auditEmail != value))
                {
                    this.SendPropertyChanging();
                    this._auditEmail = value;
                    this.SendPropertyChanged("auditEmail");
                }
            }
        }

        /// <summary>
        /// Raised before a mapped field changes; subscribers always receive the shared args object
        /// rather than a property name.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the field has been written, carrying the property's name as a string
        /// literal written in each setter, so renaming a property without editing its literal would
        /// keep sending the old name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived class can extend or replace the notification; the null check means
        /// that, with no subscribers, a set only updates the field.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object is allocated per call because each one carries a different property
        /// name, unlike the changing side, which reuses one instance.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Same pattern as emailArg, mapped to dbo.housePayment: a Guid key, a state, three required
    /// text columns, and nullable amounts, date strings, year counts and bank names.
    /// </summary>
    [Table(Name = "dbo.housePayment")]
    public class housePayment : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A separate static instance from the one in emailArg, used the same way for every
        /// property of this class.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _rowID;

        private System.Nullable<int> _state;

        /// <summary>
        /// Backs a NOT NULL column, yet as a reference type it starts null in a new instance and
        /// stays null until a caller or a loaded row sets it.
        /// </summary>
        private string _businessNo;

        private string _houseNo;

        private string _houseName;

        /// <summary>
        /// Float columns map to double?, so amounts are held as binary floating-point values and
        /// null means no amount is stored.
        /// </summary>
        private System.Nullable<double> _depositMoney;

        /// <summary>
        /// Dates are kept as text in NVarChar(50) columns; no parsing or format check happens here,
        /// so the stored form is whatever string the caller assigns.
        /// </summary>
        private string _depositDate;

        private System.Nullable<double> _oneMoney;

        private string _oneMoneyDate;

        private System.Nullable<double> _twoMoney;

        private string _twoMoneyDate;

        private System.Nullable<double> _threeMoney;

        private string _threeMoneyDate;

        private System.Nullable<double> _publicMoney;

        /// <summary>
        /// Year counts are whole numbers in nullable Int columns, unlike the amount columns, which
        /// are doubles.
        /// </summary>
        private System.Nullable<int> _publicYears;

        private string _publicBank;

        private System.Nullable<double> _loansMoney;

        private System.Nullable<int> _loansYears;

        private string _loansBank;

        public housePayment()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_rowID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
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
                    this.SendPropertyChanging();
                    this._rowID = value;
                    this.SendPropertyChanged("rowID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_state", DbType = "Int")]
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
                    this.SendPropertyChanging();
                    this._state = value;
                    this.SendPropertyChanged("state");
                }
            }
        }

        /// <summary>
        /// CanBeNull = false tells the mapping the column holds no NULL, but the setter itself
        /// accepts null without checking.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_businessNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanging();
                    this._businessNo = value;
                    this.SendPropertyChanged("businessNo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_houseNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_houseName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_depositMoney", DbType = "Float")]
        public System.Nullable<double> depositMoney
        {
            get
            {
                return this._depositMoney;
            }
            set
            {
                // For double? the lifted != treats NaN as unequal to itself, so assigning NaN when
                // the field already holds NaN still raises both events, while null to null stays
                // silent.
                if ((this._depositMoney != value))
                {
                    this.SendPropertyChanging();
                    this._depositMoney = value;
                    this.SendPropertyChanged("depositMoney");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_depositDate", DbType = "NVarChar(50)")]
        public string depositDate
        {
            get
            {
                return this._depositDate;
            }
            set
            {
                // Date strings follow the string rule: an identical string assigned again raises
                // nothing, but "2020-1-1" and "2020-01-01" count as different values.
                if ((this._depositDate != value))
                {
                    this.SendPropertyChanging();
                    this._depositDate = value;
                    this.SendPropertyChanged("depositDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_oneMoney", DbType = "Float")]
        public System.Nullable<double> oneMoney
        {
            get
            {
                return this._oneMoney;
            }
            set
            {
                if ((this._oneMoney != value))
                {
                    this.SendPropertyChanging();
                    this._oneMoney = value;
                    this.SendPropertyChanged("oneMoney");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_oneMoneyDate", DbType = "NVarChar(50)")]
        public string oneMoneyDate
        {
            get
            {
                return this._oneMoneyDate;
            }
            set
            {
                if ((this._oneMoneyDate != value))
                {
                    this.SendPropertyChanging();
                    this._oneMoneyDate = value;
                    this.SendPropertyChanged("oneMoneyDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_twoMoney", DbType = "Float")]
        public System.Nullable<double> twoMoney
        {
            get
            {
                return this._twoMoney;
            }
            set
            {
                if ((this._twoMoney != value))
                {
                    this.SendPropertyChanging();
                    this._twoMoney = value;
                    this.SendPropertyChanged("twoMoney");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_twoMoneyDate", DbType = "NVarChar(50)")]
        public string twoMoneyDate
        {
            get
            {
                return this._twoMoneyDate;
            }
            set
            {
                if ((this._twoMoneyDate != value))
                {
                    this.SendPropertyChanging();
                    this._twoMoneyDate = value;
                    this.SendPropertyChanged("twoMoneyDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_threeMoney", DbType = "Float")]
        public System.Nullable<double> threeMoney
        {
            get
            {
                return this._threeMoney;
            }
            set
            {
                if ((this._threeMoney != value))
                {
                    this.SendPropertyChanging();
                    this._threeMoney = value;
                    this.SendPropertyChanged("threeMoney");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_threeMoneyDate", DbType = "NVarChar(50)")]
        public string threeMoneyDate
        {
            get
            {
                return this._threeMoneyDate;
            }
            set
            {
                if ((this._threeMoneyDate != value))
                {
                    this.SendPropertyChanging();
                    this._threeMoneyDate = value;
                    this.SendPropertyChanged("threeMoneyDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_publicMoney", DbType = "Float")]
        public System.Nullable<double> publicMoney
        {
            get
            {
                return this._publicMoney;
            }
            set
            {
                if ((this._publicMoney != value))
                {
                    this.SendPropertyChanging();
                    this._publicMoney = value;
                    this.SendPropertyChanged("publicMoney");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_publicYears", DbType = "Int")]
        public System.Nullable<int> publicYears
        {
            get
            {
                return this._publicYears;
            }
            set
            {
                // Same lifted int? comparison as state: replacing null with 0 years is a change,
                // replacing 0 with 0 is not.
                if ((this._publicYears != value))
                {
                    this.SendPropertyChanging();
                    this._publicYears = value;
                    this.SendPropertyChanged("publicYears");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_publicBank", DbType = "NVarChar(50)")]
        public string publicBank
        {
            get
            {
                return this._publicBank;
            }
            set
            {
                if ((this._publicBank != value))
                {
                    this.SendPropertyChanging();
                    this._publicBank = value;
                    this.SendPropertyChanged("publicBank");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_loansMoney", DbType = "Float")]
        public System.Nullable<double> loansMoney
        {
            get
            {
                return this._loansMoney;
            }
            set
            {
                if ((this._loansMoney != value))
                {
                    this.SendPropertyChanging();
                    this._loansMoney = value;
                    this.SendPropertyChanged("loansMoney");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_loansYears", DbType = "Int")]
        public System.Nullable<int> loansYears
        {
            get
            {
                return this._loansYears;
            }
            set
            {
                if ((this._loansYears != value))
                {
                    this.SendPropertyChanging();
                    this._loansYears = value;
                    this.SendPropertyChanged("loansYears");
                }
            }
        }

        /// <summary>
        /// Last mapped column; any added column needs its own backing field, a Column attribute
        /// naming that field in Storage, and the same changing, assign, changed sequence in its
        /// setter to keep notifications consistent.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_loansBank", DbType = "NVarChar(50)")]
        public string loansBank
        {
            get
            {
                return this._loansBank;
            }
            set
            {
                if ((this._loansBank != value))
                {
                    this.SendPropertyChanging();
                    this._loansBank = value;
                    this.SendPropertyChanged("loansBank");
                }
            }
        }

        /// <summary>
        /// Raised before any mapped field of a housePayment changes, always with the shared args
        /// object from this class.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the write with the property's literal name, so a handler can tell which of
        /// the columns was just updated.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same guard as in emailArg: without subscribers nothing is raised and the setter only
        /// stores the value.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds a fresh args object carrying the given name on each call; the name is passed
        /// through exactly as written in the setter.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
