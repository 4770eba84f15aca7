/*
 * Provides the add/edit form for codeDictionary rows, shown inside a frame whose parent page
 * exposes closefwin. The query string supplies opt ("a" to add, "e" to edit) and rowID. On first
 * load, add mode with a rowID copies only that row's typeName so the new entry starts in the same
 * type, while edit mode fills every field. Saving reads opt and rowID from the query string again,
 * then either inserts a row with a new Guid or updates the matching row. A successful save writes
 * a script that calls window.parent.closefwin(1); a failed save writes an alert.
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

namespace AlriLin.housesale.sysconfig
{
    public class dictAdd : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_code;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_codename;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_typeName;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_note;
        protected DevExpress.Web.ASPxEditors.ASPxComboBox ASPxComboBox_stopFlag;
        protected Button Button_save;
        protected Button Button_exit;
        /// <summary>
        /// These fields are not kept between requests: they are set in Page_Load only on first
        /// load, so the save handler reads them again from the query string.
        /// </summary>
        private string optType;
        private string typeName;
        private string rowID;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                optType = Request.QueryString["opt"];
                rowID = Request.QueryString["rowID"];

                #region 新增
                // In add mode the rowID names a template row, and only its type name is copied
                // into the new form.
                if (optType.ToLower() == "a" && !string.IsNullOrEmpty(rowID))
                {
                    using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                    {
                        // Rows are matched by comparing the string form of the Guid key with the
                        // query value.
                        codeDictionary p = dc.codeDictionary.Where(x => x.rowID.ToString() == rowID).FirstOrDefault();
                        if (p != null)
                            ASPxTextBox_typeName.Text = p.typeName;
                    }
                }
                #endregion
                #region 修改
                if (optType.ToLower() == "e" && rowID.ToString() != "")
                {
                    using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                    {
                        codeDictionary p = dc.codeDictionary.Where(x => x.rowID.ToString() == rowID).FirstOrDefault();
                        if (p == null)
                            return;
                        ASPxTextBox_code.Text = p.code;
                        ASPxTextBox_codename.Text = p.codename;
                        ASPxTextBox_typeName.Text = p.typeName;
                        ASPxTextBox_note.Text = p.note;
                        // stopFlag is an integer in the table, but the combo box holds it as a
                        // string.
                        ASPxComboBox_stopFlag.Value = p.stopFlag.ToString();
                    }
                }
                #endregion
            }
        }
        #region 保存添加
        protected void Button_save_Click(object sender, EventArgs e)
        {
            string txt_code = ASPxTextBox_code.Text.Trim();
            string txt_codename = ASPxTextBox_codename.Text.Trim();
            string txt_typeName = ASPxTextBox_typeName.Text.Trim();
            string txt_note = ASPxTextBox_note.Text.Trim();
            // The combo box value is read as text here and turned back into an integer further
            // down.
            string txt_stopFlag = ASPxComboBox_stopFlag.Value.ToString();

            optType = Request.QueryString["opt"];
            rowID = Request.QueryString["rowID"];

            #region 新增
            // Any opt other than "a" goes to the update branch below.
            if (optType.ToLower() == "a")
            {
                using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                {
                    codeDictionary p = new codeDictionary();
                    // A fresh Guid becomes the key of each inserted row.
                    p.rowID = Guid.NewGuid();
                    p.code = txt_code;
                    p.codename = txt_codename;
                    p.typeName = txt_typeName;
                    p.note = txt_note;
                    // An empty stop flag is stored as 0; a non-empty value must parse as an
                    // integer, or int.Parse throws before the insert is attempted.
                    if (txt_stopFlag != "")
                    {
                        p.stopFlag = int.Parse(txt_stopFlag);
                    }
                    else
                    {
                        p.stopFlag = 0;
                    }
                    dc.codeDictionary.InsertOnSubmit(p);
                    // Any failure in SubmitChanges is caught and shown as one alert, which points
                    // to a repeated business code as the likely cause.
                    try
                    {
                        dc.SubmitChanges();
                        // The written script asks the parent frame to close this form and passes 1
                        // to closefwin.
                        Response.Write("<script>window.parent.closefwin(1);</script>");
                    }
                    catch
                    {
                        Response.Write("<script>alert('保存失败，请检查业务代码是否重复！');</script>");
                    }

                }
            }
            #endregion
            #region 修改
            else
            {
                using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                {
                    // Only the first matching row is updated.
                    List<codeDictionary> p = dc.codeDictionary.Where(x => x.rowID.ToString() == rowID).ToList();
                    if (p.Count > 0)
                    {
                        p[0].code = txt_code;
                        p[0].codename = txt_codename;
                        p[0].typeName = txt_typeName;
                        p[0].note = txt_note;
                        if (txt_stopFlag != "")
                        {
                            p[0].stopFlag = int.Parse(txt_stopFlag);
                        }
                        else
                        {
                            p[0].stopFlag = 0;
                        }
                    }
                    else
                    {
                        // If no row matches the rowID, nothing is submitted and the user gets a
                        // plain failure alert.
                        Response.Write("<script>alert('保存失败！');</script>");
                        return;
                    }
                    try
                    {
                        dc.SubmitChanges();
                        Response.Write("<script>window.parent.closefwin(1);</script>");
                    }
                    catch
                    {
                        Response.Write("<script>alert('保存失败，请检查业务代码是否重复！');</script>");
                    }
                }
            }
            #endregion
        }
        #endregion

    }
}
