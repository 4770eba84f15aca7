/*
 * Maps two database tables to in-memory records that a LINQ to SQL data context can load, track
 * and write back. One table holds a project's payment plans and the other its bonus rules. Every
 * mapped property keeps its value in a private field. Its setter raises PropertyChanging before
 * the write and PropertyChanged after it, and only when the value really changes. The data context
 * uses these events to find which objects to update on submit, so every write to a mapped field
 * must go through its property.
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

	/// <summary>
	/// Each instance stands for one row of dbo.payMode. The Storage name on each column lets LINQ
	/// to SQL fill the private field directly when it loads a row, so loading raises no change
	/// events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.payMode")]
	public class payMode : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single args object with an empty property name is shared by every PropertyChanging
		/// event of every instance, so the pre-change notice allocates nothing. Listeners learn
		/// which object is about to change, but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This is the primary key, which the data context uses to find the row for updates and
		/// deletes and to keep one object per key. LINQ to SQL does not allow the key of an already
		/// tracked object to change, so set it before the row is inserted.
		/// </summary>
		private System.Guid _rowID;
		
		/// <summary>
		/// The Int column allows NULL. The lifted != treats two nulls as equal and null against any
		/// number as different, so setting null twice raises events only once.
		/// </summary>
		private System.Nullable<int> _state;
		
		private string _projectNo;
		
		private string _modeCode;
		
		private string _modeName;
		
		private string _modeCheap;
		
		private string _depositMoney;
		
		private string _depostDate;
		
		private string _onePayMoney;
		
		private string _onePayDate;
		
		private string _twoPayMoney;
		
		private string _twoPayDate;
		
		private string _threePayMoney;
		
		private string _threePayDate;
		
		private string _publicMoney;
		
		private string _loansMoney;
		
		private string _Note;
		
		public payMode()
		{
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
				// Because the value is compared first, assigning the current value again raises no
				// events and does not mark the object as changed.
				if ((this._rowID != value))
				{
					// This notice must come before the field is overwritten. A tracking data
					// context copies the object's original values when it receives the notice, so
					// raising it after the write would record the new value as the original and
					// the change could be missed.
					this.SendPropertyChanging();
					this._rowID = value;
					// This name must match the property name exactly, because listeners such as
					// bound controls use it to find the value to refresh.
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
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectNo", DbType="NVarChar(50)")]
		public string projectNo
		{
			get
			{
				return this._projectNo;
			}
			set
			{
				// String != compares contents ordinally. An equal "A1" built elsewhere therefore
				// raises nothing, while "a1" counts as a change.
				if ((this._projectNo != value))
				{
					this.SendPropertyChanging();
					this._projectNo = value;
					this.SendPropertyChanged("projectNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_modeCode", DbType="NVarChar(50)")]
		public string modeCode
		{
			get
			{
				return this._modeCode;
			}
			set
			{
				if ((this._modeCode != value))
				{
					this.SendPropertyChanging();
					this._modeCode = value;
					this.SendPropertyChanged("modeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_modeName", DbType="NVarChar(50)")]
		public string modeName
		{
			get
			{
				return this._modeName;
			}
			set
			{
				if ((this._modeName != value))
				{
					this.SendPropertyChanging();
					this._modeName = value;
					this.SendPropertyChanged("modeName");
				}
			}
		}
		
		/// <summary>
		/// Like the amount and date columns that follow, this one is free text of up to 500
		/// characters. Nothing here parses or checks it, so any format is stored exactly as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_modeCheap", DbType="NVarChar(500)")]
		public string modeCheap
		{
			get
			{
				return this._modeCheap;
			}
			set
			{
				if ((this._modeCheap != value))
				{
					this.SendPropertyChanging();
					this._modeCheap = value;
					this.SendPropertyChanged("modeCheap");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_depositMoney", DbType="NVarChar(500)")]
		public string depositMoney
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
		
		/// <summary>
		/// No Name is given, so the column name is taken from the member name. Queries must use
		/// depostDate with this exact spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_depostDate", DbType="NVarChar(500)")]
		public string depostDate
		{
			get
			{
				return this._depostDate;
			}
			set
			{
				if ((this._depostDate != value))
				{
					this.SendPropertyChanging();
					this._depostDate = value;
					this.SendPropertyChanged("depostDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_onePayMoney", DbType="NVarChar(500)")]
		public string onePayMoney
		{
			get
			{
				return this._onePayMoney;
			}
			set
			{
				if ((this._onePayMoney != value))
				{
					this.SendPropertyChanging();
					this._onePayMoney = value;
					this.SendPropertyChanged("onePayMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_onePayDate", DbType="NVarChar(500)")]
		public string onePayDate
		{
			get
			{
				return this._onePayDate;
			}
			set
			{
				if ((this._onePayDate != value))
				{
					this.SendPropertyChanging();
					this._onePayDate = value;
					this.SendPropertyChanged("onePayDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_twoPayMoney", DbType="NVarChar(500)")]
		public string twoPayMoney
		{
			get
			{
				return this._twoPayMoney;
			}
			set
			{
				if ((this._twoPayMoney != value))
				{
					this.SendPropertyChanging();
					this._twoPayMoney = value;
					this.SendPropertyChanged("twoPayMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_twoPayDate", DbType="NVarChar(500)")]
		public string twoPayDate
		{
			get
			{
				return this._twoPayDate;
			}
			set
			{
				if ((this._twoPayDate != value))
				{
					this.SendPropertyChanging();
					this._twoPayDate = value;
					this.SendPropertyChanged("twoPayDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_threePayMoney", DbType="NVarChar(500)")]
		public string threePayMoney
		{
			get
			{
				return this._threePayMoney;
			}
			set
			{
				if ((this._threePayMoney != value))
				{
					this.SendPropertyChanging();
					this._threePayMoney = value;
					this.SendPropertyChanged("threePayMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_threePayDate", DbType="NVarChar(500)")]
		public string threePayDate
		{
			get
			{
				return this._threePayDate;
			}
			set
			{
				if ((this._threePayDate != value))
				{
					this.SendPropertyChanging();
					this._threePayDate = value;
					this.SendPropertyChanged("threePayDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_publicMoney", DbType="NVarChar(500)")]
		public string publicMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_loansMoney", DbType="NVarChar(500)")]
		public string loansMoney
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
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		/// <summary>
		/// Every setter raises this event before a write, always with the shared empty args. A
		/// tracking data context subscribes to it.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can add work to every change notice. If nothing has
		/// subscribed, as with an object never attached to a data context, the call does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This method allocates new args on each call, because each notice carries a different
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

	}

	/// <summary>
	/// Uses the same tracking pattern as payMode, for rows of dbo.bonusFormula. The two classes
	/// share no state: each has its own static args and its own events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.bonusFormula")]
	public class bonusFormula : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _projectNo;
		
		private string _code;
		
		private string _codeName;
		
		private string _ruleCondition;
		
		private string _bonusFormula1;
		
		private string _Note;
		
		public bonusFormula()
		{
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
				if ((this._rowID != value))
				{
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
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectNo", DbType="NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._projectNo = value;
					this.SendPropertyChanged("projectNo");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL and CanBeNull is false, so code must be set before the row is
		/// inserted. A null left here fails the insert when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				if ((this._code != value))
				{
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
				}
			}
		}
		
		/// <summary>
		/// The same NOT NULL rule as code applies here: both must hold values before submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codeName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string codeName
		{
			get
			{
				return this._codeName;
			}
			set
			{
				if ((this._codeName != value))
				{
					this.SendPropertyChanging();
					this._codeName = value;
					this.SendPropertyChanged("codeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ruleCondition", DbType="NVarChar(500)")]
		public string ruleCondition
		{
			get
			{
				return this._ruleCondition;
			}
			set
			{
				if ((this._ruleCondition != value))
				{
					this.SendPropertyChanging();
					this._ruleCondition = value;
					this.SendPropertyChanged("ruleCondition");
				}
			}
		}
		
		/// <summary>
		/// C# forbids a member with the same name as its enclosing class, so the property is named
		/// bonusFormula1. Name maps it back to the bonusFormula column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="bonusFormula", Storage="_bonusFormula1", DbType="NVarChar(500)")]
		public string bonusFormula1
		{
			get
			{
				return this._bonusFormula1;
			}
			set
			{
				if ((this._bonusFormula1 != value))
				{
					this.SendPropertyChanging();
					this._bonusFormula1 = value;
					// The event reports the member name bonusFormula1 rather than the column name,
					// because listeners look up properties on the object.
					this.SendPropertyChanged("bonusFormula1");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Every instance of bonusFormula shares this class's own empty args, separate from
				// those of payMode.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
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
