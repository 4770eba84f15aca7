/*
 * A LINQ to SQL entity for the dbo.OperatorProject table, linking an empID to a project number and
 * name under a Guid row key. Each setter skips unchanged values, raises PropertyChanging before
 * storing and PropertyChanged with the property name after, and the DataContext's change tracking
 * and any data-bound UI listen to these events.
 */
namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OperatorProject")]
	public class OperatorProject : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty name serves every PropertyChanging call, so no new
		/// arguments object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private int _empID;
		
		private string _projectNo;
		
		private string _projectName;
		
		/// <summary>
		/// rowID is the primary key and is not marked as database-generated, so a new row needs its
		/// Guid set before insert.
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
				// Assigning the current value raises no events, so the row is not marked as
				// changed.
				if ((this._rowID != value))
				{
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_empID", DbType="Int NOT NULL")]
		public int empID
		{
			get
			{
				return this._empID;
			}
			set
			{
				if ((this._empID != value))
				{
					this.SendPropertyChanging();
					this._empID = value;
					this.SendPropertyChanged("empID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", DbType="NVarChar(50)")]
		public string projectName
		{
			get
			{
				return this._projectName;
			}
			set
			{
				if ((this._projectName != value))
				{
					this.SendPropertyChanging();
					this._projectName = value;
					this.SendPropertyChanged("projectName");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
