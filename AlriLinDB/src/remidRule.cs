/*
 * Maps rows of the dbo.remidRule table through LINQ to SQL attributes onto an entity with six
 * columns, with rowID as the primary key. Every property setter follows the same order: it
 * compares the new value with the stored field and, only when they differ, calls its partial
 * Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged with the
 * property name, then calls its partial Changed hook. The events let listeners observe each edit
 * before and after it is stored.
 */
#pragma warning disable 1591

namespace AlriLinDB {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.remidRule")]
	public partial class remidRule : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is sent for every PropertyChanging
		/// event, so listeners learn that some property is about to change but not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _ruleCode;
		
		private string _ruleName;
		
		private string _ruleFormula;

		private string _Note;

    #region Extensibility Method Definitions
    /// <summary>
    /// OnCreated is called at the end of the constructor, after all fields still hold their default
    /// values.
    /// </summary>
    partial void OnCreated();
    partial void OnrowIDChanging(System.Guid value);
    partial void OnrowIDChanged();
    partial void OnstateChanging(System.Nullable<int> value);
    partial void OnstateChanged();
    partial void OnruleCodeChanging(string value);
    partial void OnruleCodeChanged();
    partial void OnruleNameChanging(string value);
    partial void OnruleNameChanged();
    partial void OnruleFormulaChanging(string value);
    partial void OnruleFormulaChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    #endregion

		public remidRule()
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
				// Assigning an equal value raises no events and calls no hooks; assigning the same
				// Guid twice fires the sequence only once.
				if ((this._rowID != value))
				{
					this.OnrowIDChanging(value);
					// PropertyChanging is raised before the field is written, so a listener can
					// still read the old value at that moment.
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
				// Lifted nullable comparison: null against null counts as equal, while null
				// against 0 differs and fires the events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ruleCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ruleCode
		{
			get
			{
				return this._ruleCode;
			}
			set
			{
				// String inequality compares contents case-sensitively, so changing "A" to "a"
				// raises the events.
				if ((this._ruleCode != value))
				{
					this.OnruleCodeChanging(value);
					this.SendPropertyChanging();
					this._ruleCode = value;
					this.SendPropertyChanged("ruleCode");
					this.OnruleCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ruleName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ruleName
		{
			get
			{
				return this._ruleName;
			}
			set
			{
				if ((this._ruleName != value))
				{
					this.OnruleNameChanging(value);
					this.SendPropertyChanging();
					this._ruleName = value;
					this.SendPropertyChanged("ruleName");
					this.OnruleNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ruleFormula", DbType="NVarChar(50)")]
		public string ruleFormula
		{
			get
			{
				return this._ruleFormula;
			}
			set
			{
				if ((this._ruleFormula != value))
				{
					this.OnruleFormulaChanging(value);
					this.SendPropertyChanging();
					this._ruleFormula = value;
					this.SendPropertyChanged("ruleFormula");
					this.OnruleFormulaChanged();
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
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// With no subscribers the event is null and nothing is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, a new argument object carrying the property name is
				// created for each change.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
