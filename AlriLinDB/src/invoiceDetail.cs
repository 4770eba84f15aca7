/*
 * Maps one row of the dbo.invoiceDetail table to an object that LINQ to SQL can load, track and
 * save: an invoice for a house, with an optional customer, an amount and audit columns. Every
 * column property uses the same setter: compare with the stored value, return if equal, otherwise
 * raise PropertyChanging, assign, then raise PropertyChanged with the property's name. Each column
 * names its backing field in Storage, so LINQ to SQL fills the fields directly when it loads rows,
 * and loading raises no events. Dates come in two forms: invoiceDate and auditDate are text, while
 * regDate is a real DateTime.
 */
namespace AlriLinDB
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.invoiceDetail")]
    public class invoiceDetail : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One argument object shared by all instances; its empty name tells a listener only that
        /// some column of this entity is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private Guid _rowID;
        private int? _state;
        private string _businessNo;
        private string _houseNo;
        private string _houseName;
        private string _customerNo;
        private string _customerName;
        private string _cardID;
        private string _invoiceDate;
        private string _invoiceNo;
        private string _invoiceNote;
        private int? _deleFlag;
        private string _regPerson;
        private string _auditPerson;
        private int? _auditFlag;
        private string _auditDate;
        private DateTime? _regDate;
        private double? _invoiceMoney;

        public invoiceDetail()
        {
        }

        /// <summary>
        /// Sole primary key; LINQ to SQL identifies the row by this Guid in updates and deletes.
        /// </summary>
        [Column(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public Guid rowID
        {
            get
            {
                return this._rowID;
            }
            set
            {
                // Guid != compares values, so a separately built but equal Guid raises no events.
                if (this._rowID != value)
                {
                    this.SendPropertyChanging();
                    this._rowID = value;
                    this.SendPropertyChanged("rowID");
                }
            }
        }

        /// <summary>
        /// Lifted int? comparison: null to null raises nothing, while null to 0 is a change.
        /// </summary>
        [Column(Storage="_state", DbType="Int")]
        public int? state
        {
            get
            {
                return this._state;
            }
            set
            {
                if (this._state != value)
                {
                    this.SendPropertyChanging();
                    this._state = value;
                    this.SendPropertyChanged("state");
                }
            }
        }

        /// <summary>
        /// businessNo, houseNo and houseName are the required columns besides the key;
        /// CanBeNull=false mirrors NOT NULL, but the setters take null, so this class does not keep
        /// them filled.
        /// </summary>
        [Column(Storage="_businessNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string businessNo
        {
            get
            {
                return this._businessNo;
            }
            set
            {
                if (this._businessNo != value)
                {
                    this.SendPropertyChanging();
                    this._businessNo = value;
                    this.SendPropertyChanged("businessNo");
                }
            }
        }

        [Column(Storage="_houseNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string houseNo
        {
            get
            {
                return this._houseNo;
            }
            set
            {
                if (this._houseNo != value)
                {
                    this.SendPropertyChanging();
                    this._houseNo = value;
                    this.SendPropertyChanged("houseNo");
                }
            }
        }

        [Column(Storage="_houseName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string houseName
        {
            get
            {
                return this._houseName;
            }
            set
            {
                if (this._houseName != value)
                {
                    this.SendPropertyChanging();
                    this._houseName = value;
                    this.SendPropertyChanged("houseName");
                }
            }
        }

        /// <summary>
        /// customerNo and customerName are nullable, so a row can name a house with no customer
        /// recorded.
        /// </summary>
        [Column(Storage="_customerNo", DbType="NVarChar(50)")]
        public string customerNo
        {
            get
            {
                return this._customerNo;
            }
            set
            {
                if (this._customerNo != value)
                {
                    this.SendPropertyChanging();
                    this._customerNo = value;
                    this.SendPropertyChanged("customerNo");
                }
            }
        }

        [Column(Storage="_customerName", DbType="NVarChar(50)")]
        public string customerName
        {
            get
            {
                return this._customerName;
            }
            set
            {
                if (this._customerName != value)
                {
                    this.SendPropertyChanging();
                    this._customerName = value;
                    this.SendPropertyChanged("customerName");
                }
            }
        }

        /// <summary>
        /// Free text of up to 50 characters; the class applies no format check.
        /// </summary>
        [Column(Storage="_cardID", DbType="NVarChar(50)")]
        public string cardID
        {
            get
            {
                return this._cardID;
            }
            set
            {
                if (this._cardID != value)
                {
                    this.SendPropertyChanging();
                    this._cardID = value;
                    this.SendPropertyChanged("cardID");
                }
            }
        }

        /// <summary>
        /// A date kept as NVarChar text, so its format is whatever the caller writes, and queries
        /// compare it as a string, not as a date.
        /// </summary>
        [Column(Storage="_invoiceDate", DbType="NVarChar(50)")]
        public string invoiceDate
        {
            get
            {
                return this._invoiceDate;
            }
            set
            {
                if (this._invoiceDate != value)
                {
                    this.SendPropertyChanging();
                    this._invoiceDate = value;
                    this.SendPropertyChanged("invoiceDate");
                }
            }
        }

        /// <summary>
        /// Nullable and not a key, so this class does not stop two rows from sharing an invoice
        /// number or leaving it empty.
        /// </summary>
        [Column(Storage="_invoiceNo", DbType="NVarChar(50)")]
        public string invoiceNo
        {
            get
            {
                return this._invoiceNo;
            }
            set
            {
                if (this._invoiceNo != value)
                {
                    this.SendPropertyChanging();
                    this._invoiceNo = value;
                    this.SendPropertyChanged("invoiceNo");
                }
            }
        }

        [Column(Storage="_invoiceNote", DbType="NVarChar(50)")]
        public string invoiceNote
        {
            get
            {
                return this._invoiceNote;
            }
            set
            {
                if (this._invoiceNote != value)
                {
                    this.SendPropertyChanging();
                    this._invoiceNote = value;
                    this.SendPropertyChanged("invoiceNote");
                }
            }
        }

        /// <summary>
        /// A plain nullable int; the class gives its values no meaning, so callers decide what each
        /// number stands for.
        /// </summary>
        [Column(Storage="_deleFlag", DbType="Int")]
        public int? deleFlag
        {
            get
            {
                return this._deleFlag;
            }
            set
            {
                if (this._deleFlag != value)
                {
                    this.SendPropertyChanging();
                    this._deleFlag = value;
                    this.SendPropertyChanged("deleFlag");
                }
            }
        }

        [Column(Storage="_regPerson", DbType="NVarChar(50)")]
        public string regPerson
        {
            get
            {
                return this._regPerson;
            }
            set
            {
                if (this._regPerson != value)
                {
                    this.SendPropertyChanging();
                    this._regPerson = value;
                    this.SendPropertyChanged("regPerson");
                }
            }
        }

        /// <summary>
        /// auditPerson, auditFlag and auditDate are independent columns; no setter updates one when
        /// another changes, so the caller must keep them consistent.
        /// </summary>
        [Column(Storage="_auditPerson", DbType="NVarChar(50)")]
        public string auditPerson
        {
            get
            {
                return this._auditPerson;
            }
            set
            {
                if (this._auditPerson != value)
                {
                    this.SendPropertyChanging();
                    this._auditPerson = value;
                    this.SendPropertyChanged("auditPerson");
                }
            }
        }

        [Column(Storage="_auditFlag", DbType="Int")]
        public int? auditFlag
        {
            get
            {
                return this._auditFlag;
            }
            set
            {
                if (this._auditFlag != value)
                {
                    this.SendPropertyChanging();
                    this._auditFlag = value;
                    this.SendPropertyChanged("auditFlag");
                }
            }
        }

        [Column(Storage="_auditDate", DbType="NVarChar(50)")]
        public string auditDate
        {
            get
            {
                return this._auditDate;
            }
            set
            {
                if (this._auditDate != value)
                {
                    this.SendPropertyChanging();
                    this._auditDate = value;
                    this.SendPropertyChanged("auditDate");
                }
            }
        }

        /// <summary>
        /// The only true date column; DateTime? compares by value, so reassigning the same instant
        /// raises nothing, while null to any date is a change.
        /// </summary>
        [Column(Storage="_regDate", DbType="DateTime")]
        public DateTime? regDate
        {
            get
            {
                return this._regDate;
            }
            set
            {
                if (this._regDate != value)
                {
                    this.SendPropertyChanging();
                    this._regDate = value;
                    this.SendPropertyChanged("regDate");
                }
            }
        }

        /// <summary>
        /// SQL Server Float is double precision, matching double?. Amounts are binary floating
        /// point, so 0.1 + 0.2 gives 0.30000000000000004, not 0.3. Because NaN never equals itself,
        /// assigning double.NaN raises both events every time, even when NaN is already stored.
        /// </summary>
        [Column(Storage="_invoiceMoney", DbType="Float")]
        public double? invoiceMoney
        {
            get
            {
                return this._invoiceMoney;
            }
            set
            {
                if (this._invoiceMoney != value)
                {
                    this.SendPropertyChanging();
                    this._invoiceMoney = value;
                    this.SendPropertyChanged("invoiceMoney");
                }
            }
        }

        /// <summary>
        /// Raised after a column's value is stored, carrying the property name for bindings and
        /// other listeners.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before a column changes; LINQ to SQL's change tracker listens here to snapshot
        /// original values before the first edit.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Allocates a new argument for each call; the names the setters pass must match the
        /// property names, or a binding will not pick up the change.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs before assignment so any listener still reads the old value; with no subscribers
        /// nothing is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    }
}
