/*
 * Code-behind for a page that edits employee rows through a DevExpress grid. The insert and update
 * handlers find each editor in the grid's edit-form template and copy its value into e.NewValues,
 * which the grid hands to its data source. Insert also creates a new GUID row key. The delete
 * callback later matches that key as a string. A cell handler shows project names in place of
 * stored project numbers by looking them up with LINQ to SQL. A popup menu toggles grid panels or
 * streams an export, and save errors are replaced by a fixed message.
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
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxCallback;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.Data;
using DevExpress.Web.ASPxGridView;
using AlriLinDB;

namespace AlriLin.power
{
    public partial class empManage1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs before the grid's data source updates a row. Only the values placed in e.NewValues
        /// here reach the update, so each template field must be copied explicitly by its control
        /// ID.
        /// </summary>
        protected void grid1_RowUpdating(object sender, ASPxDataUpdatingEventArgs e) {
            ASPxGridView gridView = (ASPxGridView)sender;
            ASPxTextBox state = (ASPxTextBox)gridView.FindEditFormTemplateControl("state");
            ASPxComboBox unitCode = (ASPxComboBox)gridView.FindEditFormTemplateControl("unitCode");
            ASPxTextBox empName = (ASPxTextBox)gridView.FindEditFormTemplateControl("empName");
            ASPxRadioButtonList sexName = (ASPxRadioButtonList)gridView.FindEditFormTemplateControl("sexName");
            ASPxDateEdit birthday = (ASPxDateEdit)gridView.FindEditFormTemplateControl("birthday");
            ASPxTextBox familyAddress = (ASPxTextBox)gridView.FindEditFormTemplateControl("familyAddress");
            ASPxTextBox familyTel = (ASPxTextBox)gridView.FindEditFormTemplateControl("familyTel");
            ASPxTextBox Mobile = (ASPxTextBox)gridView.FindEditFormTemplateControl("Mobile");
            ASPxTextBox Email = (ASPxTextBox)gridView.FindEditFormTemplateControl("Email");
            ASPxTextBox QQCode = (ASPxTextBox)gridView.FindEditFormTemplateControl("QQCode");
            ASPxTextBox specialty = (ASPxTextBox)gridView.FindEditFormTemplateControl("specialty");
            ASPxTextBox hobby = (ASPxTextBox)gridView.FindEditFormTemplateControl("hobby");
            ASPxTextBox Degree = (ASPxTextBox)gridView.FindEditFormTemplateControl("Degree");
            ASPxDateEdit hireDate = (ASPxDateEdit)gridView.FindEditFormTemplateControl("hireDate");
            ASPxDateEdit contractDate = (ASPxDateEdit)gridView.FindEditFormTemplateControl("contractDate");
            ASPxDateEdit afterChange = (ASPxDateEdit)gridView.FindEditFormTemplateControl("afterChange");
            ASPxComboBox bonusFormula = (ASPxComboBox)gridView.FindEditFormTemplateControl("bonusFormula");
            ASPxMemo Note = (ASPxMemo)gridView.FindEditFormTemplateControl("Note");
            ASPxTextBox regPerson = (ASPxTextBox)gridView.FindEditFormTemplateControl("regPerson");
            ASPxDateEdit regDate = (ASPxDateEdit)gridView.FindEditFormTemplateControl("regDate");
            // unitCode and sexName need a selected item, because ToString() is called on their
            // Value, which must not be null.
            e.NewValues["unitCode"] = unitCode.Value.ToString();
            e.NewValues["empName"] = empName.Text;
            e.NewValues["sexName"] = sexName.Value.ToString();
            // Date editors other than regDate pass their display Text, a string, rather than a
            // DateTime.
            e.NewValues["birthday"] = birthday.Text;
            e.NewValues["familyAddress"] = familyAddress.Text;
            e.NewValues["familyTel"] = familyTel.Text;
            e.NewValues["Mobile"] = Mobile.Text;
            e.NewValues["Email"] = Email.Text;
            e.NewValues["QQCode"] = QQCode.Text;
            e.NewValues["specialty"] = specialty.Text;
            e.NewValues["hobby"] = hobby.Text;
            e.NewValues["Degree"] = Degree.Text;
            e.NewValues["afterChange"] = afterChange.Text;
            e.NewValues["contractDate"] = contractDate.Text;
            e.NewValues["hireDate"] = hireDate.Text;
            e.NewValues["Note"] = Note.Text;
            e.NewValues["regPerson"] = regPerson.Text;
            // regDate is the only field passed as the editor's Date value instead of its text.
            e.NewValues["regDate"] = regDate.Date;
        }

        /// <summary>
        /// Does the same field copying as grid1_RowUpdating, plus generating the row key. Any field
        /// added to one handler must also be added to the other, or it is saved on only one path.
        /// </summary>
        protected void grid1_RowInserting(object sender, ASPxDataInsertingEventArgs e) {
            ASPxGridView gridView = (ASPxGridView)sender;
            ASPxTextBox state = (ASPxTextBox)gridView.FindEditFormTemplateControl("state");
            ASPxComboBox unitCode = (ASPxComboBox)gridView.FindEditFormTemplateControl("unitCode");
            ASPxTextBox empName = (ASPxTextBox)gridView.FindEditFormTemplateControl("empName");
            ASPxRadioButtonList sexName = (ASPxRadioButtonList)gridView.FindEditFormTemplateControl("sexName");
            ASPxDateEdit birthday = (ASPxDateEdit)gridView.FindEditFormTemplateControl("birthday");
            ASPxTextBox familyAddress = (ASPxTextBox)gridView.FindEditFormTemplateControl("familyAddress");
            ASPxTextBox familyTel = (ASPxTextBox)gridView.FindEditFormTemplateControl("familyTel");
            ASPxTextBox Mobile = (ASPxTextBox)gridView.FindEditFormTemplateControl("Mobile");
            ASPxTextBox Email = (ASPxTextBox)gridView.FindEditFormTemplateControl("Email");
            ASPxTextBox QQCode = (ASPxTextBox)gridView.FindEditFormTemplateControl("QQCode");
            ASPxTextBox specialty = (ASPxTextBox)gridView.FindEditFormTemplateControl("specialty");
            ASPxTextBox hobby = (ASPxTextBox)gridView.FindEditFormTemplateControl("hobby");
            ASPxTextBox Degree = (ASPxTextBox)gridView.FindEditFormTemplateControl("Degree");
            ASPxDateEdit hireDate = (ASPxDateEdit)gridView.FindEditFormTemplateControl("hireDate");
            ASPxDateEdit contractDate = (ASPxDateEdit)gridView.FindEditFormTemplateControl("contractDate");
            ASPxDateEdit afterChange = (ASPxDateEdit)gridView.FindEditFormTemplateControl("afterChange");
            ASPxComboBox bonusFormula = (ASPxComboBox)gridView.FindEditFormTemplateControl("bonusFormula");
            ASPxMemo Note = (ASPxMemo)gridView.FindEditFormTemplateControl("Note");
            ASPxTextBox regPerson = (ASPxTextBox)gridView.FindEditFormTemplateControl("regPerson");
            ASPxDateEdit regDate = (ASPxDateEdit)gridView.FindEditFormTemplateControl("regDate");
            // A fresh GUID for each insert. ASPxCallback1_Callback later finds rows by comparing
            // this value's string form with its parameter.
            e.NewValues["rowID"] = Guid.NewGuid();
            e.NewValues["unitCode"] = unitCode.Value.ToString();
            e.NewValues["empName"] = empName.Text;
            e.NewValues["sexName"] = sexName.Value.ToString();
            e.NewValues["birthday"] = birthday.Text;
            e.NewValues["familyAddress"] = familyAddress.Text;
            e.NewValues["familyTel"] = familyTel.Text;
            e.NewValues["Mobile"] = Mobile.Text;
            e.NewValues["Email"] = Email.Text;
            e.NewValues["QQCode"] = QQCode.Text;
            e.NewValues["specialty"] = specialty.Text;
            e.NewValues["hobby"] = hobby.Text;
            e.NewValues["Degree"] = Degree.Text;
            e.NewValues["afterChange"] = afterChange.Text;
            e.NewValues["contractDate"] = contractDate.Text;
            e.NewValues["hireDate"] = hireDate.Text;
            e.NewValues["Note"] = Note.Text;
            e.NewValues["regPerson"] = regPerson.Text;
            e.NewValues["regDate"] = regDate.Date;
        }

        /// <summary>
        /// Called for every data cell the grid renders, but it acts only on the unitCode column. It
        /// opens and disposes a data context per cell, so a page showing 20 rows does 20 lookups.
        /// </summary>
        protected void grid1_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e) {
            if (e.DataColumn.FieldName == "unitCode") {
                RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext();
                try {
                    // First throws when no projectDeatil matches. The empty catch then leaves the
                    // cell showing the raw stored code.
                    projectDeatil row = db.projectDeatil.First(p => p.projectNo == e.CellValue.ToString());//unitCode是工程号   
                    e.Cell.Text = row.projectName;
                }
                catch (Exception) {

                }
                finally {
                    // Runs whether or not the lookup threw, so each per-cell context is released.
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// Compares the clicked item's name with six fixed names. Each name matches at most one
        /// branch, and unknown names do nothing.
        /// </summary>
        protected void ASPxPopupMenu1_ItemClick(object source, MenuItemEventArgs e) {
            // Guards against a click event with no item before reading Name.
            if (e.Item == null) return;
            if (e.Item.Name == "trueGroup") {
                grid1.Settings.ShowGroupPanel = true;
            }
            if (e.Item.Name == "falseGroup") {
                grid1.Settings.ShowGroupPanel = false;
            }
            if (e.Item.Name == "trueFilter") {
                grid1.Settings.ShowFilterRow = true;
            }
            if (e.Item.Name == "falseFilter") {
                grid1.Settings.ShowFilterRow = false;
            }
            if (e.Item.Name == "exportXLS") {
                // Writes the grid's data through gridExport straight into the HTTP response as a
                // file download, instead of re-rendering the page.
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF") {
                gridExport.WritePdfToResponse();
            }
        }

        /// <summary>
        /// Deletes one employee row. e.Parameter must be the row's rowID in Guid string form, as
        /// produced by Guid.ToString().
        /// </summary>
        protected void ASPxCallback1_Callback(object source, CallbackEventArgs e) {
            RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext();
            try {
                // First throws when no row has that key. With no catch here, the exception leaves
                // the callback and nothing is deleted.
                empManage row = db.empManage.First(p => p.rowID.ToString() == e.Parameter);
                db.empManage.DeleteOnSubmit(row);
                // The delete is sent to the database only here. The finally block then disposes
                // the context whether or not this succeeded.
                db.SubmitChanges();
            }
            finally { db.Dispose(); }
        }

        /// <summary>
        /// Replaces any error text the grid would show with a fixed message. It asks the user to
        /// check whether the employee code is a duplicate, whatever the actual failure was.
        /// </summary>
        protected void grid1_CustomErrorText(object sender, ASPxGridViewCustomErrorTextEventArgs e) {
            
            e.ErrorText ="数据保存失败，请检查员工代码是否重复！";
        }
    }
}
