/*
 * A LINQ to SQL entity for dbo.PURVIEW, with a VarChar(10) key qxdm, a name column qxmc and an
 * NVarChar(MAX) text column. The setters skip unchanged values, raise PropertyChanging before each
 * store and raise PropertyChanged after it.
 */
namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PURVIEW")]
	public class PURVIEW : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _qxdm;
		
		private string _qxmc;
		
		private string _purview1;
		
		/// <summary>
		/// qxdm is the primary key, so within one DataContext two loads of the same code give the
		/// same object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qxdm", DbType="VarChar(10) NOT NULL", IsPrimaryKey=true, CanBeNull=false)]
		public string qxdm
		{
			get
			{
				return this._qxdm;
			}
			set
			{
				if ((this._qxdm != value))
				{
					this.SendPropertyChanging();
					this._qxdm = value;
					this.SendPropertyChanged("qxdm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qxmc", DbType="NVarChar(50)")]
		public string qxmc
		{
			get
			{
				return this._qxmc;
			}
			set
			{
				if ((this._qxmc != value))
				{
					this.SendPropertyChanging();
					this._qxmc = value;
					this.SendPropertyChanged("qxmc");
				}
			}
		}
		
		/// <summary>
		/// The property is purview1, but Name maps it to the column purview: LINQ queries use
		/// purview1, the generated SQL uses purview, and change notifications report "purview1".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_purview1", Name="purview", DbType="NVarChar(MAX)")]
		public string purview1
		{
			get
			{
				return this._purview1;
			}
			set
			{
				if ((this._purview1 != value))
				{
					this.SendPropertyChanging();
					this._purview1 = value;
					this.SendPropertyChanged("purview1");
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
