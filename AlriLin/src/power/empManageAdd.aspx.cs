/*
 * Add and edit form for an employee record, driven by the opt and rowID query parameters. On first
 * load in edit mode it copies the stored empManage row into the editors; otherwise it only fills
 * in the registrant. Saving goes through an ASPxCallback, where parameter "0" calls
 * Button_save_Click. That method inserts a new row when opt is "a" and otherwise updates the row
 * whose rowID matches. It returns "t", the row's rowID or "f" as the callback result.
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
using DevExpress.Web.ASPxCallback;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxHiddenField;
using AlriLinDB;

namespace AlriLin.power
{
    public partial class empManageAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Both fields are refreshed from the query string on every request, callbacks included.
        /// </summary>
        string optType ="";
        string rowID;
        protected void Page_Load(object sender, EventArgs e)
        {
            optType = Request.QueryString["opt"];
            rowID = Request.QueryString["rowID"];
            if (!Page.IsPostBack)
            {
                using (RenbeZoDataClassesDataContext power = new RenbeZoDataClassesDataContext())
                {
                    // Edit mode needs opt to be exactly "e" (case-sensitive here) and a non-empty
                    // rowID; any other combination goes to the else branch and is treated as a new
                    // record.
                    if (optType == "e" && !string.IsNullOrEmpty(rowID))
                    {
                        // rowID is compared as text, so the query value must match the Guid's
                        // string form.
                        List<empManage> emp = (from p in power.empManage
                                              where p.rowID.ToString() == this.rowID
                                               select p).ToList();                       
                        // If no row matches, every editor stays empty, the registrant included.
                        if (emp.Count == 0) return;
                        empName.Text = emp[0].empName;
                        unitCode.Text  = emp[0].unitCode;
                        sexName.Value = emp[0].sexName;
                        birthday.Text  = emp[0].birthday;
                        familyAddress.Text  = emp[0].familyAddress;
                        familyTel.Text  = emp[0].familyTel;
                        Mobile.Text  = emp[0].Mobile;
                        Email.Text  = emp[0].Email;
                        QQCode.Text = emp[0].QQCode;
                        specialty.Text  = emp[0].specialty;
                        hobby.Text  = emp[0].hobby;
                        Degree.Text  = emp[0].Degree;
                        hireDate.Text  = emp[0].hireDate;
                        contractDate.Text  = emp[0].contractDate;
                        Note.Text = emp[0].Note;
                        // The update path never writes regDate or regPerson, so both keep their
                        // stored values after an edit; only insert reads regDate back, through
                        // regDate.Date.
                        regDate.Text  = emp[0].regDate.ToString();
                        regPerson.Text  = emp[0].regPerson;
                        afterChange.Text = emp[0].afterChange;
                    }
                    else
                    {
                        regPerson.Text = Top.loginPersonName;
                    }
                }
            }
        }

        /// <summary>
        /// 新增记录成功返回t
        /// 失败返回f
        /// </summary>
        /// <returns></returns>
        protected string insert()
        {
            using (RenbeZoDataClassesDataContext power = new RenbeZoDataClassesDataContext())
            {
                empManage ce = new empManage();
                ce.rowID = Guid.NewGuid();
                // The registrant is always the current login name: the box is overwritten before
                // it is copied into the entity, so anything typed there is ignored.
                regPerson.Text = Top.loginPersonName;

                ce.empName = empName.Text;
                // The combo and radio-list choices are taken from Value and turned into strings,
                // while the date editors are stored through their Text.
                ce.unitCode = unitCode.Value.ToString();
                ce.sexName = sexName.Value.ToString();
                ce.birthday = birthday.Text;
                ce.familyAddress = familyAddress.Text;
                ce.familyTel = familyTel.Text;
                ce.Mobile = Mobile.Text;
                ce.Email = Email.Text;
                ce.QQCode = QQCode.Text;
                ce.specialty = specialty.Text;
                ce.hobby = hobby.Text;
                ce.Degree = Degree.Text;
                ce.hireDate = hireDate.Text;
                ce.contractDate = contractDate.Text;
                ce.Note = Note.Text;
                ce.regDate = regDate.Date;
                ce.regPerson = regPerson.Text;
                ce.afterChange = afterChange.Text;

                power.empManage.InsertOnSubmit(ce);
                // A failed SubmitChanges is reported as "f" instead of an exception, so the
                // callback still gets a result.
                try
                {
                    power.SubmitChanges();
                    return  "t";//添加成功
                }
                catch (Exception ex)
                {
                    return "f";//添加异常 

                }
            }
        }
        /// <summary>
        /// 修改记录成功返回该记录的rowID
        /// 失败返回f
        /// </summary>
        /// <returns></returns>
        protected string Button_save_Click()
        {
            // Saving requires a session UserName and an opt parameter; if either is missing, the
            // client receives "f".
            if (Session["UserName"] == null || Request.QueryString["opt"] == null) return "f";
            string personName = Session["UserName"].ToString();
            string opt = Request.QueryString["opt"];
            string rowID=Request.QueryString["rowID"];

            bool isSuccess = false;
            // opt "a" in any letter case selects insert; any other opt, including "e", goes to the
            // update by rowID.
            if (opt.ToLower() == "a" && rowID != "")
            {
                try
                {
                    isSuccess = true;
                    return insert();
                }
                catch (Exception ex)
                {
                    isSuccess = false;
                    return "f";
                }
            }
            else
            {
                using (RenbeZoDataClassesDataContext power = new RenbeZoDataClassesDataContext())
                {
                    // The row is loaded in this data context so that the property assignments
                    // below are tracked and written by SubmitChanges.
                    List<empManage> emp = (from p in power.empManage
                                          where p.rowID.ToString() == rowID
                                           select p).ToList();
                    if (emp.Count > 0)
                    {
                        emp[0].empName = empName.Text;
                        emp[0].unitCode = unitCode.Value.ToString();
                        emp[0].sexName = sexName.Value.ToString();
                        emp[0].birthday = birthday.Text;
                        emp[0].familyAddress = familyAddress.Text;
                        emp[0].familyTel = familyTel.Text;
                        emp[0].Mobile = Mobile.Text;
                        emp[0].Email = Email.Text;
                        emp[0].QQCode = QQCode.Text;
                        emp[0].specialty = specialty.Text;
                        emp[0].hobby = hobby.Text;
                        emp[0].Degree = Degree.Text;
                        emp[0].hireDate = hireDate.Text;
                        emp[0].contractDate = contractDate.Text;
                        emp[0].Note= Note.Text;
                        emp[0].afterChange = afterChange.Text;

      
                        try
                        {
                            power.SubmitChanges();
                            isSuccess = true;
                            // A successful update returns the row's Guid text, while a successful
                            // insert returns "t"; both differ from "f".
                            return emp[0].rowID.ToString(); //修改成功
                        }
                        catch (Exception ex)
                        {
                            isSuccess = false;
                            return  "f";      //记录修改失败  

                        }
                    }
                    // If no row has that rowID, the result is also "f".
                    return "f";               //记录修改失败 
                }
            }            
        }


        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            String pDanJu = (String)e.Parameter;
            // Only "0" is handled; any other parameter leaves e.Result unset.
            switch (pDanJu)
            {
                case "0":
                    e.Result= Button_save_Click();
                    break;
            }
        }
    }
}
