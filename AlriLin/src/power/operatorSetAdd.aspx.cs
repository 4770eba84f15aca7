/*
 * Adds or edits an operator record. The page is driven by two query-string values: opt gives the
 * mode ("a" adds, anything else updates) and dm gives the employee ID. On first load it fills the
 * role combo box from PURVIEW and, in "e" mode, copies the operator's number, name and role into
 * the editors. Saving checks the role, then either inserts the operator and copies the session
 * user's project assignments to it, or updates the existing row. On success it calls the parent
 * window's closefwin(1).
 */
namespace AlriLin.power
{
    #region 引用
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using AlriLinDB;
    #endregion

    /// <summary>
    /// 氮脯'楷块
    /// </summary>
    public class operatorSetAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Read from the query string on every request, postbacks included, because page fields are
        /// not kept between requests.
        /// </summary>
        private string optType;
        private string empID;
        /// <summary>
        /// EmpID of the operator just inserted, read back after the first SubmitChanges; stays 0 if
        /// that lookup finds nothing.
        /// </summary>
        public decimal empobj;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_number;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_name;
        protected DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCB_role;
        protected System.Web.UI.WebControls.Button Button_save;
        protected System.Web.UI.WebControls.Button Button_exit;
        /// <summary>
        /// 代 Page_Load 覈. 覈俺龰も疚棂稼ㄤㄢПだ诀代计

        /// Note: For information on extending your Web application, please visit the

        /// [http://go.microsoft.com/fwlink/?LinkId=35060] Web site.

        /// </summary>

        /// <param name="sender">Τ覈俺ちめ瓒ずンㄧΩ_1兞皆null (Nothing objA Visual Basicてぇ)σ.</param>
        /// <param name="e">ン覈俺ど</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            optType = Request.QueryString["opt"];
            empID = Request.QueryString["dm"];
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext WSdb = new RenbeZoDataClassesDataContext())
                {
                    // Role "00" appears in the list only when the session's UserYHLB is "00";
                    // Button_save_Click enforces the same rule again.
                    if (Session["UserYHLB"].ToString() != "00")
                        ASPxCB_role.DataSource = WSdb.PURVIEW.Where(p => p.qxdm != "00").OrderBy(p => p.qxdm).ToList();
                    else
                        ASPxCB_role.DataSource = WSdb.PURVIEW.OrderBy(p => p.qxdm).ToList();
                    ASPxCB_role.DataBind();
                }
                // Edit mode needs a non-empty dm, which is matched against EmpID converted to
                // text.
                if (optType.ToLower() == "e" && empID != "")
                {
                    using (RenbeZoDataClassesDataContext WSdb = new RenbeZoDataClassesDataContext())
                    {
                        T_Operator o = WSdb.T_Operator.Where(p => p.EmpID.ToString()== empID).FirstOrDefault();
                        // A missing record writes an alert script and leaves the editors empty
                        // instead of throwing.
                        if (o == null)
                        {
                            Response.Write("<script>alert('该操作员记录不存在！');</script>");
                            return;
                        }
                        ASPxTextBox_number.Text = o.Number;
                        ASPxTextBox_name.Text = o.Name;
                        ASPxCB_role.Value = o.yhlb.ToString();
                    }
                }
            }
        }
        protected void Button_save_Click(object sender, EventArgs e)
        {
            string number = ASPxTextBox_number.Text.Trim();
            string name = ASPxTextBox_name.Text.Trim();
            string password = "000000";
            // Each validation failure writes an alert script and returns, so nothing is saved and
            // the entered values stay in the form.
            if (ASPxCB_role.Value == null)
            {
                Response.Write("<script>alert('请选择角色！');</script>");
                return;
            }
            string role = ASPxCB_role.Value.ToString();
            // Checked on the server as well, so a session user whose UserYHLB is not "00" cannot
            // save role "00" even if that value is posted.
            if (Session["UserYHLB"].ToString() != "00" && role == "00")
            {
                Response.Write("<script>alert('角色选择有误，请重新选择！');</script>");
                return;
            }
            // Any opt other than "a" (case-insensitive) takes the update branch below.
            if (optType.ToLower() == "a")
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    T_Operator obj = new T_Operator();
                    obj.Number = number;
                    obj.Name = name;
                    obj.Password = "000000";
                    obj.yhlb = role;
                    obj.ID = "123";//id列有非空约束，不允许插入空
                    // Numbers must be unique among operators; a match aborts before anything is
                    // inserted.
                    int tt = db.T_Operator.Where(p => p.Number == obj.Number).ToList().Count;
                    if (tt > 0)
                    {
                        Response.Write("<script>alert('用户名重复,请核对后重新填写！');</script>");
                        return;
                    }
                    db.T_Operator.InsertOnSubmit(obj);
                    try
                    {
                        // The first submit stores the operator so that its EmpID can be read back
                        // for the project rows.
                        db.SubmitChanges();
                    }
                    catch
                    {
                        Response.Write("<script>alert('数据保存失败！');</script>");
                        return;
                    }

                    List<OperatorProject> newobj = new List<OperatorProject>();
                    // Project assignments of the session's UserEmpID are copied, one new row with
                    // a fresh GUID per project, so the new operator gets the same projects as the
                    // user creating it.
                    List<OperatorProject> objList = db.OperatorProject.Where(p => p.empID.ToString() == Session["UserEmpID"].ToString()).ToList();

                    // Queried again by number to get the EmpID that the database assigned to the
                    // operator just inserted.
                    List<T_Operator> newObjList = db.T_Operator.Where(p => p.Number == obj.Number).ToList();

                    if (newObjList.Count != 0)
                    {
                        empobj = newObjList[0].EmpID;
                    }
                    if (objList.Count > 0)
                    {
                        foreach (OperatorProject obj2 in objList)
                        {
                            OperatorProject insObj = new OperatorProject();
                            insObj.rowID = Guid.NewGuid();
                            insObj.empID = Int32.Parse(empobj.ToString());
                            insObj.projectNo = obj2.projectNo;
                            insObj.projectName = obj2.projectName;
                            newobj.Add(insObj);
                        }
                        db.OperatorProject.InsertAllOnSubmit(newobj);

                    }


                    // The second submit stores only the copied project rows; if it fails, the
                    // operator saved by the first submit remains.
                    try
                    {
                        db.SubmitChanges();
                        Response.Write("<script>window.parent.closefwin(1);</script>");
                    }
                    catch
                    {
                        Response.Write("<script>alert('数据保存失败！');</script>");
                    }
                }
            }
            else
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    // The operator is looked up by dm against EmpID as text, and only the first
                    // match is updated.
                    List<T_Operator> objList = db.T_Operator.Where(p => p.EmpID.ToString() == empID).ToList();

                    if (objList.Count > 0)
                    {

                        objList[0].Number = number;
                        objList[0].Name = name;
                        objList[0].yhlb = role;

                    }
                    else
                    {
                        Response.Write("<script>alert('该操作员记录不存在！');</script>");
                        return;
                    }
                    try
                    {
                        db.SubmitChanges();

                        Response.Write("<script>window.parent.closefwin(1);</script>");
                    }
                    catch
                    {
                        // The update branch does not check number uniqueness itself, so a failed
                        // save is reported as a possible duplicate login name.
                        Response.Write("<script>alert('数据保存失败，请检查登录名是否重复！');</script>");
                    }
                }

            }
        }
    }
}
