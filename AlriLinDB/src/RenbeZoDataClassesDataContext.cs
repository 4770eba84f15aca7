/*
 * Gives the property sales database typed, queryable access through LINQ to SQL: one property per
 * table or view, plus methods that call stored procedures and functions by name. Every constructor
 * hands the base context the same mapping source and then calls OnCreated, so all instances share
 * one attribute-based model and the same setup hook. Table properties only hand out the context's
 * table object, so nothing reaches the database until a query built on it is enumerated or changes
 * are submitted. Procedure wrappers pass their own method metadata to ExecuteMethodCall, so the
 * attributes on each method, not its body, set the procedure name, parameter types and result
 * shape. Warning 1591 (missing XML comments on public members) is off from here to the restore at
 * the end.
 */
#pragma warning disable 1591

namespace AlriLinDB {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="WSPublicDBGroup")]
	public partial class RenbeZoDataClassesDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Static and shared by every instance built with the shorter constructors, so the model
		/// read from the mapping attributes is built once per context type rather than on every
		/// construction.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    /// <summary>
    /// If no other part of this partial class supplies a body, the calls in the constructors do
    /// nothing; a body placed there runs last in every constructor, after the base context is fully
    /// set up.
    /// </summary>
    partial void OnCreated();
    
    /// <summary>
    /// Reads the connection string named WSPublicDBConnectionString from the application
    /// configuration; if that entry is absent the indexer yields null and reading ConnectionString
    /// throws before the context exists.
    /// </summary>
    public RenbeZoDataClassesDataContext() : 
    				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["WSPublicDBConnectionString"].ConnectionString, mappingSource)
    {
			OnCreated();
    }
    
    /// <summary>
    /// Accepts a connection string supplied by the caller, still mapped through the shared
    /// attribute model.
    /// </summary>
    public RenbeZoDataClassesDataContext(string connection) : 
    				base(connection, mappingSource)
    {
			OnCreated();
    }
    
    /// <summary>
    /// Wraps a connection object the caller already owns instead of building one from a string.
    /// </summary>
    public RenbeZoDataClassesDataContext(System.Data.IDbConnection connection) : 
    				base(connection, mappingSource)
    {
			OnCreated();
    }
    
    /// <summary>
    /// The mappingSource parameter hides the static field, so this instance uses the caller's
    /// mapping rather than the attribute model; the same holds for the overload below.
    /// </summary>
    public RenbeZoDataClassesDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
    				base(connection, mappingSource)
    {
			OnCreated();
    }
    
    public RenbeZoDataClassesDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
    				base(connection, mappingSource)
    {
			OnCreated();
    }
    
		/// <summary>
		/// GetTable returns the context's table object for the entity type, so repeated reads of
		/// this property yield the same tracked table rather than a copy of the data; every table
		/// and view property below works the same way.
		/// </summary>
		public System.Data.Linq.Table<PURVIEW> PURVIEW
		{
			get
			{
				return this.GetTable<PURVIEW>();
			}
		}
		
		public System.Data.Linq.Table<purview_class> purview_class
		{
			get
			{
				return this.GetTable<purview_class>();
			}
		}
		
		public System.Data.Linq.Table<PURVIEW_LIST> PURVIEW_LIST
		{
			get
			{
				return this.GetTable<PURVIEW_LIST>();
			}
		}
		
		public System.Data.Linq.Table<dept> dept
		{
			get
			{
				return this.GetTable<dept>();
			}
		}
		
		public System.Data.Linq.Table<codeDictionary> codeDictionary
		{
			get
			{
				return this.GetTable<codeDictionary>();
			}
		}
		
		public System.Data.Linq.Table<emailArg> emailArg
		{
			get
			{
				return this.GetTable<emailArg>();
			}
		}
		
		public System.Data.Linq.Table<housePayment> housePayment
		{
			get
			{
				return this.GetTable<housePayment>();
			}
		}
		
		public System.Data.Linq.Table<remidRule> remidRule
		{
			get
			{
				return this.GetTable<remidRule>();
			}
		}
		
		public System.Data.Linq.Table<scaleDetail> scaleDetail
		{
			get
			{
				return this.GetTable<scaleDetail>();
			}
		}
		
		public System.Data.Linq.Table<VIPDetial> VIPDetial
		{
			get
			{
				return this.GetTable<VIPDetial>();
			}
		}
		
		public System.Data.Linq.Table<houseState> houseState
		{
			get
			{
				return this.GetTable<houseState>();
			}
		}
		
		public System.Data.Linq.Table<payMode> payMode
		{
			get
			{
				return this.GetTable<payMode>();
			}
		}
		
		public System.Data.Linq.Table<bonusFormula> bonusFormula
		{
			get
			{
				return this.GetTable<bonusFormula>();
			}
		}
		
		public System.Data.Linq.Table<cheapMode> cheapMode
		{
			get
			{
				return this.GetTable<cheapMode>();
			}
		}
		
		/// <summary>
		/// Views are exposed through the same GetTable call as tables.
		/// </summary>
		public System.Data.Linq.Table<vi_operatorList> vi_operatorList
		{
			get
			{
				return this.GetTable<vi_operatorList>();
			}
		}
		
		public System.Data.Linq.Table<projectDeatil> projectDeatil
		{
			get
			{
				return this.GetTable<projectDeatil>();
			}
		}
		
		public System.Data.Linq.Table<buildingUnitDetail> buildingUnitDetail
		{
			get
			{
				return this.GetTable<buildingUnitDetail>();
			}
		}
		
		public System.Data.Linq.Table<houseGatheringItems> houseGatheringItems
		{
			get
			{
				return this.GetTable<houseGatheringItems>();
			}
		}
		
		public System.Data.Linq.Table<otherTaxDetail> otherTaxDetail
		{
			get
			{
				return this.GetTable<otherTaxDetail>();
			}
		}
		
		public System.Data.Linq.Table<houseGatheringDetail> houseGatheringDetail
		{
			get
			{
				return this.GetTable<houseGatheringDetail>();
			}
		}
		
		public System.Data.Linq.Table<invoiceDetail> invoiceDetail
		{
			get
			{
				return this.GetTable<invoiceDetail>();
			}
		}
		
		public System.Data.Linq.Table<costumerDetail> costumerDetail
		{
			get
			{
				return this.GetTable<costumerDetail>();
			}
		}
		
		public System.Data.Linq.Table<costumerReturn> costumerReturn
		{
			get
			{
				return this.GetTable<costumerReturn>();
			}
		}
		
		public System.Data.Linq.Table<vi_houseDetail> vi_houseDetail
		{
			get
			{
				return this.GetTable<vi_houseDetail>();
			}
		}
		
		public System.Data.Linq.Table<vi_businessRemid> vi_businessRemid
		{
			get
			{
				return this.GetTable<vi_businessRemid>();
			}
		}
		
		public System.Data.Linq.Table<vi_houseLoans> vi_houseLoans
		{
			get
			{
				return this.GetTable<vi_houseLoans>();
			}
		}
		
		public System.Data.Linq.Table<houseDetail> houseDetail
		{
			get
			{
				return this.GetTable<houseDetail>();
			}
		}
		
		public System.Data.Linq.Table<houseType> houseType
		{
			get
			{
				return this.GetTable<houseType>();
			}
		}
		
		public System.Data.Linq.Table<buildingUnit> buildingUnit
		{
			get
			{
				return this.GetTable<buildingUnit>();
			}
		}
		
		public System.Data.Linq.Table<notice> notice
		{
			get
			{
				return this.GetTable<notice>();
			}
		}
		
		public System.Data.Linq.Table<program> program
		{
			get
			{
				return this.GetTable<program>();
			}
		}
		
		public System.Data.Linq.Table<uploadFileImage> uploadFileImage
		{
			get
			{
				return this.GetTable<uploadFileImage>();
			}
		}
		
		public System.Data.Linq.Table<Vi_CxhouseSalesource> Vi_CxhouseSalesource
		{
			get
			{
				return this.GetTable<Vi_CxhouseSalesource>();
			}
		}
		
		public System.Data.Linq.Table<vi_scaleDetail> vi_scaleDetail
		{
			get
			{
				return this.GetTable<vi_scaleDetail>();
			}
		}
		
		public System.Data.Linq.Table<buildingBase> buildingBase
		{
			get
			{
				return this.GetTable<buildingBase>();
			}
		}
		
		public System.Data.Linq.Table<T_Operator> T_Operator
		{
			get
			{
				return this.GetTable<T_Operator>();
			}
		}
		
		public System.Data.Linq.Table<vi_houseGathering> vi_houseGathering
		{
			get
			{
				return this.GetTable<vi_houseGathering>();
			}
		}
		
		public System.Data.Linq.Table<vi_getdate> vi_getdate
		{
			get
			{
				return this.GetTable<vi_getdate>();
			}
		}
		
		public System.Data.Linq.Table<houseSale> houseSale
		{
			get
			{
				return this.GetTable<houseSale>();
			}
		}
		
		public System.Data.Linq.Table<OperatorProject> OperatorProject
		{
			get
			{
				return this.GetTable<OperatorProject>();
			}
		}
		
		public System.Data.Linq.Table<noticeProject> noticeProject
		{
			get
			{
				return this.GetTable<noticeProject>();
			}
		}
		
		public System.Data.Linq.Table<empManage> empManage
		{
			get
			{
				return this.GetTable<empManage>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.pro_operatorList")]
		public ISingleResult<pro_operatorListResult> pro_operatorList()
		{
			// GetCurrentMethod hands this method's own metadata to ExecuteMethodCall, which reads
			// the FunctionAttribute name to pick dbo.pro_operatorList and maps each returned row
			// onto pro_operatorListResult; an ISingleResult can be enumerated only once.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<pro_operatorListResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.pro_GetprojectDeatilID")]
		public int pro_GetprojectDeatilID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(7)")] ref string pID)
		{
			// pID is passed by ref, so it goes to the procedure as an input and output parameter
			// of type NChar(7); because NChar is fixed length, an output shorter than seven
			// characters comes back padded with spaces, for example three characters plus four
			// spaces.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pID);
			// Copies the procedure's output back into the caller's variable; index 0 is the first
			// and only parameter. The int returned below is the procedure's return value, not the
			// output string.
			pID = ((string)(result.GetParameterValue(0)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.pro_businessChange")]
		public int pro_businessChange([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string emp1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string emp2)
		{
			// Arguments bind to the procedure's parameters by position, so emp1 and emp2 must stay
			// in this order; swapping them at a call site passes each value to the other
			// parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), emp1, emp2);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.pro_businessRemid", IsComposable=true)]
		public object pro_businessRemid()
		{
			// IsComposable marks dbo.pro_businessRemid as a database function rather than a
			// procedure; its result comes back untyped as object, so callers must cast it to the
			// type the function yields.
			return this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.pro_houseSaleTotal", IsComposable=true)]
		public object pro_houseSaleTotal([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string projectno, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string buildingsNo)
		{
			// Also composable and untyped; projectno and buildingsNo are passed in that order as
			// VarChar(50) values.
			return this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), projectno, buildingsNo).ReturnValue;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.pro_houseSaleTotalDetail", IsComposable=true)]
		public object pro_houseSaleTotalDetail([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string projectno, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(8)")] string rq1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(8)")] string rq2)
		{
			// rq1 and rq2 are declared VarChar(8), and all three arguments bind by position after
			// projectno.
			return this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), projectno, rq1, rq2).ReturnValue;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.Pro_autoCreateBuildingLayout")]
		public int Pro_autoCreateBuildingLayout([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string projectNo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string buildingNo)
		{
			// Returns only the procedure's integer return value; any rows it writes must be read
			// back through the table properties.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), projectNo, buildingNo);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.pro_createCustomerNo")]
		public ISingleResult<pro_createCustomerNoResult> pro_createCustomerNo([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string projectNo)
		{
			// projectNo goes as NVarChar(50), and the rows the procedure returns are mapped onto
			// pro_createCustomerNoResult, readable once like every ISingleResult.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), projectNo);
			return ((ISingleResult<pro_createCustomerNoResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
