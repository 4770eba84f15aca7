/*
 * Maps each private field to one column of a table row and exposes it through a property whose
 * setter always runs the same steps: compare with the stored value, raise PropertyChanging, store
 * the value, then raise PropertyChanged with the property's name. LINQ to SQL fills the private
 * fields directly through the Storage names when it reads rows, so loading a row raises no events,
 * while every later assignment through a property does. A DataContext that tracks the entity
 * listens to PropertyChanging to copy the original values before the first edit, which is why that
 * event must fire before any field is written. The class holds no logic linking one field to
 * another, so totals, discounts and flags hold only what callers put in them.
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
    /// No column sets IsVersion or UpdateCheck, so LINQ to SQL uses its default and checks every
    /// mapped column. An update or delete puts each original value in the WHERE clause. If another
    /// user changed any column of the row after it was loaded, SubmitChanges finds no matching row
    /// and raises a ChangeConflictException.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.houseSale")]
	public class houseSale : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance serves every PropertyChanging event of every houseSale, so raising
		/// the event allocates nothing. Its property name is empty, so a PropertyChanging listener
		/// learns that something on the object is about to change but not which property; a
		/// listener that needs the name must use PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Guid is a value type, so this key field always holds some value and the rowID setter's
		/// comparison never involves null.
		/// </summary>
		private System.Guid _rowID;
		
		/// <summary>
		/// Like every int and double field here it is nullable: null stands for a NULL column and
		/// is distinct from 0.
		/// </summary>
		private System.Nullable<int> _state;
		
		private string _businessNo;
		
		private string _houseNo;
		
		private string _houseName;
		
		private string _roomCode;
		
		private string _orderNo;
		
		private string _saleNo;
		
		private string _contractNo;
		
		private string _customerNo;
		
		private string _customerName;
		
		private string _cardID;
		
		private string _mobileTel;
		
		private string _workTel;
		
		private string _newsAddress;
		
		private string _zipCode;
		
		private string _VIPCardNo;
		
		private string _reserDate;
		
		private string _dueDate;
		
		private System.Nullable<int> _dueSaleFlag;
		
		private string _orderReason;
		
		private string _backReason;
		
		private string _backNote;
		
		private System.Nullable<double> _deductMoney;
		
		private System.Nullable<int> _returnFlag;
		
		private string _returnDate;
		
		private string _apprDate;
		
		private string _signingDate;
		
		private string _giveDate;
		
		private System.Nullable<double> _salePrice;
		
		private System.Nullable<double> _saleArea;
		
		private System.Nullable<double> _saleTotal;
		
		private System.Nullable<double> _moneyRoll;
		
		private System.Nullable<double> _motion;
		
		private System.Nullable<double> _motionCheap;
		
		private string _payMode;
		
		private System.Nullable<double> _payCheap;
		
		private System.Nullable<double> _VIPCheap;
		
		private System.Nullable<double> _otherCheap1;
		
		private System.Nullable<double> _otherCheap2;
		
		private System.Nullable<double> _otherCheap3;
		
		private System.Nullable<double> _otherCheap4;
		
		private System.Nullable<double> _otherCheap5;
		
		private System.Nullable<double> _returnRent;
		
		private System.Nullable<double> _returnMonth;
		
		private System.Nullable<double> _returnMoney;
		
		private System.Nullable<double> _cheapTotal;
		
		private System.Nullable<double> _endAdjust;
		
		private System.Nullable<double> _totalMoney;
		
		private System.Nullable<double> _ohterMoney;
		
		private string _contractState;
		
		private System.Nullable<int> _infoFlag;
		
		private string _infoLack;
		
		private System.Nullable<int> _PushMoneyFlag;
		
		private System.Nullable<int> _lendingFlag;
		
		private string _executeNote;
		
		private System.Nullable<double> _realArea;
		
		private System.Nullable<double> _realMoney;
		
		private System.Nullable<double> _adjustMoney;
		
		private System.Nullable<double> _depositMoney;
		
		private System.Nullable<double> _oneMoney;
		
		private System.Nullable<double> _twoMoney;
		
		private System.Nullable<double> _threeMoney;
		
		private System.Nullable<double> _publicMoney;
		
		private System.Nullable<double> _loansMoney;
		
		private string _salePerson;
		
		private System.Nullable<int> _auditFlag;
		
		private string _auditPerson;
		
		private string _auditDate;
		
		private string _Note;
		
		private string _regPerson;
		
		/// <summary>
		/// This is the only date held as DateTime rather than text, so it maps to a SQL DateTime
		/// column and compares by time in queries.
		/// </summary>
		private System.Nullable<System.DateTime> _regDate;
		
		private System.Nullable<double> _batchMoney;

		/// <summary>
		/// Nothing is set here, so a new instance starts with every string and nullable field null,
		/// including businessNo, houseNo and houseName, whose columns are NOT NULL. No events fire
		/// during construction because no setter runs.
		/// </summary>
		public houseSale()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey makes this the identity LINQ to SQL tracks. Within one DataContext, rows
		/// read with the same rowID come back as the same object, and updates and deletes find the
		/// row by this value. The DataContext refuses, at submit, a change to this member on an
		/// entity it already tracks.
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
				// Guid compares by value, so assigning the same key again fires no events and
				// leaves the entity unmodified in the change tracker.
				if ((this._rowID != value))
				{
					// This must come before the assignment. The tracker copies the entity's
					// current state on the first PropertyChanging; if the field were written
					// first, the copy would already hold the new value, the change would go
					// unnoticed and SubmitChanges would skip the update.
					this.SendPropertyChanging();
					// If a PropertyChanging handler throws, control never reaches this line, so
					// the old value stays in place.
					this._rowID = value;
					// It is raised after the store, so handlers that read rowID see the new value;
					// a PropertyChanged handler that throws cannot undo the assignment.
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
				// This is the lifted != on Nullable<int>. Null against null counts as equal and
				// fires nothing, but null against 0 counts as different, so setting state from
				// null to 0 raises both events and marks the row as changed.
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL with CanBeNull=false describes the column, yet the setter accepts null and
		/// leaves the check to the database. A null still held here at submit makes the insert or
		/// update fail.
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
				// String != compares contents, not references, and is case-sensitive. Assigning an
				// equal string raises nothing, while changing only the letter case raises both
				// events.
				if ((this._businessNo != value))
				{
					this.SendPropertyChanging();
					this._businessNo = value;
					this.SendPropertyChanged("businessNo");
				}
			}
		}
		
		/// <summary>
		/// The same NOT NULL rule as businessNo applies. Each of these columns is limited to 50
		/// characters and the setter never checks length, so SQL Server rejects longer text with a
		/// truncation error at submit.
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
					this.SendPropertyChanging();
					this._houseNo = value;
					this.SendPropertyChanged("houseNo");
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
					this.SendPropertyChanging();
					this._houseName = value;
					this.SendPropertyChanged("houseName");
				}
			}
		}
		
		/// <summary>
		/// From here on the string columns accept NULL, so null is a valid stored state that
		/// readers of these properties must handle.
		/// </summary>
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
					this.SendPropertyChanging();
					this._roomCode = value;
					this.SendPropertyChanged("roomCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderNo", DbType="NVarChar(50)")]
		public string orderNo
		{
			get
			{
				return this._orderNo;
			}
			set
			{
				if ((this._orderNo != value))
				{
					this.SendPropertyChanging();
					this._orderNo = value;
					this.SendPropertyChanged("orderNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleNo", DbType="NVarChar(50)")]
		public string saleNo
		{
			get
			{
				return this._saleNo;
			}
			set
			{
				if ((this._saleNo != value))
				{
					this.SendPropertyChanging();
					this._saleNo = value;
					this.SendPropertyChanged("saleNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contractNo", DbType="NVarChar(50)")]
		public string contractNo
		{
			get
			{
				return this._contractNo;
			}
			set
			{
				if ((this._contractNo != value))
				{
					this.SendPropertyChanging();
					this._contractNo = value;
					this.SendPropertyChanged("contractNo");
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
					this.SendPropertyChanging();
					this._customerNo = value;
					this.SendPropertyChanged("customerNo");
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
					this.SendPropertyChanging();
					this._customerName = value;
					this.SendPropertyChanged("customerName");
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
					this.SendPropertyChanging();
					this._cardID = value;
					this.SendPropertyChanged("cardID");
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
					this.SendPropertyChanging();
					this._mobileTel = value;
					this.SendPropertyChanged("mobileTel");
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
					this.SendPropertyChanging();
					this._workTel = value;
					this.SendPropertyChanged("workTel");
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
					this.SendPropertyChanging();
					this._newsAddress = value;
					this.SendPropertyChanged("newsAddress");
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
					this.SendPropertyChanging();
					this._zipCode = value;
					this.SendPropertyChanged("zipCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VIPCardNo", DbType="NVarChar(50)")]
		public string VIPCardNo
		{
			get
			{
				return this._VIPCardNo;
			}
			set
			{
				if ((this._VIPCardNo != value))
				{
					this.SendPropertyChanging();
					this._VIPCardNo = value;
					this.SendPropertyChanged("VIPCardNo");
				}
			}
		}
		
		/// <summary>
		/// This date and dueDate, apprDate, signingDate, giveDate, returnDate and auditDate are
		/// kept as text, so the class neither parses nor checks them. LINQ queries that order or
		/// compare them compare strings, and that order matches time order only if every writer
		/// uses one fixed-width, year-first, zero-padded format.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reserDate", DbType="NVarChar(50)")]
		public string reserDate
		{
			get
			{
				return this._reserDate;
			}
			set
			{
				if ((this._reserDate != value))
				{
					this.SendPropertyChanging();
					this._reserDate = value;
					this.SendPropertyChanged("reserDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dueDate", DbType="NVarChar(50)")]
		public string dueDate
		{
			get
			{
				return this._dueDate;
			}
			set
			{
				if ((this._dueDate != value))
				{
					this.SendPropertyChanging();
					this._dueDate = value;
					this.SendPropertyChanged("dueDate");
				}
			}
		}
		
		/// <summary>
		/// The setter does no range check, so any int or null is stored and sent to the database as
		/// is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dueSaleFlag", DbType="Int")]
		public System.Nullable<int> dueSaleFlag
		{
			get
			{
				return this._dueSaleFlag;
			}
			set
			{
				if ((this._dueSaleFlag != value))
				{
					this.SendPropertyChanging();
					this._dueSaleFlag = value;
					this.SendPropertyChanged("dueSaleFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderReason", DbType="NVarChar(50)")]
		public string orderReason
		{
			get
			{
				return this._orderReason;
			}
			set
			{
				if ((this._orderReason != value))
				{
					this.SendPropertyChanging();
					this._orderReason = value;
					this.SendPropertyChanged("orderReason");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_backReason", DbType="NVarChar(50)")]
		public string backReason
		{
			get
			{
				return this._backReason;
			}
			set
			{
				if ((this._backReason != value))
				{
					this.SendPropertyChanging();
					this._backReason = value;
					this.SendPropertyChanged("backReason");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_backNote", DbType="NVarChar(50)")]
		public string backNote
		{
			get
			{
				return this._backNote;
			}
			set
			{
				if ((this._backNote != value))
				{
					this.SendPropertyChanging();
					this._backNote = value;
					this.SendPropertyChanged("backNote");
				}
			}
		}
		
		/// <summary>
		/// Float maps to SQL float, the same 64-bit binary type as double, so values round-trip
		/// exactly but decimal amounts are approximate. For example, 0.1 + 0.2 stored here differs
		/// from 0.3, and the != check then reports a change even though both display as 0.3.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deductMoney", DbType="Float")]
		public System.Nullable<double> deductMoney
		{
			get
			{
				return this._deductMoney;
			}
			set
			{
				// The lifted comparison on double? never treats NaN as equal to itself, so
				// assigning NaN over NaN raises both events every time.
				if ((this._deductMoney != value))
				{
					this.SendPropertyChanging();
					this._deductMoney = value;
					this.SendPropertyChanged("deductMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnFlag", DbType="Int")]
		public System.Nullable<int> returnFlag
		{
			get
			{
				return this._returnFlag;
			}
			set
			{
				if ((this._returnFlag != value))
				{
					this.SendPropertyChanging();
					this._returnFlag = value;
					this.SendPropertyChanged("returnFlag");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other text dates, this column is VarChar, not NVarChar. It stores single-byte
		/// text in the column's code page, so characters outside that code page are not kept as
		/// entered.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnDate", DbType="VarChar(50)")]
		public string returnDate
		{
			get
			{
				return this._returnDate;
			}
			set
			{
				if ((this._returnDate != value))
				{
					this.SendPropertyChanging();
					this._returnDate = value;
					this.SendPropertyChanged("returnDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_apprDate", DbType="NVarChar(50)")]
		public string apprDate
		{
			get
			{
				return this._apprDate;
			}
			set
			{
				if ((this._apprDate != value))
				{
					this.SendPropertyChanging();
					this._apprDate = value;
					this.SendPropertyChanged("apprDate");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._signingDate = value;
					this.SendPropertyChanged("signingDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_giveDate", DbType="NVarChar(50)")]
		public string giveDate
		{
			get
			{
				return this._giveDate;
			}
			set
			{
				if ((this._giveDate != value))
				{
					this.SendPropertyChanging();
					this._giveDate = value;
					this.SendPropertyChanged("giveDate");
				}
			}
		}
		
		/// <summary>
		/// salePrice, saleArea and saleTotal are three separate columns, and nothing here ties them
		/// together. With salePrice 10000 and saleArea 90, the class stores whatever saleTotal the
		/// caller gives rather than 900000.
		/// </summary>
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
					this.SendPropertyChanging();
					this._salePrice = value;
					this.SendPropertyChanged("salePrice");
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
					this.SendPropertyChanging();
					this._saleArea = value;
					this.SendPropertyChanged("saleArea");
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
					this.SendPropertyChanging();
					this._saleTotal = value;
					this.SendPropertyChanged("saleTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_moneyRoll", DbType="Float")]
		public System.Nullable<double> moneyRoll
		{
			get
			{
				return this._moneyRoll;
			}
			set
			{
				if ((this._moneyRoll != value))
				{
					this.SendPropertyChanging();
					this._moneyRoll = value;
					this.SendPropertyChanged("moneyRoll");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_motion", DbType="Float")]
		public System.Nullable<double> motion
		{
			get
			{
				return this._motion;
			}
			set
			{
				if ((this._motion != value))
				{
					this.SendPropertyChanging();
					this._motion = value;
					this.SendPropertyChanged("motion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_motionCheap", DbType="Float")]
		public System.Nullable<double> motionCheap
		{
			get
			{
				return this._motionCheap;
			}
			set
			{
				if ((this._motionCheap != value))
				{
					this.SendPropertyChanging();
					this._motionCheap = value;
					this.SendPropertyChanged("motionCheap");
				}
			}
		}
		
		/// <summary>
		/// This is free text of up to 50 characters; the class never checks it against any list of
		/// values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payMode", DbType="NVarChar(50)")]
		public string payMode
		{
			get
			{
				return this._payMode;
			}
			set
			{
				if ((this._payMode != value))
				{
					this.SendPropertyChanging();
					this._payMode = value;
					this.SendPropertyChanged("payMode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payCheap", DbType="Float")]
		public System.Nullable<double> payCheap
		{
			get
			{
				return this._payCheap;
			}
			set
			{
				if ((this._payCheap != value))
				{
					this.SendPropertyChanging();
					this._payCheap = value;
					this.SendPropertyChanged("payCheap");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VIPCheap", DbType="Float")]
		public System.Nullable<double> VIPCheap
		{
			get
			{
				return this._VIPCheap;
			}
			set
			{
				if ((this._VIPCheap != value))
				{
					this.SendPropertyChanging();
					this._VIPCheap = value;
					this.SendPropertyChanged("VIPCheap");
				}
			}
		}
		
		/// <summary>
		/// The five otherCheap columns are separate slots with identical mapping, not an array, so
		/// code that sums them must name each property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_otherCheap1", DbType="Float")]
		public System.Nullable<double> otherCheap1
		{
			get
			{
				return this._otherCheap1;
			}
			set
			{
				if ((this._otherCheap1 != value))
				{
					this.SendPropertyChanging();
					this._otherCheap1 = value;
					this.SendPropertyChanged("otherCheap1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_otherCheap2", DbType="Float")]
		public System.Nullable<double> otherCheap2
		{
			get
			{
				return this._otherCheap2;
			}
			set
			{
				if ((this._otherCheap2 != value))
				{
					this.SendPropertyChanging();
					this._otherCheap2 = value;
					this.SendPropertyChanged("otherCheap2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_otherCheap3", DbType="Float")]
		public System.Nullable<double> otherCheap3
		{
			get
			{
				return this._otherCheap3;
			}
			set
			{
				if ((this._otherCheap3 != value))
				{
					this.SendPropertyChanging();
					this._otherCheap3 = value;
					this.SendPropertyChanged("otherCheap3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_otherCheap4", DbType="Float")]
		public System.Nullable<double> otherCheap4
		{
			get
			{
				return this._otherCheap4;
			}
			set
			{
				if ((this._otherCheap4 != value))
				{
					this.SendPropertyChanging();
					this._otherCheap4 = value;
					this.SendPropertyChanged("otherCheap4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_otherCheap5", DbType="Float")]
		public System.Nullable<double> otherCheap5
		{
			get
			{
				return this._otherCheap5;
			}
			set
			{
				if ((this._otherCheap5 != value))
				{
					this.SendPropertyChanging();
					this._otherCheap5 = value;
					this.SendPropertyChanged("otherCheap5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnRent", DbType="Float")]
		public System.Nullable<double> returnRent
		{
			get
			{
				return this._returnRent;
			}
			set
			{
				if ((this._returnRent != value))
				{
					this.SendPropertyChanging();
					this._returnRent = value;
					this.SendPropertyChanged("returnRent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnMonth", DbType="Float")]
		public System.Nullable<double> returnMonth
		{
			get
			{
				return this._returnMonth;
			}
			set
			{
				if ((this._returnMonth != value))
				{
					this.SendPropertyChanging();
					this._returnMonth = value;
					this.SendPropertyChanged("returnMonth");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnMoney", DbType="Float")]
		public System.Nullable<double> returnMoney
		{
			get
			{
				return this._returnMoney;
			}
			set
			{
				if ((this._returnMoney != value))
				{
					this.SendPropertyChanging();
					this._returnMoney = value;
					this.SendPropertyChanged("returnMoney");
				}
			}
		}
		
		/// <summary>
		/// This is stored apart from the discount fields, and no code in this class adds them up.
		/// After payCheap, VIPCheap or an otherCheap value changes, cheapTotal keeps its old value
		/// until a caller assigns it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cheapTotal", DbType="Float")]
		public System.Nullable<double> cheapTotal
		{
			get
			{
				return this._cheapTotal;
			}
			set
			{
				if ((this._cheapTotal != value))
				{
					this.SendPropertyChanging();
					this._cheapTotal = value;
					this.SendPropertyChanged("cheapTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endAdjust", DbType="Float")]
		public System.Nullable<double> endAdjust
		{
			get
			{
				return this._endAdjust;
			}
			set
			{
				if ((this._endAdjust != value))
				{
					this.SendPropertyChanging();
					this._endAdjust = value;
					this.SendPropertyChanged("endAdjust");
				}
			}
		}
		
		/// <summary>
		/// Like every money field, it changes only when assigned, so setting endAdjust or a
		/// discount leaves it as it was. Each assignment raises its own pair of events, so
		/// listeners see one PropertyChanged per property set, never one per group.
		/// </summary>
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
					this.SendPropertyChanging();
					this._totalMoney = value;
					this.SendPropertyChanged("totalMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ohterMoney", DbType="Float")]
		public System.Nullable<double> ohterMoney
		{
			get
			{
				return this._ohterMoney;
			}
			set
			{
				if ((this._ohterMoney != value))
				{
					this.SendPropertyChanging();
					this._ohterMoney = value;
					this.SendPropertyChanged("ohterMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contractState", DbType="NVarChar(50)")]
		public string contractState
		{
			get
			{
				return this._contractState;
			}
			set
			{
				if ((this._contractState != value))
				{
					this.SendPropertyChanging();
					this._contractState = value;
					this.SendPropertyChanged("contractState");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_infoFlag", DbType="Int")]
		public System.Nullable<int> infoFlag
		{
			get
			{
				return this._infoFlag;
			}
			set
			{
				if ((this._infoFlag != value))
				{
					this.SendPropertyChanging();
					this._infoFlag = value;
					this.SendPropertyChanged("infoFlag");
				}
			}
		}
		
		/// <summary>
		/// This is the only column allowed 500 characters; the other text columns stop at 50.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_infoLack", DbType="NVarChar(500)")]
		public string infoLack
		{
			get
			{
				return this._infoLack;
			}
			set
			{
				if ((this._infoLack != value))
				{
					this.SendPropertyChanging();
					this._infoLack = value;
					this.SendPropertyChanged("infoLack");
				}
			}
		}
		
		/// <summary>
		/// The name raised below keeps the capital P of the property, so listeners that filter
		/// PropertyChanged by name must match that case exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PushMoneyFlag", DbType="Int")]
		public System.Nullable<int> PushMoneyFlag
		{
			get
			{
				return this._PushMoneyFlag;
			}
			set
			{
				if ((this._PushMoneyFlag != value))
				{
					this.SendPropertyChanging();
					this._PushMoneyFlag = value;
					this.SendPropertyChanged("PushMoneyFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lendingFlag", DbType="Int")]
		public System.Nullable<int> lendingFlag
		{
			get
			{
				return this._lendingFlag;
			}
			set
			{
				if ((this._lendingFlag != value))
				{
					this.SendPropertyChanging();
					this._lendingFlag = value;
					this.SendPropertyChanged("lendingFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_executeNote", DbType="NVarChar(50)")]
		public string executeNote
		{
			get
			{
				return this._executeNote;
			}
			set
			{
				if ((this._executeNote != value))
				{
					this.SendPropertyChanging();
					this._executeNote = value;
					this.SendPropertyChanged("executeNote");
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
					this.SendPropertyChanging();
					this._realArea = value;
					this.SendPropertyChanged("realArea");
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
					this.SendPropertyChanging();
					this._realMoney = value;
					this.SendPropertyChanged("realMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adjustMoney", DbType="Float")]
		public System.Nullable<double> adjustMoney
		{
			get
			{
				return this._adjustMoney;
			}
			set
			{
				if ((this._adjustMoney != value))
				{
					this.SendPropertyChanging();
					this._adjustMoney = value;
					this.SendPropertyChanged("adjustMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_depositMoney", DbType="Float")]
		public System.Nullable<double> depositMoney
		{
			get
			{
				return this._depositMoney;
			}
			set
			{
				if ((this._depositMoney != value))
				{
					this.SendPropertyChanging();
					this._depositMoney = value;
					this.SendPropertyChanged("depositMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oneMoney", DbType="Float")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_twoMoney", DbType="Float")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_threeMoney", DbType="Float")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_publicMoney", DbType="Float")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_loansMoney", DbType="Float")]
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
					this.SendPropertyChanging();
					this._salePerson = value;
					this.SendPropertyChanged("salePerson");
				}
			}
		}
		
		/// <summary>
		/// Setting auditFlag does not touch auditPerson or auditDate. The three columns change only
		/// through their own setters, so recording an audit takes three assignments and raises
		/// three pairs of events.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditDate", DbType="NVarChar(50)")]
		public string auditDate
		{
			get
			{
				return this._auditDate;
			}
			set
			{
				if ((this._auditDate != value))
				{
					this.SendPropertyChanging();
					this._auditDate = value;
					this.SendPropertyChanged("auditDate");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._regPerson = value;
					this.SendPropertyChanged("regPerson");
				}
			}
		}
		
		/// <summary>
		/// Null is stored as NULL. SQL DateTime accepts only years from 1753 on, so a
		/// DateTime.MinValue here, which .NET allows, makes SubmitChanges fail with an out-of-range
		/// error.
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
					this.SendPropertyChanging();
					this._regDate = value;
					this.SendPropertyChanged("regDate");
				}
			}
		}
		
		/// <summary>
		/// This is the last mapped column and it follows the same compare, notify, store, notify
		/// pattern. A column added after it needs a field, a ColumnAttribute whose Storage names
		/// that field, and a setter that raises PropertyChanging before writing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_batchMoney", DbType="Float")]
		public System.Nullable<double> batchMoney
		{
			get
			{
				return this._batchMoney;
			}
			set
			{
				if ((this._batchMoney != value))
				{
					this.SendPropertyChanging();
					this._batchMoney = value;
					this.SendPropertyChanged("batchMoney");
				}
			}
		}
		
		/// <summary>
		/// It is raised with the shared empty-named args before any field changes; a DataContext
		/// that tracks this entity subscribes here.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// It is raised after a field has been stored and carries the changed property's name, so
		/// listeners can tell which column moved.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// It is protected and virtual, so a derived class can override it to see every assignment.
		/// An exception thrown from it stops the setter before the field is written.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null test skips the call when nobody has subscribed, so an entity with no
			// listeners pays only for the value comparison in each setter.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each setter passes its name as a literal string, so renaming a property means changing
		/// that string too; otherwise listeners hear the old name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// New args are built on every change, unlike the shared changing args, because
				// each one carries a different property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
