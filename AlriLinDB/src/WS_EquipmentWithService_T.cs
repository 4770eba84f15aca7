/*
 * Maps two database sources onto objects: a table of pricing modes keyed by a Guid, and an
 * operator view. In cheapMode, every setter compares the incoming value with the stored field and
 * acts only when they differ: it raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property name. A LINQ to SQL DataContext uses these notifications to
 * learn which entities changed before it submits updates. vi_operatorList declares no primary key
 * and raises no notifications, so its setters only store the value.
 */
namespace AlriLinDB {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.cheapMode")]
    public class cheapMode : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every PropertyChanging call, so no allocation happens per
        /// set; because its name is empty, listeners are not told which property is about to
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private System.Guid _rowID;
        
        private System.Nullable<int> _state;
        
        private string _projectNo;
        
        private string _cheapCode;
        
        private string _cheapName;
        
        private string _cheapType;
        
        private string _cheapFormula;

        public cheapMode()
        {
        }
        
        /// <summary>
        /// As the only primary key, this value identifies the row when updates and deletes are sent
        /// to the table.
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
                // Only a real change raises the events, so assigning the same value again does not
                // mark the entity as modified.
                if ((this._rowID != value))
                {
                    // Changing fires before the write so a listener can still read the old value;
                    // the Changed event follows once the new value is stored.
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
                // The comparison uses lifted nullable operators: null against null counts as equal
                // and raises nothing, while null against 0 counts as a change.
                if ((this._state != value))
                {
                    this.SendPropertyChanging();
                    this._state = value;
                    this.SendPropertyChanged("state");
                }
            }
        }
        
        /// <summary>
        /// The column is declared NOT NULL, so an entity inserted with this still null is refused
        /// by the database.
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
                // String inequality here is ordinal, so "A" to "a" or null to "" counts as a
                // change and raises both events.
                if ((this._projectNo != value))
                {
                    this.SendPropertyChanging();
                    this._projectNo = value;
                    this.SendPropertyChanged("projectNo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cheapCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cheapCode
        {
            get
            {
                return this._cheapCode;
            }
            set
            {
                if ((this._cheapCode != value))
                {
                    this.SendPropertyChanging();
                    this._cheapCode = value;
                    this.SendPropertyChanged("cheapCode");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cheapName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cheapName
        {
            get
            {
                return this._cheapName;
            }
            set
            {
                if ((this._cheapName != value))
                {
                    this.SendPropertyChanging();
                    this._cheapName = value;
                    this.SendPropertyChanged("cheapName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cheapType", DbType="NVarChar(50)")]
        public string cheapType
        {
            get
            {
                return this._cheapType;
            }
            set
            {
                if ((this._cheapType != value))
                {
                    this.SendPropertyChanging();
                    this._cheapType = value;
                    this.SendPropertyChanged("cheapType");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cheapFormula", DbType="NVarChar(500)")]
        public string cheapFormula
        {
            get
            {
                return this._cheapFormula;
            }
            set
            {
                if ((this._cheapFormula != value))
                {
                    this.SendPropertyChanging();
                    this._cheapFormula = value;
                    this.SendPropertyChanged("cheapFormula");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// With no subscribers the event is null and the call does nothing, so entities used
        /// outside a DataContext work the same way.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A new args object is built on each call so that it carries the name of the property that
        /// changed.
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
	/// No column is marked as primary key, so LINQ to SQL treats these objects as read-only: it can
	/// query them but cannot track or submit changes to them.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vi_operatorList")]
	public class vi_operatorList
	{
		private string _Number;

		private string _Name;

		private string _zzjg;

		/// <summary>
		/// Decimal(18,0) NOT NULL means the view always supplies a whole number of up to 18 digits,
		/// so a non-nullable decimal can hold every row.
		/// </summary>
		private decimal _EmpID;

		private string _yhlb;

		public vi_operatorList()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="NVarChar(15)")]
		public string Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				// The check only skips redundant writes; unlike cheapMode, no change events are
				// raised here.
				if ((this._Number != value))
				{
					this._Number = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(10)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zzjg", DbType="VarChar(50)")]
		public string zzjg
		{
			get
			{
				return this._zzjg;
			}
			set
			{
				if ((this._zzjg != value))
				{
					this._zzjg = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmpID", DbType="Decimal(18,0) NOT NULL")]
		public decimal EmpID
		{
			get
			{
				return this._EmpID;
			}
			set
			{
				if ((this._EmpID != value))
				{
					this._EmpID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_yhlb", DbType="VarChar(50)")]
		public string yhlb
		{
			get
			{
				return this._yhlb;
			}
			set
			{
				if ((this._yhlb != value))
				{
					this._yhlb = value;
				}
			}
		}
	}
}
