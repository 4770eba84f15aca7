/*
 * Gives the current user's display name from the session entry UserName, and turns a missing entry
 * into an empty string.
 */
using System.Web;

namespace AlriLin
{
    /// <summary>
    /// 顶部信息：当前登录人
    /// </summary>
    public class Top
    {
        /// <summary>
        /// 登录人姓名（登录时存入Session["UserName"]）
        /// </summary>
        public static string loginPersonName
        {
            get
            {
                object name = HttpContext.Current.Session["UserName"];
                return name == null ? "" : name.ToString();
            }
        }
    }
}
