/*
 * A LINQ to SQL entity for dbo.PURVIEW_LIST, with an int key ID, a required dm code, optional text
 * columns dmyy, frmName, class and image, and two nullable ints, sort and sysBtn. As in the other
 * entities, each setter compares the new value with the stored field and does nothing when they
 * are equal. Otherwise it raises PropertyChanging before the write and PropertyChanged with the
 * property name afterwards.
 */
namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PURVIEW_LIST")]
	public class PURVIEW_LIST : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _dm;
		
		private string _dmyy;
		
		private string _frmName;
		
		private string _class;
		
		private System.Nullable<int> _sort;
		
		private string _image;
		
		private System.Nullable<int> _sysBtn;
		
		/// <summary>
		/// ID is the primary key and is not marked as database-generated, so an insert sends
		/// whatever ID the caller set, which is 0 by default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// dm is NOT NULL in the mapping, while the other string columns accept null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dm", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string dm
		{
			get
			{
				return this._dm;
			}
			set
			{
				if ((this._dm != value))
				{
					this.SendPropertyChanging();
					this._dm = value;
					this.SendPropertyChanged("dm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dmyy", DbType="NVarChar(50)")]
		public string dmyy
		{
			get
			{
				return this._dmyy;
			}
			set
			{
				if ((this._dmyy != value))
				{
					this.SendPropertyChanging();
					this._dmyy = value;
					this.SendPropertyChanged("dmyy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_frmName", DbType="NVarChar(200)")]
		public string frmName
		{
			get
			{
				return this._frmName;
			}
			set
			{
				if ((this._frmName != value))
				{
					this.SendPropertyChanging();
					this._frmName = value;
					this.SendPropertyChanged("frmName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_class", Name="[class]", DbType="VarChar(10)")]
		public string @class
		{
			get
			{
				return this._class;
			}
			set
			{
				if ((this._class != value))
				{
					this.SendPropertyChanging();
					this._class = value;
					this.SendPropertyChanged("class");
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
				// This is a nullable comparison: null against null counts as equal and raises no
				// events, while null against any number, including 0, counts as a change.
				if ((this._sort != value))
				{
					this.SendPropertyChanging();
					this._sort = value;
					this.SendPropertyChanged("sort");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_image", DbType="NVarChar(100)")]
		public string image
		{
			get
			{
				return this._image;
			}
			set
			{
				if ((this._image != value))
				{
					this.SendPropertyChanging();
					this._image = value;
					this.SendPropertyChanged("image");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sysBtn", DbType="Int")]
		public System.Nullable<int> sysBtn
		{
			get
			{
				return this._sysBtn;
			}
			set
			{
				if ((this._sysBtn != value))
				{
					this.SendPropertyChanging();
					this._sysBtn = value;
					this.SendPropertyChanged("sysBtn");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Both raisers check for subscribers first, so an entity with no DataContext or bound UI
		/// attached raises nothing.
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
