#pragma warning disable 1591

namespace AlriLinDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Binds the class to the view by its schema-qualified name, which LINQ to SQL puts into every
	/// query it builds for this class. If the view is renamed or moved, queries fail at run time,
	/// not at compile time.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vi_houseDetail")]
	public class vi_houseDetail
	{
		
		/// <summary>
		/// Each backing field is filled by LINQ to SQL through the matching Storage string below.
		/// The field name and that string must match exactly, because a mismatch only shows up when
		/// the mapping is first used.
		/// </summary>
		private string _projectNo;
		
		private string _buildingsNo;
		
		private string _buildingsName;
		
		private string _buildingType;
		
		private string _layerCount;
		
		private string _houseType;
		
		private string _randMode;
		
		private string _JPGUrl;
		
		private string _unitNo;
		
		private string _unitName;
		
		private string _roomNum;
		
		/// <summary>
		/// Integer columns use Nullable&lt;int&gt;, so a NULL in the view arrives as null rather
		/// than 0. Reading Value on a null throws, so check HasValue first or use
		/// GetValueOrDefault.
		/// </summary>
		private System.Nullable<int> _lineCount;
		
		private System.Nullable<int> _columnCount;
		
		private System.Nullable<int> _columnFlag;
		
		private System.Nullable<int> _lineFlag;
		
		private string _houseNo;
		
		private string _houseState;
		
		private string _roomCode;
		
		private string _businessNo;
		
		private System.Nullable<int> _businessFlag;
		
		private string _houseName;
		
		private string _layerNum;
		
		private string _holdsNo;
		
		private string _holdsName;
		
		/// <summary>
		/// Area columns are SQL Float, which maps to double. They are held as
		/// Nullable&lt;double&gt; so that a NULL area stays distinct from an area of 0.
		/// </summary>
		private System.Nullable<double> _buildArea;
		
		private System.Nullable<double> _estBuildArea;
		
		private System.Nullable<double> _estSaleArea;
		
		private System.Nullable<double> _estSetArea;
		
		private System.Nullable<double> _saleArea;
		
		private System.Nullable<double> _setArea;
		
		private System.Nullable<double> _publicArea;
		
		private System.Nullable<double> _balconyArea;
		
		private string _toward;
		
		private System.Nullable<double> _layerHight;
		
		private System.Nullable<double> _agentPrice;
		
		private System.Nullable<double> _salePrice;
		
		private string _Note;
		
		private string _regPerson;
		
		/// <summary>
		/// A SQL DateTime value is read into a System.DateTime with Kind Unspecified, and no
		/// time-zone conversion is applied.
		/// </summary>
		private System.Nullable<System.DateTime> _regDate;
		
		private string _houseStateName;
		
		private string _Color;

		/// <summary>
		/// LINQ to SQL uses this public parameterless constructor to create one object per row
		/// before it fills the fields.
		/// </summary>
		public vi_houseDetail()
		{
		}
		
		/// <summary>
		/// This is one of six columns here marked NOT NULL with CanBeNull=false; the others are
		/// buildingsNo, buildingsName, unitNo, houseName and houseStateName. Every other column may
		/// come back null. The setter does not check the 50-character length in DbType.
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
				// The compare-then-assign form skips the write when the value is unchanged, and
				// the class raises no change events, so skipping is its only effect. String !=
				// compares text, so a different string instance with the same characters is not
				// assigned.
				if ((this._projectNo != value))
				{
					this._projectNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildingsNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string buildingsNo
		{
			get
			{
				return this._buildingsNo;
			}
			set
			{
				if ((this._buildingsNo != value))
				{
					this._buildingsNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildingsName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string buildingsName
		{
			get
			{
				return this._buildingsName;
			}
			set
			{
				if ((this._buildingsName != value))
				{
					this._buildingsName = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildingType", DbType="NVarChar(50)")]
		public string buildingType
		{
			get
			{
				return this._buildingType;
			}
			set
			{
				if ((this._buildingType != value))
				{
					this._buildingType = value;
				}
			}
		}	
		
		/// <summary>
		/// layerCount is text, not a number, so ordering by it sorts by characters. For example,
		/// "10" comes before "9", and a numeric sort needs a parse first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_layerCount", DbType="NVarChar(50)")]
		public string layerCount
		{
			get
			{
				return this._layerCount;
			}
			set
			{
				if ((this._layerCount != value))
				{
					this._layerCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_houseType", DbType="NVarChar(50)")]
		public string houseType
		{
			get
			{
				return this._houseType;
			}
			set
			{
				if ((this._houseType != value))
				{
					this._houseType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_randMode", DbType="NVarChar(50)")]
		public string randMode
		{
			get
			{
				return this._randMode;
			}
			set
			{
				if ((this._randMode != value))
				{
					this._randMode = value;
				}
			}
		}
		
		/// <summary>
		/// JPGUrl allows up to 500 characters, while most text columns here allow 50. The setter
		/// itself accepts any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JPGUrl", DbType="NVarChar(500)")]
		public string JPGUrl
		{
			get
			{
				return this._JPGUrl;
			}
			set
			{
				if ((this._JPGUrl != value))
				{
					this._JPGUrl = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string unitNo
		{
			get
			{
				return this._unitNo;
			}
			set
			{
				if ((this._unitNo != value))
				{
					this._unitNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitName", DbType="NVarChar(50)")]
		public string unitName
		{
			get
			{
				return this._unitName;
			}
			set
			{
				if ((this._unitName != value))
				{
					this._unitName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roomNum", DbType="NVarChar(50)")]
		public string roomNum
		{
			get
			{
				return this._roomNum;
			}
			set
			{
				if ((this._roomNum != value))
				{
					this._roomNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lineCount", DbType="Int")]
		public System.Nullable<int> lineCount
		{
			get
			{
				return this._lineCount;
			}
			set
			{
				// Comparison on Nullable<int> is lifted. If the field holds null and value is 0,
				// null != 0 is true and 0 is stored. When both are null they compare equal and the
				// write is skipped.
				if ((this._lineCount != value))
				{
					this._lineCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columnCount", DbType="Int")]
		public System.Nullable<int> columnCount
		{
			get
			{
				return this._columnCount;
			}
			set
			{
				if ((this._columnCount != value))
				{
					this._columnCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columnFlag", DbType="Int")]
		public System.Nullable<int> columnFlag
		{
			get
			{
				return this._columnFlag;
			}
			set
			{
				if ((this._columnFlag != value))
				{
					this._columnFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lineFlag", DbType="Int")]
		public System.Nullable<int> lineFlag
		{
			get
			{
				return this._lineFlag;
			}
			set
			{
				if ((this._lineFlag != value))
				{
					this._lineFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_houseNo", DbType="NVarChar(50)")]
		public string houseNo
		{
			get
			{
				return this._houseNo;
			}
			set
			{
				if ((this._houseNo != value))
				{
					this._houseNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_houseState", DbType="NVarChar(50)")]
		public string houseState
		{
			get
			{
				return this._houseState;
			}
			set
			{
				if ((this._houseState != value))
				{
					this._houseState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roomCode", DbType="NVarChar(50)")]
		public string roomCode
		{
			get
			{
				return this._roomCode;
			}
			set
			{
				if ((this._roomCode != value))
				{
					this._roomCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessNo", DbType="NVarChar(50)")]
		public string businessNo
		{
			get
			{
				return this._businessNo;
			}
			set
			{
				if ((this._businessNo != value))
				{
					this._businessNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessFlag", DbType="Int")]
		public System.Nullable<int> businessFlag
		{
			get
			{
				return this._businessFlag;
			}
			set
			{
				if ((this._businessFlag != value))
				{
					this._businessFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_houseName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string houseName
		{
			get
			{
				return this._houseName;
			}
			set
			{
				if ((this._houseName != value))
				{
					this._houseName = value;
				}
			}
		}
		
		/// <summary>
		/// layerNum is also text, so its values compare as strings, not as numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_layerNum", DbType="NVarChar(50)")]
		public string layerNum
		{
			get
			{
				return this._layerNum;
			}
			set
			{
				if ((this._layerNum != value))
				{
					this._layerNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_holdsNo", DbType="NVarChar(50)")]
		public string holdsNo
		{
			get
			{
				return this._holdsNo;
			}
			set
			{
				if ((this._holdsNo != value))
				{
					this._holdsNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_holdsName", DbType="NVarChar(50)")]
		public string holdsName
		{
			get
			{
				return this._holdsName;
			}
			set
			{
				if ((this._holdsName != value))
				{
					this._holdsName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildArea", DbType="Float")]
		public System.Nullable<double> buildArea
		{
			get
			{
				return this._buildArea;
			}
			set
			{
				// Lifted double comparison treats null against any number as a change. NaN != NaN
				// is true, so a NaN value is always written again.
				if ((this._buildArea != value))
				{
					this._buildArea = value;
				}
			}
		}
		
		/// <summary>
		/// The est-prefixed areas sit beside buildArea, saleArea and setArea as separate nullable
		/// columns. Nothing in this class links them or derives one from another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estBuildArea", DbType="Float")]
		public System.Nullable<double> estBuildArea
		{
			get
			{
				return this._estBuildArea;
			}
			set
			{
				if ((this._estBuildArea != value))
				{
					this._estBuildArea = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estSaleArea", DbType="Float")]
		public System.Nullable<double> estSaleArea
		{
			get
			{
				return this._estSaleArea;
			}
			set
			{
				if ((this._estSaleArea != value))
				{
					this._estSaleArea = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estSetArea", DbType="Float")]
		public System.Nullable<double> estSetArea
		{
			get
			{
				return this._estSetArea;
			}
			set
			{
				if ((this._estSetArea != value))
				{
					this._estSetArea = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleArea", DbType="Float")]
		public System.Nullable<double> saleArea
		{
			get
			{
				return this._saleArea;
			}
			set
			{
				if ((this._saleArea != value))
				{
					this._saleArea = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_setArea", DbType="Float")]
		public System.Nullable<double> setArea
		{
			get
			{
				return this._setArea;
			}
			set
			{
				if ((this._setArea != value))
				{
					this._setArea = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_publicArea", DbType="Float")]
		public System.Nullable<double> publicArea
		{
			get
			{
				return this._publicArea;
			}
			set
			{
				if ((this._publicArea != value))
				{
					this._publicArea = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_balconyArea", DbType="Float")]
		public System.Nullable<double> balconyArea
		{
			get
			{
				return this._balconyArea;
			}
			set
			{
				if ((this._balconyArea != value))
				{
					this._balconyArea = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_toward", DbType="NVarChar(50)")]
		public string toward
		{
			get
			{
				return this._toward;
			}
			set
			{
				if ((this._toward != value))
				{
					this._toward = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_layerHight", DbType="Float")]
		public System.Nullable<double> layerHight
		{
			get
			{
				return this._layerHight;
			}
			set
			{
				if ((this._layerHight != value))
				{
					this._layerHight = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_agentPrice", DbType="Float")]
		public System.Nullable<double> agentPrice
		{
			get
			{
				return this._agentPrice;
			}
			set
			{
				if ((this._agentPrice != value))
				{
					this._agentPrice = value;
				}
			}
		}
		
		/// <summary>
		/// Arithmetic with another nullable column lifts to null when either side is null. For
		/// example, 2.0 * null is null, so use GetValueOrDefault where 0 is wanted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salePrice", DbType="Float")]
		public System.Nullable<double> salePrice
		{
			get
			{
				return this._salePrice;
			}
			set
			{
				if ((this._salePrice != value))
				{
					this._salePrice = value;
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
					this._Note = value;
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
					this._regPerson = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> regDate
		{
			get
			{
				return this._regDate;
			}
			set
			{
				if ((this._regDate != value))
				{
					this._regDate = value;
				}
			}
		}
		
		/// <summary>
		/// houseState comes from a nullable column, but houseStateName is mapped NOT NULL, so it is
		/// filled for every row read from the view.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_houseStateName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string houseStateName
		{
			get
			{
				return this._houseStateName;
			}
			set
			{
				if ((this._houseStateName != value))
				{
					this._houseStateName = value;
				}
			}
		}
		
		/// <summary>
		/// Color is plain text of up to 50 characters as the view supplies it. Nothing here
		/// converts it into a colour type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color", DbType="NVarChar(50)")]
		public string Color
		{
			get
			{
				return this._Color;
			}
			set
			{
				if ((this._Color != value))
				{
					this._Color = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
