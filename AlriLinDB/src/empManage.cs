/*
 * Maps each row of the dbo.empManage table to one LINQ to SQL entity, with one property per column
 * and a backing field per property. Every setter follows the same path: compare with the stored
 * value, raise PropertyChanging, write the field, then raise PropertyChanged with the property's
 * own name. A DataContext tracking the entity subscribes to these events to learn which objects
 * were modified before SubmitChanges. The key is the Guid rowID, while empNO is filled by the
 * database. Most date-like columns are stored as text, and only regDate is a real DateTime.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AlriLinDB
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.empManage")]
	public class empManage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance is reused for every PropertyChanging event. Its property name
		/// is empty, so listeners learn that something on the object is about to change but not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the primary key; it stays Guid.Empty until a caller assigns it.
		/// </summary>
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _unitCode;
		
		/// <summary>
		/// Backing field for the identity column; it holds 0 on a new object until the database
		/// supplies a value.
		/// </summary>
		private int _empNO;
		
		private string _empName;
		
		private string _sexName;
		
		private string _birthday;
		
		private string _familyAddress;
		
		private string _familyTel;
		
		private string _Mobile;
		
		private string _Email;
		
		private string _QQCode;
		
		private string _specialty;
		
		private string _hobby;
		
		private string _Degree;
		
		private string _hireDate;
		
		private string _contractDate;
		
		private string _afterChange;
		
		private string _bonusFormula;
		
		private string _Note;
		
		private string _regPerson;
		
		private System.Nullable<System.DateTime> _regDate;
		
		/// <summary>
		/// The constructor leaves every string and nullable field null, rowID as Guid.Empty and
		/// empNO as 0.
		/// </summary>
		public empManage()
		{
		}
		
		/// <summary>
		/// Primary key. It is NOT NULL and not marked as generated, so LINQ to SQL inserts whatever
		/// Guid the object holds; the caller has to assign a new one before inserting.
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
				// Events fire only when the value really differs, so assigning the current value
				// again does not mark the entity as changed.
				if ((this._rowID != value))
				{
					// PropertyChanging is raised before the field is overwritten, so a listener
					// still sees the original value at that moment.
					this.SendPropertyChanging();
					this._rowID = value;
					// The name passed here must match the property name exactly, or bindings and
					// listeners keyed on the name will miss the change.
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
				// Comparing with the lifted != operator treats null and null as equal, and treats
				// null and 0 as different, so moving from null to 0 raises both events.
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL and CanBeNull is false, so a null here cannot be stored in a row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string unitCode
		{
			get
			{
				return this._unitCode;
			}
			set
			{
				// For strings, != compares the text, so assigning equal text held in a different
				// string instance raises no events.
				if ((this._unitCode != value))
				{
					this.SendPropertyChanging();
					this._unitCode = value;
					this.SendPropertyChanged("unitCode");
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated means the database creates the number on insert, and AutoSync.Always reads
		/// it back after both insert and update. Any value set by hand is overwritten after each
		/// submit and does not decide the stored number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_empNO", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int empNO
		{
			get
			{
				return this._empNO;
			}
			set
			{
				if ((this._empNO != value))
				{
					this.SendPropertyChanging();
					this._empNO = value;
					this.SendPropertyChanged("empNO");
				}
			}
		}
		
		/// <summary>
		/// The employee name is a required column, like unitCode; the remaining string columns
		/// accept null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_empName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string empName
		{
			get
			{
				return this._empName;
			}
			set
			{
				if ((this._empName != value))
				{
					this.SendPropertyChanging();
					this._empName = value;
					this.SendPropertyChanged("empName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sexName", DbType="NVarChar(50)")]
		public string sexName
		{
			get
			{
				return this._sexName;
			}
			set
			{
				if ((this._sexName != value))
				{
					this.SendPropertyChanging();
					this._sexName = value;
					this.SendPropertyChanged("sexName");
				}
			}
		}
		
		/// <summary>
		/// The birthday is kept as NVarChar(50) text rather than a date, and nothing here checks
		/// its format.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_birthday", DbType="NVarChar(50)")]
		public string birthday
		{
			get
			{
				return this._birthday;
			}
			set
			{
				if ((this._birthday != value))
				{
					this.SendPropertyChanging();
					this._birthday = value;
					this.SendPropertyChanged("birthday");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_familyAddress", DbType="NVarChar(50)")]
		public string familyAddress
		{
			get
			{
				return this._familyAddress;
			}
			set
			{
				if ((this._familyAddress != value))
				{
					this.SendPropertyChanging();
					this._familyAddress = value;
					this.SendPropertyChanged("familyAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_familyTel", DbType="NVarChar(50)")]
		public string familyTel
		{
			get
			{
				return this._familyTel;
			}
			set
			{
				if ((this._familyTel != value))
				{
					this.SendPropertyChanging();
					this._familyTel = value;
					this.SendPropertyChanged("familyTel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mobile", DbType="NVarChar(50)")]
		public string Mobile
		{
			get
			{
				return this._Mobile;
			}
			set
			{
				if ((this._Mobile != value))
				{
					this.SendPropertyChanging();
					this._Mobile = value;
					this.SendPropertyChanged("Mobile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(50)")]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QQCode", DbType="NVarChar(50)")]
		public string QQCode
		{
			get
			{
				return this._QQCode;
			}
			set
			{
				if ((this._QQCode != value))
				{
					this.SendPropertyChanging();
					this._QQCode = value;
					this.SendPropertyChanged("QQCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_specialty", DbType="NVarChar(50)")]
		public string specialty
		{
			get
			{
				return this._specialty;
			}
			set
			{
				if ((this._specialty != value))
				{
					this.SendPropertyChanging();
					this._specialty = value;
					this.SendPropertyChanged("specialty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hobby", DbType="NVarChar(50)")]
		public string hobby
		{
			get
			{
				return this._hobby;
			}
			set
			{
				if ((this._hobby != value))
				{
					this.SendPropertyChanging();
					this._hobby = value;
					this.SendPropertyChanged("hobby");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Degree", DbType="NVarChar(50)")]
		public string Degree
		{
			get
			{
				return this._Degree;
			}
			set
			{
				if ((this._Degree != value))
				{
					this.SendPropertyChanging();
					this._Degree = value;
					this.SendPropertyChanged("Degree");
				}
			}
		}
		
		/// <summary>
		/// The hire date is also free text, so sorting or comparing by it works on characters, not
		/// on calendar order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hireDate", DbType="NVarChar(50)")]
		public string hireDate
		{
			get
			{
				return this._hireDate;
			}
			set
			{
				if ((this._hireDate != value))
				{
					this.SendPropertyChanging();
					this._hireDate = value;
					this.SendPropertyChanged("hireDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contractDate", DbType="NVarChar(50)")]
		public string contractDate
		{
			get
			{
				return this._contractDate;
			}
			set
			{
				if ((this._contractDate != value))
				{
					this.SendPropertyChanging();
					this._contractDate = value;
					this.SendPropertyChanged("contractDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_afterChange", DbType="NVarChar(50)")]
		public string afterChange
		{
			get
			{
				return this._afterChange;
			}
			set
			{
				if ((this._afterChange != value))
				{
					this.SendPropertyChanging();
					this._afterChange = value;
					this.SendPropertyChanged("afterChange");
				}
			}
		}
		
		/// <summary>
		/// The formula is stored only as a string; nothing in this entity parses or evaluates it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bonusFormula", DbType="NVarChar(50)")]
		public string bonusFormula
		{
			get
			{
				return this._bonusFormula;
			}
			set
			{
				if ((this._bonusFormula != value))
				{
					this.SendPropertyChanging();
					this._bonusFormula = value;
					this.SendPropertyChanged("bonusFormula");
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
		/// This is the only column mapped to a real DateTime, and it may be null.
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
				// Two null values count as equal, so no events fire; a null compared with any date
				// counts as different.
				if ((this._regDate != value))
				{
					this.SendPropertyChanging();
					this._regDate = value;
					this.SendPropertyChanged("regDate");
				}
			}
		}
		
		/// <summary>
		/// Raised with the shared empty-name arguments just before any mapped field changes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a field changes, and it carries the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Declared virtual so a subclass can add work to the notification. The null check skips
		/// raising the event when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is created for each call because each event carries its
		/// own property name.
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
