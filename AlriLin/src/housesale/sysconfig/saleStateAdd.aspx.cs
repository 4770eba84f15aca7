/*
 * Provides the edit form for houseState rows: code, name, colour and memo. opt and rowID are read
 * from the query string on every request, postbacks included, so the save handler can use s_rowID.
 * On first load in edit mode the fields are filled from the matching row. Saving updates that row
 * only, since there is no insert path here. On success it calls window.parent.closefwin(1) through
 * a written script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlriLinDB;
using AlriLin.Common;

namespace AlriLin.housesale.sysconfig
{
    public class saleStateAdd : System.Web.UI.Page
    {
        private string optType;
        private string s_rowID;
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox txCode;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox txCodeName;
        protected DevExpress.Web.ASPxEditors.ASPxColorEdit txColor1;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox txNote;
        protected Button Button_save;
        protected Button Button_exit;

        protected void Page_Load(object sender, EventArgs e)
        {
            // These values are read before the IsPostBack test so that they are also set when
            // Button_save_Click runs.
            optType = Request.QueryString["opt"];
            s_rowID = Request.QueryString["rowID"];
            if (!IsPostBack)
            {
                #region 编辑
                // The form is filled only when opt is "e"; any other opt leaves it empty.
                if (optType.ToLower() == "e" && s_rowID != "")
                {
                    using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                    {
                        houseState p = dc.houseState.Where(x => x.rowID.ToString() == s_rowID).FirstOrDefault();
                        if (p == null)
                            return;

                        txCode.Text = p.code;
                        txCodeName.Text = p.codename;
                        // The colour is stored as the text value of the colour editor.
                        txColor1.Text = p.Color;
                        txNote.Text = p.memo;
                    }
                }
                #endregion
            }


        }

        protected void Button_save_Click(object sender, EventArgs e)
        {
            using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
            {
                // If no row matches the rowID, nothing is saved and no message is written.
                List<houseState> p = dc.houseState.Where(x => x.rowID.ToString() == s_rowID).ToList();
                if (p.Count > 0)
                {
                    p[0].code = txCode.Text.Trim();
                    p[0].codename = txCodeName.Text.Trim();
                    p[0].Color = txColor1.Text.Trim();
                    p[0].memo = txNote.Text.Trim();
                    try
                    {
                        // A failed submit is caught and reported with a generic alert, and the
                        // frame stays open.
                        dc.SubmitChanges();
                        Response.Write("<script>window.parent.closefwin(1);</script>");
                    }
                    catch
                    {
                        Response.Write("<script>alert('保存失败！');</script>");
                    }
                }
            }
        }
    }
}
