/*
 * Maps one row of the dbo.otherTaxDetail table to an object that LINQ to SQL can load, track and
 * write back. Each public property is one column. Its setter does nothing when the new value
 * equals the stored one; otherwise it raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property's name. The changing event always carries one shared argument
 * with an empty name, so listeners learn only that the entity is about to change. A DataContext
 * that listens to these events can record original values before the first edit instead of keeping
 * a copy of every loaded row.
 */
namespace AlriLinDB
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.otherTaxDetail")]
    public class otherTaxDetail : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Created once and shared by every instance and every setter, so raising PropertyChanging
        /// allocates nothing; its empty name means no particular property is reported.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private Guid _rowID;
        private int? _state;
        private string _projectNo;
        private string _modeCode;
        private string _modeName;
        private string _feeCode;
        private string _feeName;
        private string _feeNote;
        private string _feeFormula;
        private string _depostDate;
        private string _feeUnit;

        public otherTaxDetail()
        {
        }

        /// <summary>
        /// The only key column, so LINQ to SQL uses this Guid as the identity of the row when it
        /// updates or deletes.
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
                // Events fire only on a real change, so assigning an equal Guid again raises
                // nothing.
                if (this._rowID != value)
                {
                    this.SendPropertyChanging();
                    this._rowID = value;
                    this.SendPropertyChanged("rowID");
                }
            }
        }

        /// <summary>
        /// For int? the lifted != treats null and null as equal, so assigning null to a null state
        /// raises no events, while going from null to 0 does.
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

        [Column(Storage="_projectNo", DbType="NVarChar(50)")]
        public string projectNo
        {
            get
            {
                return this._projectNo;
            }
            set
            {
                if (this._projectNo != value)
                {
                    this.SendPropertyChanging();
                    this._projectNo = value;
                    this.SendPropertyChanged("projectNo");
                }
            }
        }

        /// <summary>
        /// modeCode, modeName, feeCode and feeName are marked NOT NULL with CanBeNull=false, yet
        /// their setters accept null, so this class does not keep them from being null.
        /// </summary>
        [Column(Storage="_modeCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string modeCode
        {
            get
            {
                return this._modeCode;
            }
            set
            {
                // String != compares characters ordinally, so "A1" replacing "a1" counts as a
                // change and raises both events.
                if (this._modeCode != value)
                {
                    this.SendPropertyChanging();
                    this._modeCode = value;
                    this.SendPropertyChanged("modeCode");
                }
            }
        }

        [Column(Storage="_modeName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string modeName
        {
            get
            {
                return this._modeName;
            }
            set
            {
                if (this._modeName != value)
                {
                    this.SendPropertyChanging();
                    this._modeName = value;
                    this.SendPropertyChanged("modeName");
                }
            }
        }

        [Column(Storage="_feeCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string feeCode
        {
            get
            {
                return this._feeCode;
            }
            set
            {
                if (this._feeCode != value)
                {
                    this.SendPropertyChanging();
                    this._feeCode = value;
                    this.SendPropertyChanged("feeCode");
                }
            }
        }

        [Column(Storage="_feeName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string feeName
        {
            get
            {
                return this._feeName;
            }
            set
            {
                if (this._feeName != value)
                {
                    this.SendPropertyChanging();
                    this._feeName = value;
                    this.SendPropertyChanged("feeName");
                }
            }
        }

        [Column(Storage="_feeNote", DbType="NVarChar(50)")]
        public string feeNote
        {
            get
            {
                return this._feeNote;
            }
            set
            {
                if (this._feeNote != value)
                {
                    this.SendPropertyChanging();
                    this._feeNote = value;
                    this.SendPropertyChanged("feeNote");
                }
            }
        }

        /// <summary>
        /// The widest text column here, at 500 characters; the formula is plain text that nothing
        /// in this class parses or checks.
        /// </summary>
        [Column(Storage="_feeFormula", DbType="NVarChar(500)")]
        public string feeFormula
        {
            get
            {
                return this._feeFormula;
            }
            set
            {
                if (this._feeFormula != value)
                {
                    this.SendPropertyChanging();
                    this._feeFormula = value;
                    this.SendPropertyChanged("feeFormula");
                }
            }
        }

        /// <summary>
        /// Stored as NVarChar text rather than a date type, so equality here and ordering in
        /// queries are by string.
        /// </summary>
        [Column(Storage="_depostDate", DbType="NVarChar(50)")]
        public string depostDate
        {
            get
            {
                return this._depostDate;
            }
            set
            {
                if (this._depostDate != value)
                {
                    this.SendPropertyChanging();
                    this._depostDate = value;
                    this.SendPropertyChanged("depostDate");
                }
            }
        }

        /// <summary>
        /// NChar(10) is fixed length, and SQL Server pads shorter values with spaces, so "kg" can
        /// be read back as "kg" plus eight spaces; assigning the unpadded "kg" afterwards then
        /// counts as a change.
        /// </summary>
        [Column(Storage="_feeUnit", DbType="NChar(10)")]
        public string feeUnit
        {
            get
            {
                return this._feeUnit;
            }
            set
            {
                if (this._feeUnit != value)
                {
                    this.SendPropertyChanging();
                    this._feeUnit = value;
                    this.SendPropertyChanged("feeUnit");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called before the field is overwritten, so a listener that reads the entity still sees
        /// the old value.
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
