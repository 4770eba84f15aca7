/*
 * Master page that declares the shared layout controls: a head placeholder, a script manager, a
 * login view, home and about links, and the main content placeholder that content pages fill.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace AlriLin
{
    public class SiteMaster : System.Web.UI.MasterPage
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected global::System.Web.UI.ScriptManager MasterPageScriptManager;
        protected global::System.Web.UI.WebControls.LoginView HeadLoginView;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor HeadHomeLink;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor HeadAboutLink;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;

        /// <summary>
        /// Empty handler; the layout needs no server-side setup on load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
