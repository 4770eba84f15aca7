/*
 * Builds the house sales-control report page. On first load it fills the project list and stores
 * the project, building and row-limit filters in ViewState, taken from the query string or from
 * the defaults. Every request then rebuilds the report from those ViewState values. Button1_Click
 * copies the edited filters back into ViewState before rebuilding. creatRPT turns the stored
 * values, plus a zoom percentage from HiddenField1, into a rendered XtraReport1.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Web.ASPxEditors;
using AlriLinDB;
using AlriLin.report;
using DevExpress.XtraReports.UI;

namespace AlriLin.housesale.StatReport
{
    public partial class report : System.Web.UI.Page
    {
        protected const string reportName = "房屋销控明细表";
        protected const string proDef = "%";
        /// <summary>
        /// proDef is also the projectNo of the extra combo entry added in Page_Load, so choosing
        /// that entry stores the same value as a missing projectno query parameter.
        /// </summary>
        protected const string buDef = "%";
        protected const string rowDef = "10";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    var pro = db.projectDeatil.ToList();
                    projectDeatil pdAll = new projectDeatil();
                    pdAll.projectNo = proDef;
                    pdAll.projectName = "全部";
                    pro.Add(pdAll);
                    ASPxCB_projectNo.DataSource = pro.OrderBy(p => p.projectNo);
                    ASPxCB_projectNo.DataBind();
                }
                ViewState["projectno"] = string.IsNullOrEmpty(Request.QueryString["projectno"]) ? proDef : Request.QueryString["projectno"];
                ViewState["buildno"] = string.IsNullOrEmpty(Request.QueryString["buildno"]) ? buDef : Request.QueryString["buildno"];
                ViewState["rowLimit"] = rowDef;
                ASPxCB_projectNo.Value = ViewState["projectno"].ToString();
                // The building default shows as an empty box, and Button1_Click maps an empty box
                // back to buDef, so the default survives a round trip through the form.
                buildNoText.Text = ViewState["buildno"].ToString() == buDef ? "" : ViewState["buildno"].ToString();
                rowText.Text = ViewState["rowLimit"].ToString();
            }
            // This runs on postbacks too, so the viewer always has a report built from the current
            // ViewState; on a button click, Button1_Click builds it once more after storing the
            // new filters.
            ReportViewer1.Report = creatRPT();
        }



        protected void Button1_Click(object sender, EventArgs e)
        {
            // Input that is not all digits falls back to rowDef, and the next line also rejects
            // zero: " 25 " becomes "25", while "abc" and "0" both become "10".
            rowText.Text = Regex.IsMatch(rowText.Text.Trim(), @"^\d+$") ? rowText.Text.Trim() : rowDef;
            rowText.Text = Convert.ToInt32(rowText.Text) <= 0 ? rowDef : rowText.Text;
            ViewState["projectno"] = ASPxCB_projectNo.Value == null ? proDef : ASPxCB_projectNo.Value.ToString();
            ViewState["buildno"] = String.IsNullOrEmpty(buildNoText.Text) ? buDef : buildNoText.Text;
            ViewState["rowLimit"] = string.IsNullOrEmpty(rowText.Text) ? rowDef : rowText.Text;
            ReportViewer1.Report = creatRPT();
            ReportViewer1.DataBind();
        }


        protected XtraReport1 creatRPT()
        {
            XtraReport1 report = new XtraReport1(ViewState["projectno"].ToString(), ViewState["buildno"].ToString());
            report.Parameters["limitRows"].Value = Convert.ToInt32(ViewState["rowLimit"].ToString());
            // The name is URL-encoded as UTF-8, so the non-ASCII title is kept in encoded form
            // wherever the report name is used.
            report.Name = System.Web.HttpUtility.UrlEncode(reportName, System.Text.Encoding.UTF8);

            float scale = 1;
            if (!string.IsNullOrEmpty(HiddenField1.Value))
            {
                // HiddenField1 holds a zoom percentage. 150 gives 1.5, which enlarges the page
                // width and height by half. 80 gives 0.8, which keeps the page size and only sets
                // the document scale factor.
                scale = Convert.ToSingle(HiddenField1.Value) / 100;
                if (scale > 1)
                {
                    report.PaperKind = System.Drawing.Printing.PaperKind.Custom;
                    report.PageWidth = Convert.ToInt32((report.PageWidth ) * scale);
                    report.PageHeight = Convert.ToInt32((report.PageHeight ) * scale);
                }
            }
            report.CreateDocument();
            // The scale factor is set on the document that CreateDocument produced, so it must
            // come after that call.
            report.PrintingSystem.Document.ScaleFactor = scale;
            return report;
        }
    }
}
