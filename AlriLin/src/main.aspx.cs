namespace AlriLin
{
    #region 引用
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using AlriLinDB;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
using System.Data.SqlClient;
    #endregion

    /// <summary>
    /// 笩敆/P>
    /// </summary>
    public class Main : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        /// <summary>
        /// 代 Page_Load 笩沎誖德. 覈俺龰も疚棂稼ㄤㄢ笩沎誖どㄓざね﹚Τ代计

        /// Note: For information on extending your Web application, please visit the

        /// [http://go.microsoft.com/fwlink/?LinkId=35060] Web site.

        /// </summary>

        /// <param name="sender">Τ笩沎誖Ω唅球ンㄧΩ_1兞皆null (Nothing objA Visual Basicてぇ)σ.</param>
        /// <param name="e">ン笩沎誖ど</param>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!Page.IsPostBack)
            {
                //--------------------------------------------------
                //高代',讽Τ,SPSPrincipal.Identity.Name眔玈陪皌
                //珹ざѽ紕ユ盙疊Τ瓕ê
                if (Context.User.Identity.IsAuthenticated == false)
                {
                    Response.Clear();
                    Response.Write("<script language=javascript>window.alert('您没有权限进入本页！\\n请登录或与管理员联系！');history.back();</script>");
                    Response.End();
                }
                //--------------------------------------------------
            }
        }
    }
}
