<%@ Page Language="C#" %>
<%@ Assembly Name="System.Data.Linq, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="System.Web.Security" %>
<%@ Import Namespace="AlriLinDB" %>
<script runat="server">
    // TEST ONLY: lies among the tests and is copied by tests/Fixture/TestSite.cs into a temporary copy of the site.
    // It puts into Session and the forms cookie what Default.aspx puts there after its checks, for the operator whose
    // Number is ?user= (default: the first operator). projectReg/buildNoReg stand for the registration limits that
    // Default.aspx reads from the verification service (?projectReg=, ?buildNoReg=). ?next= redirects there afterwards.
    protected void Page_Load(object sender, EventArgs e)
    {
        using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
        {
            string user = Request.QueryString["user"];
            T_Operator gh = string.IsNullOrEmpty(user) ? dc.T_Operator.ToList().OrderBy(p => p.EmpID).First()
                                                       : dc.T_Operator.Where(p => p.Number == user).ToList().Single();
            Session["projectReg"] = Request.QueryString["projectReg"] ?? "99";
            Session["buildNoReg"] = Request.QueryString["buildNoReg"] ?? "99";
            FormsAuthentication.SetAuthCookie(gh.Number, false);
            Session["UserInfo"] = gh;
            Session["UserName"] = gh.Name;
            Session["UserEmpID"] = gh.EmpID.ToString();
            Session["UserYHLB"] = gh.yhlb.ToString();
            if (string.IsNullOrEmpty(gh.Setup)) { Session["Style"] = 1; } else { Session["Style"] = gh.Setup; }
            if (Request.QueryString["next"] != null) Response.Redirect(Request.QueryString["next"]);  // for a browser try
            Response.Write("signed in: " + gh.Number);
        }
    }
</script>
