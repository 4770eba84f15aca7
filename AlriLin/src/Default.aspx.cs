/*
 * Runs the login page. A click on the image button first asks a verification object for a
 * registration string, and stops the login if that service reports an error or the registration
 * check fails. It then enforces a failed-attempt limit kept for the session. Next it looks up the
 * operator by number and password. On exactly one match it stores the operator's details in
 * Session and redirects to main.htm. The registration fields and the error counter live in
 * Session, so they carry over between postbacks in the same browser session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlriLin.Common;
using AlriLinDB;

namespace AlriLin
{
    public class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Controls declared for the page and bound by ID to the markup; btnLogin is the only one
        /// whose events are handled here.
        /// </summary>
        protected HtmlForm Form1;
        protected Label lblMsg;
        protected HtmlInputText txtUsername;
        protected HtmlInputPassword txtPass;
        protected ImageButton btnLogin;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        # region Web 窗体设计器生成的代码
        /// <summary>
        /// The Click handler is attached here, during page initialisation, so it is in place before
        /// the postback event for the button is raised.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.btnLogin.Click += new System.Web.UI.ImageClickEventHandler(this.btnLogin_Click);

        }
        #endregion

        #region 登陆验证
        private void btnLogin_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            AlriLin.verification verifyInstance=new AlriLin.verification();
            // "0" and "1" mean the verification service failed; any other value is a
            // semicolon-separated registration string.
            string verificationStr = verifyInstance.checkVerificationInfo();

            if (verificationStr == "0")
            {
                this.lblMsg.Text = "登陆验证服务错误，请检查服务管理器是否正常运行";
            }

            else if (verificationStr == "1")
            {
                this.lblMsg.Text = "登陆验证服务错误，请检查服务管理器是否已启动";
            }
            else
            {
                // Fields 1 and 2 are read, so a success string needs at least three fields; for
                // "x;P01;12", projectReg becomes "P01" and buildNoReg becomes "12".
                string[] verificationArry = verificationStr.Split(';');
                Session["projectReg"] = verificationArry[1];
                Session["buildNoReg"] = verificationArry[2];
                // The whole string is passed on, and any positive flag blocks the login with the
                // expiry or building-limit message.
                int verificationFlag = AlriLin.Common.PageValidate.loginChecking(verificationStr);
                if (verificationFlag > 0)
                {
                    this.lblMsg.Text = "登录验证失败，日期超时或楼栋数目超过注册限制！";
                    return;
                }
                // The lock check runs before the inputs are validated, so a locked session gets no
                // further attempts. Because the test is "> 3", the lock applies once four failures
                // have been counted, which makes the fifth click the first one refused.
                if (Session["PassErrorCountAdmin"] != null && Session["PassErrorCountAdmin"].ToString() != "")
                {
                    int PassErrorCount = Convert.ToInt32(Session["PassErrorCountAdmin"]);
                    if (PassErrorCount > 3)
                    {
                        // Disabling the controls changes only the page sent back; the Session
                        // counter is what keeps later requests locked.
                        this.txtUsername.Disabled = true;
                        this.txtPass.Disabled = true;
                        this.btnLogin.Enabled = false;
                        this.lblMsg.Text = "对不起，你错误登录了三次，系统登录锁定！";
                        return;
                    }

                }
                if (string.IsNullOrEmpty(this.txtUsername.Value))
                {
                    this.lblMsg.Text = "请输入用户名！";
                }
                else if (string.IsNullOrEmpty(this.txtPass.Value))
                {
                    this.lblMsg.Text = "请输入密码！";
                }
                else
                {
                    // Both values are trimmed and passed through InputText with a limit of 30
                    // before they are used in the query.
                    var userName = AlriLin.Common.PageValidate.InputText(this.txtUsername.Value.Trim(), 30);
                    var Password = AlriLin.Common.PageValidate.InputText(this.txtPass.Value.Trim(), 30);

                    using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                    {
                        // The operator must match on both Number and Password; the whole result is
                        // loaded so the count can be checked.
                        List<AlriLinDB.T_Operator> isExt = dc.T_Operator.Where(p => (p.Number == userName) && (p.Password == Password)).ToList();
                        if (isExt.Count==0)
                        {
                            // Convert.ToInt32(null) returns 0, so the first failure sets the
                            // counter to 1.
                            Session["PassErrorCountAdmin"] = Convert.ToInt32(Session["PassErrorCountAdmin"]) + 1;
                            this.lblMsg.Text = "对不起，用户名或密码错误！";
                            return;
                        }
                        // Duplicate matching operators are treated as a data error, and nobody is
                        // logged in.
                        if (isExt.Count > 1)
                        {
                            this.lblMsg.Text = "用户信息异常，请联系系统管理员！";
                            return;
                        }

                        T_Operator gh=isExt[0];


                        if (gh != null)
                        {
                            //登录
                            FormsAuthentication.SetAuthCookie(userName, false);
                            // These Session keys carry the logged-in operator's details to later
                            // pages.
                            Session["UserInfo"] = gh;
                            Session["UserName"] = gh.Name;
                            Session["UserEmpID"] = gh.EmpID.ToString();
                            Session["UserYHLB"] = gh.yhlb.ToString();
                            // An empty Setup falls back to the integer 1; otherwise the string
                            // from Setup is stored, so Session["Style"] can hold either type.
                            if (string.IsNullOrEmpty(gh.Setup))
                            {
                                Session["Style"] = 1; 
                            }
                            else
                            {
                                Session["Style"] = gh.Setup;
                            }

                            // Response.Redirect ends the current response here, so nothing after
                            // it runs for a successful login.
                            Response.Redirect("main.htm");
                        }
                        else
                        {
                            this.lblMsg.Text = "未知错误，请联系系统管理员！";
                        }
                    }
                }
            }
        }

        #endregion

    }
}
