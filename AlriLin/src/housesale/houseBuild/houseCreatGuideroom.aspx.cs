/*
 * Edits one house record on a DevExpress web form. On the first request it reads houseNo and
 * projectNo from the query string, fills the floor, room-type, orientation and house-type combo
 * boxes, and loads the matching houseDetail row into the editors. After that the page works
 * through three callbacks. ASPxCallback1 returns the chosen house type's areas, orientation,
 * height, note and image name to client script. ASPxCallback2 writes the editor values back to the
 * existing houseDetail row, and ASPxCallback3 deletes an unsold house. Each method opens and
 * disposes its own data context, so no entity state is kept between requests.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using AlriLin.BLL;
using AlriLinDB;
using DevExpress.Web.ASPxEditors;
using AlriLin.Common;
using DevExpress.XtraPrinting.Localization;
using System.Data.SqlClient;
using DBUtility;

namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreatGuideroom : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the initial GET, because the DevExpress combo boxes and editors keep
            // their items and values across later postbacks and callbacks.
            if (!IsPostBack)
            {
                String s_houseNo = Request.QueryString["houseNo"];
                String s_projectNo = Request.QueryString["projectNo"];
                // Only the first seven characters of projectNo identify the project that house
                // types belong to, so "ABCDEFG01" is looked up as "ABCDEFG". A projectNo that is
                // missing or shorter than seven characters makes this line throw.
                refreshcombox(s_projectNo.Substring(0, 7));
                // Runs after the combo boxes are bound, so the text that refreshPage assigns can
                // match an item that is already loaded.
                refreshPage(s_houseNo);
            }
        }

        /// <summary>
        /// Binds the three lookup lists from codeDictionary, each filtered by its typeName, and the
        /// house-type list for the given project.
        /// </summary>
        private void refreshcombox(String projectNo)
        {
            using (RenbeZoDataClassesDataContext dataContext = new RenbeZoDataClassesDataContext())
            {
                // ToList pulls the rows into memory, so the OrderBy by code is done in memory
                // rather than in SQL.
                var listLayernum = (from p in dataContext.codeDictionary
                                    where p.typeName == "层数"
                                    select p).ToList().OrderBy(p => p.code);
                layerNum.DataSource = listLayernum;
                layerNum.DataBind();
                var ListRoomDoor = (from p in dataContext.codeDictionary
                                    where p.typeName == "室别"
                                    select p).ToList().OrderBy(p => p.code);
                holdTyp.DataSource = ListRoomDoor;
                holdTyp.DataBind();
                var ListToward = (from p in dataContext.codeDictionary
                                  where p.typeName == "朝向"
                                  select p).ToList().OrderBy(p => p.code);
                toward.DataSource = ListToward;
                toward.DataBind();
                // House types are sorted by holdsNo, which is also the value that ASPxCallback1
                // and save read back from holdsName.Value.
                var ListHolds = (from p in dataContext.houseType
                                 where p.projectNo == projectNo
                                 select p).ToList().OrderBy(p => p.holdsNo);
                holdsName.DataSource = ListHolds;
                holdsName.DataBind();
            }
        }

        /// <summary>
        /// Sends the defaults of the selected house type to the browser. Each value is placed in
        /// JSProperties, which DevExpress passes to client script with the callback result, and
        /// custom keys there must begin with "cp".
        /// </summary>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Value is the selected item's value, the house type's holdsNo. If nothing is
            // selected, Value is null and ToString throws.
            string houseTypeNo = holdsName.Value.ToString();
            using (RenbeZoDataClassesDataContext dataContext = new RenbeZoDataClassesDataContext())
            {
                // Uses the same seven-character project prefix as Page_Load, so only house types
                // of this project can match.
                string s_projectNo = Request.QueryString["projectNo"].Substring(0, 7);
                var houseList = (from p in dataContext.houseType
                                 where p.holdsNo == houseTypeNo && p.projectNo == s_projectNo
                                 select p).ToList();
                // No matching house type ends the callback with no properties set.
                if (houseList.Count == 0)
                {
                    return;
                }
                // Each property is set only when the column has a value, so a null column sends no
                // key for that field at all rather than an empty string.
                if (houseList[0].buildArea.HasValue)
                {
                    ASPxCallback1.JSProperties["cp_buildAreaASPxTextBox"] = houseList[0].buildArea.Value.ToString();
                }
                if (houseList[0].estBuildArea.HasValue)
                {
                    ASPxCallback1.JSProperties["cp_estBuildAreaASPxTextBox"] = houseList[0].estBuildArea.Value.ToString();
                }
                if (houseList[0].estSetArea.HasValue)
                {
                    ASPxCallback1.JSProperties["cp_estSetAreaASPxTextBox"] = houseList[0].estSetArea.Value.ToString();
                }
                if (houseList[0].estSaleArea.HasValue)
                {
                    ASPxCallback1.JSProperties["cp_estSaleAreaASPxTextBox"] = houseList[0].estSaleArea.Value.ToString();
                }
                if (houseList[0].saleArea.HasValue)
                {
                    ASPxCallback1.JSProperties["cp_saleAreaASPxTextBox"] = houseList[0].saleArea.Value.ToString();
                }
                if (houseList[0].setArea.HasValue)
                {
                    ASPxCallback1.JSProperties["cp_setAreaASPxTextBox"] = houseList[0].setArea.Value.ToString();
                }
                if (houseList[0].publicArea.HasValue)
                {
                    ASPxCallback1.JSProperties["cp_publicAreaASPxTextBox"] = houseList[0].publicArea.Value.ToString();
                }
                if (houseList[0].balconyArea.HasValue)
                {
                    ASPxCallback1.JSProperties["cp_balconyAreaASPxTextBox"] = houseList[0].balconyArea.Value.ToString();
                }
                if (!string.IsNullOrEmpty(houseList[0].toward))
                {
                    ASPxCallback1.JSProperties["cp_towardASPxTextBox"] = houseList[0].toward;
                }
                if (houseList[0].layerHight.HasValue)
                {
                    ASPxCallback1.JSProperties["cp_layerHightASPxTextBox"] = houseList[0].layerHight.Value.ToString();
                }
                if (!string.IsNullOrEmpty(houseList[0].Note))
                {
                    ASPxCallback1.JSProperties["cp_NoteAreaASPxTextBox"] = houseList[0].Note;
                }
                // The image is the first uploadFileImage row whose YWrowID equals the house type's
                // rowID as text. If there is no such row, imageList[0] throws, the exception is
                // swallowed, and cp_imageTextBox is simply not sent.
                try
                {
                    var imageList = (from p in dataContext.uploadFileImage
                                     where p.YWrowID == houseList[0].rowID.ToString()
                                     select p).ToList();
                    string imageName = imageList[0].logoNewName;
                    ASPxCallback1.JSProperties["cp_imageTextBox"] = imageName;
                }
                catch { }
            }
        }

        /// <summary>
        /// The house number comes from the read-only editor that refreshPage filled, not from the
        /// query string.
        /// </summary>
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            save(houseNoASPxTextBox.Text);
        }

        protected void ASPxCallback3_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // The string from delete becomes the callback result sent to client script: "d" after
            // a successful delete, "e" otherwise.
            e.Result = delete(houseNoASPxTextBox.Text);
        }

        /// <summary>
        /// Removes a house from buildingUnitDetail and, if present, houseDetail, then runs the
        /// pro_deleteProject stored procedure for that house number. Failures set the message link
        /// text and return "e".
        /// </summary>
        protected string delete(String roomNo)
        {
            using (RenbeZoDataClassesDataContext dataContext = new RenbeZoDataClassesDataContext())
            {
                var houseList = (from p in dataContext.buildingUnitDetail
                                 where p.houseNo == roomNo
                                 select p).ToList();
                if (houseList.Count == 0)
                {
                    ASPxHyperLink_message.Text = "删除失败！";
                    return "e";
                }
                // The delete is only queued here. Returning early below, before SubmitChanges,
                // disposes the context without writing it.
                dataContext.buildingUnitDetail.DeleteOnSubmit(houseList[0]);
                // Only houses whose houseState is "01" may be deleted. Any other state, including
                // null, is refused.
                if (houseList[0].houseState != "01")
                {
                    ASPxHyperLink_message.Text = "只能删除未售房屋！";
                    return "e";
                }
                var houseinfoList = (from p in dataContext.houseDetail
                                     where p.houseNo == roomNo
                                     select p).ToList();
                // A house with no houseDetail row still has its buildingUnitDetail row deleted.
                if (houseinfoList.Count > 0)
                {
                    dataContext.houseDetail.DeleteOnSubmit(houseinfoList[0]);
                }
                try
                {
                    // LINQ to SQL submits both queued deletes together. The stored procedure then
                    // runs on a separate connection through DbHelperSQL, so an exception from it
                    // arrives after the rows are already gone and still returns "e".
                    dataContext.SubmitChanges();
                    //调存储过程
                    string str = "exec pro_deleteProject @houseNo,'删除房屋'";
                    // The house number is passed as a SQL parameter, and a null roomNo is sent as
                    // DBNull.
                    DbHelperSQL.ExecuteSql(str, new SqlParameter("@houseNo", (object)roomNo ?? DBNull.Value));
                    return "d";
                }
                catch (Exception)
                {
                    ASPxHyperLink_message.Text = "删除失败！";
                    return "e";
                }
            }
        }

        /// <summary>
        /// Updates only an existing houseDetail row. If no row matches roomNo, nothing is written
        /// and no message is shown.
        /// </summary>
        protected void save(String roomNo)
        {
            using (RenbeZoDataClassesDataContext dataContext = new RenbeZoDataClassesDataContext())
            {
                var houseInfoList = (from p in dataContext.houseDetail
                                     where p.houseNo == roomNo
                                     select p).ToList();
                if (houseInfoList.Count > 0)
                {
                    houseInfoList[0].rowID = houseInfoList[0].rowID;
                    houseInfoList[0].houseNo = houseInfoList[0].houseNo;
                    houseInfoList[0].layerNum = layerNum.Text;
                    houseInfoList[0].holdTyp = holdTyp.Text;
                    // Stores both the selected house type's holdsNo and its display text, so later
                    // loads can show the text without looking up the type.
                    houseInfoList[0].holdsNo = holdsName.Value.ToString();
                    houseInfoList[0].holdsName = holdsName.Text;
                    houseInfoList[0].regDate = System.DateTime.Now;
                    // The registering user is taken from the session, and a missing UserName entry
                    // throws here.
                    houseInfoList[0].regPerson = Session["UserName"].ToString();
                    houseInfoList[0].Note = Note.Text;
                    // Area, height and price text is converted by PageValidate.convertStrToDouble
                    // before it is assigned to the numeric columns.
                    houseInfoList[0].buildArea =  PageValidate.convertStrToDouble(buildAreaASPxTextBox.Text);
                    houseInfoList[0].estBuildArea =  PageValidate.convertStrToDouble(estBuildAreaASPxTextBox.Text);
                    houseInfoList[0].estSetArea =  PageValidate.convertStrToDouble(estSetAreaASPxTextBox.Text);
                    houseInfoList[0].estSaleArea =  PageValidate.convertStrToDouble(estSaleAreaASPxTextBox.Text);
                    houseInfoList[0].saleArea =  PageValidate.convertStrToDouble(saleAreaASPxTextBox.Text);
                    houseInfoList[0].setArea =  PageValidate.convertStrToDouble(setAreaASPxTextBox.Text);
                    houseInfoList[0].publicArea =  PageValidate.convertStrToDouble(publicAreaASPxTextBox.Text);
                    houseInfoList[0].balconyArea =  PageValidate.convertStrToDouble(balconyAreaASPxTextBox.Text);
                    houseInfoList[0].toward = toward.Text;
                    houseInfoList[0].layerHight =  PageValidate.convertStrToDouble(layerHightASPxTextBox.Text);
                    houseInfoList[0].agentPrice =  PageValidate.convertStrToDouble(agentPriceASPxTextBox.Text);
                    houseInfoList[0].salePrice = PageValidate.convertStrToDouble(salePriceASPxTextBox.Text);
                    try
                    {
                        dataContext.SubmitChanges();
                    }
                    catch (Exception)
                    {
                        ASPxHyperLink_message.Text = "保存失败！";
                        // Sets the message and then rethrows, so the callback still fails after
                        // the text is set.
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the editors from the houseDetail row with this house number. Nullable or empty
        /// columns leave their editor unchanged, and an unknown house number leaves the whole form
        /// blank.
        /// </summary>
        private void refreshPage(String roomNo)
        {
            using (RenbeZoDataClassesDataContext dataContext = new RenbeZoDataClassesDataContext())
            {
                var houseList = (from p in dataContext.houseDetail
                                 where p.houseNo == roomNo
                                 select p).ToList();
                if (houseList.Count == 0)
                {
                    return;
                }
                houseNoASPxTextBox.Text = houseList[0].houseNo;
                houseNameASPxTextBox.Text = houseList[0].houseName;
                roomCodeASPxTextBox.Text = houseList[0].roomCode;
                if (!string.IsNullOrEmpty(houseList[0].layerNum))
                {
                    layerNum.Text = houseList[0].layerNum;
                }
                // The combo box is set by its display text, holdsName, although the check is on
                // holdsNo.
                if (!string.IsNullOrEmpty(houseList[0].holdsNo))
                {
                    holdsName.Text = houseList[0].holdsName;
                }
                if (!string.IsNullOrEmpty(houseList[0].holdTyp))
                {
                    holdTyp.Text = houseList[0].holdTyp;
                }
                if (houseList[0].buildArea.HasValue)
                {
                    buildAreaASPxTextBox.Text = houseList[0].buildArea.Value.ToString();
                }
                if (houseList[0].estBuildArea.HasValue)
                {
                    estBuildAreaASPxTextBox.Text = houseList[0].estBuildArea.Value.ToString();
                }
                if (houseList[0].estSetArea.HasValue)
                {
                    estSetAreaASPxTextBox.Text = houseList[0].estSetArea.Value.ToString();
                }
                if (houseList[0].estSaleArea.HasValue)
                {
                    estSaleAreaASPxTextBox.Text = houseList[0].estSaleArea.Value.ToString();
                }
                if (houseList[0].saleArea.HasValue)
                {
                    saleAreaASPxTextBox.Text = houseList[0].saleArea.Value.ToString();
                }
                if (houseList[0].setArea.HasValue)
                {
                    setAreaASPxTextBox.Text = houseList[0].setArea.Value.ToString();
                }
                if (houseList[0].publicArea.HasValue)
                {
                    publicAreaASPxTextBox.Text = houseList[0].publicArea.Value.ToString();
                }
                if (houseList[0].balconyArea.HasValue)
                {
                    balconyAreaASPxTextBox.Text = houseList[0].balconyArea.Value.ToString();
                }
                if (!string.IsNullOrEmpty(houseList[0].toward))
                {
                    toward.Text = houseList[0].toward;
                }
                if (houseList[0].layerHight.HasValue)
                {
                    layerHightASPxTextBox.Text = houseList[0].layerHight.Value.ToString();
                }
                if (houseList[0].agentPrice.HasValue)
                {
                    agentPriceASPxTextBox.Text = houseList[0].agentPrice.Value.ToString();
                }
                if (houseList[0].salePrice.HasValue)
                {
                    salePriceASPxTextBox.Text = houseList[0].salePrice.Value.ToString();
                }
                if (!string.IsNullOrEmpty(houseList[0].Note))
                {
                    Note.Text = houseList[0].Note;
                }

                // The preview image is found through the house type, matched by this house's
                // holdsNo and projectNo, and then through uploadFileImage rows whose YWrowID
                // equals that type's rowID as text. The first such row supplies the stored file
                // name.
                var houseTypelist = (from p in dataContext.houseType
                                     where p.holdsNo == houseList[0].holdsNo && p.projectNo == houseList[0].projectNo
                                     select p).ToList();
                if (houseTypelist.Count > 0)
                {
                    var houseUploadImageList = (from p in dataContext.uploadFileImage
                                                where p.YWrowID == houseTypelist[0].rowID.ToString()
                                                select p).ToList();
                    if (houseUploadImageList.Count != 0)
                    {
                        String imageName = houseUploadImageList[0].logoNewName;
                        imageTextBox.Text = imageName;
                    }
                }
            }
        }


    }
}
