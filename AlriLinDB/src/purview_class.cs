/*
 * Maps one row of the dbo.purview_class table for LINQ to SQL, keyed by the string ClassNo. Every
 * property setter follows the same order. It compares the new value with the stored one, raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property's name, so a
 * tracking DataContext records the state from before the change. ClassName, sort and bz map
 * columns that allow NULL.
 */
namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.purview_class")]
	public class purview_class : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _ClassNo;
		
		private string _ClassName;
		
		/// <summary>
		/// sort is nullable because its Int column allows NULL. The lifted != in the setter makes
		/// null to null raise nothing, while null to 0 raises both events.
		/// </summary>
		private System.Nullable<int> _sort;
		
		private string _bz;
		
		/// <summary>
		/// ClassNo is the identity of the row. LINQ to SQL rejects a change to it on an entity the
		/// context already tracks when the changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClassNo", DbType="VarChar(10) NOT NULL", IsPrimaryKey=true, CanBeNull=false)]
		public string ClassNo
		{
			get
			{
				return this._ClassNo;
			}
			set
			{
				if ((this._ClassNo != value))
				{
					this.SendPropertyChanging();
					this._ClassNo = value;
					this.SendPropertyChanged("ClassNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClassName", DbType="NVarChar(50)")]
		public string ClassName
		{
			get
			{
				return this._ClassName;
			}
			set
			{
				if ((this._ClassName != value))
				{
					this.SendPropertyChanging();
					this._ClassName = value;
					this.SendPropertyChanged("ClassName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sort", DbType="Int")]
		public System.Nullable<int> sort
		{
			get
			{
				return this._sort;
			}
			set
			{
				// Nullable comparison: 3 to 3 raises nothing, 3 to null raises both events.
				if ((this._sort != value))
				{
					this.SendPropertyChanging();
					this._sort = value;
					this.SendPropertyChanged("sort");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bz", DbType="NVarChar(50)")]
		public string bz
		{
			get
			{
				return this._bz;
			}
			set
			{
				if ((this._bz != value))
				{
					this.SendPropertyChanging();
					this._bz = value;
					this.SendPropertyChanged("bz");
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
