/*
 * A LINQ to SQL entity for dbo.codeDictionary rows, keyed by a Guid rowID. Each row has a typeName
 * and a code, both NOT NULL, plus an optional codename, a note and a nullable int stopFlag. The
 * setters raise PropertyChanging before a changed value is stored and PropertyChanged after it, so
 * the DataContext can track edits.
 */
namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeDictionary")]
	public class codeDictionary : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private string _typeName;
		
		private string _code;
		
		private string _codename;
		
		private string _note;
		
		private System.Nullable<int> _stopFlag;
		
		/// <summary>
		/// rowID is the primary key, not typeName or code, so the mapping itself does not stop two
		/// rows from sharing the same typeName and code.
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
				// Guids compare by value, so assigning an equal Guid raises nothing.
				if ((this._rowID != value))
				{
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string typeName
		{
			get
			{
				return this._typeName;
			}
			set
			{
				if ((this._typeName != value))
				{
					this.SendPropertyChanging();
					this._typeName = value;
					this.SendPropertyChanged("typeName");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codename", DbType="NVarChar(50)")]
		public string codename
		{
			get
			{
				return this._codename;
			}
			set
			{
				if ((this._codename != value))
				{
					this.SendPropertyChanging();
					this._codename = value;
					this.SendPropertyChanged("codename");
				}
			}
		}
		
		/// <summary>
		/// The mapping allows note up to 500 characters, but this setter stores longer text without
		/// cutting it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_note", DbType="NVarChar(500)")]
		public string note
		{
			get
			{
				return this._note;
			}
			set
			{
				if ((this._note != value))
				{
					this.SendPropertyChanging();
					this._note = value;
					this.SendPropertyChanged("note");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stopFlag", DbType="Int")]
		public System.Nullable<int> stopFlag
		{
			get
			{
				return this._stopFlag;
			}
			set
			{
				// stopFlag compares as a nullable int: changing null to 0 raises both events, and
				// setting 0 again raises none.
				if ((this._stopFlag != value))
				{
					this.SendPropertyChanging();
					this._stopFlag = value;
					this.SendPropertyChanged("stopFlag");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// PropertyChanging carries the empty name from the shared args, while PropertyChanged
		/// names the property that changed.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
