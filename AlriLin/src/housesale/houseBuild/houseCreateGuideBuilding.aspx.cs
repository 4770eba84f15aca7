/*
 * Fills the building grid with the buildings of one project, sorted by building number. The
 * project number comes from the projectNo cookie. Room, unit and building numbers are also read
 * from their cookies. The grid is rebound on every load, postbacks included, because the call sits
 * outside the IsPostBack check.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideBuilding : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Empty defaults keep each value non-null when its cookie is absent, so the query
            // never compares against null.
            string PROJECTNO = "";
            string BUILDINGNO = "";
            string UNITNO = "";
            string ROOMNO = "";
            if (!IsPostBack)
            {

            }
            if (Request.Cookies["roomNo"] != null)
            {
                ROOMNO = Request.Cookies["roomNo"].Value.ToString();
            }
            if (Request.Cookies["unitNo"] != null)
            {
                UNITNO = Request.Cookies["unitNo"].Value.ToString();
            }
            if (Request.Cookies["buildingNo"] != null)
            {
                BUILDINGNO = Request.Cookies["buildingNo"].Value.ToString();
            }
            if (Request.Cookies["projectNo"] != null)
            {
                PROJECTNO = Request.Cookies["projectNo"].Value.ToString();
            }
            //获取楼房信息
            loadBuildingList(PROJECTNO, BUILDINGNO);

        }
        private void loadBuildingList(string projectNo, string buildingNo)
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // ToList runs the query at once, so the grid holds plain objects that stay usable
                // after the data context is disposed.
                var projectList = (from p in db.buildingBase where p.projectNo == projectNo orderby p.buildingsNo select p).ToList();
                ASPxGV_building.DataSource = projectList;
                ASPxGV_building.DataBind();
            }
        }
    }
}
