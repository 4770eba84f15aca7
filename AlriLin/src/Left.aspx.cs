/*
 * Builds the left navigation menu for the operator stored in session. On first load Page_Load
 * fills the menu group and entry lists, ordered by sort. For operators whose Property is not 1, it
 * marks entries the operator's permission string does not grant with sysBtn 999, and marks groups
 * left with no entries with bz "999". SetMArr then writes both lists as a JavaScript array literal
 * and skips marked items, so it relies on Page_Load having filled the lists first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlriLin.Common;
using AlriLinDB;

namespace AlriLin
{
    public class Left : System.Web.UI.Page
    {
        /// <summary>
        /// Collects HTML messages for cases where no menu can be built; it starts null, and += on
        /// null gives just the message.
        /// </summary>
        public string strWelcome;

        /// <summary>
        /// Both lists are filled only on a non-postback load, so on a postback they stay null and
        /// SetMArr falls back to an empty array.
        /// </summary>
        public List<AlriLinDB.purview_class> purview_class;
        public List<AlriLinDB.PURVIEW_LIST> purview_list;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // With no operator in session the lists stay null and only the message is set.
                if (Session["UserInfo"] == null)
                {
                    strWelcome += "<br>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;获取用户信息异常！";
                    return;
                }
                var currentUser = (T_Operator)Session["UserInfo"];


                // Property 1 skips all filtering and sees every group and entry.
                if (currentUser.Property == 1)
                {
                    using (var db = new RenbeZoDataClassesDataContext())
                    {
                        purview_class = db.purview_class.ToList().OrderBy(p => p.sort).ToList();
                        purview_list = db.PURVIEW_LIST.ToList().OrderBy(p => p.sort).ToList();
                    }
                }
                else
                {
                    string flds;
                    using (var db = new RenbeZoDataClassesDataContext())
                    {
                        // Joins every operator with every PURVIEW row, keeps pairs where yhlb
                        // matches qxdm as text and the operator is the current one, and returns
                        // their purview1 strings.
                        var list = db.T_Operator.SelectMany(p1 => db.PURVIEW,
                                                            (p1, p2) =>
                                                            new
                                                                {
                                                                    p1,
                                                                    p2
                                                                }).Where(
                                                                    pair =>
                                                                    pair.p1.yhlb.ToString() ==
                                                                    pair.p2.qxdm.ToString() &&
                                                                    pair.p1.Number ==
                                                                    currentUser.Number).Select(
                                                                        pair =>
                                                                        pair.p2.purview1).ToList();
                        if (list.Count > 0)
                        {
                            // Only the first matching permission string is used; any further
                            // matches are ignored.
                            flds = list[0];
                        }
                        else
                        {
                            strWelcome += "<br>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;没有所对应的权限信息！";
                            return;
                        }
                        purview_class = db.purview_class.ToList().OrderBy(p => p.sort).ToList();
                        purview_list = db.PURVIEW_LIST.ToList().OrderBy(p => p.sort).ToList();
                    }


                    var arr = new List<TempMenuItem>();

                    // The permission string is split on semicolons, and empty pieces from input
                    // such as "a;;b;" are dropped.
                    foreach (var s in flds.Split(';'))
                    {
                        if (!string.IsNullOrEmpty(s))
                        {                        
                            var item = new TempMenuItem(s.ToString());
                            arr.Add(item);
                        }
                    }
                    foreach (var item1 in purview_list)
                    {                      
                        // An entry stays visible only if some parsed item has itemNo equal to its
                        // dm and flag set.
                        var tmpMenu = arr.Where(p1 => p1.itemNo == item1.dm && p1.flag).ToList();
                        if (tmpMenu.Count == 0)
                        {
                            // The 999 marker is set only on the loaded object; nothing here saves
                            // it, and the context is already disposed.
                            item1.sysBtn = 999;
                        }
                    }
                    //去除不能访问的二级菜单项的一级菜单项
                    foreach (var item1 in purview_class)
                    {
                        // Groups are matched to entries by comparing ClassNo as text with the
                        // entry's class string.
                        var tmpMenu =
                            purview_list.Where(
                                p1 => p1.@class == item1.ClassNo.ToString() && p1.sysBtn != 999).ToList(); 
                        if (tmpMenu.Count == 0)
                        {
                            item1.bz = "999";
                        }
                    }
                }
            }
        }
        public string SetMArr() //获取菜单列表信息
        {
            var funRet = "";

            try
            {
                if (purview_class.Count != 0)
                {

                    funRet = "var menus = new Array(";
                    foreach (var barItem in purview_class)
                    {
                        if (barItem.bz == "999")
                        {
                            continue;
                        }

                        // The text built so far is placed first ({3}), so each group row is
                        // appended. For example, ClassNo 3, ClassName "Sys" and sort 1 add "new
                        // Array('3','Sys','','','1',''),".
                        funRet = string.Format("{3}new Array('{0}','{1}','','','{2}',''),", barItem.ClassNo,
                                               barItem.ClassName,
                                               barItem.sort.ToString(), funRet);
                        //如果子节点不存在直接跳过
                        var ret =
                            purview_list.Where(p => p.@class == barItem.ClassNo.ToString()).Select(p => p).OrderBy(
                                p => p.sort).ToList();
                        if (ret.Count == 0)
                        {
                            continue;
                        }
                        foreach (AlriLinDB.PURVIEW_LIST stb in ret)
                        {
                            if (stb.sysBtn != 999)
                            {
                                // Each visible entry row follows its group, with ID, dmyy,
                                // frmName, class, sort and image, in sort order.
                                funRet = string.Format(
                                    "{0}new Array('{1}','{2}','{3}','{4}','{5}','{6}'),",
                                    funRet,
                                    stb.ID.ToString(), stb.dmyy,
                                    stb.frmName, stb.@class,
                                    stb.sort.ToString(), stb.image);
                            }
                        }
                    }
                    // Drops the trailing comma and closes the array. If every group was marked, no
                    // comma exists, LastIndexOf returns -1, and Remove throws into the catch.
                    funRet = string.Format("{0});", funRet.Remove(funRet.LastIndexOf(","), 1));
                }
                else
                {
                    funRet = "var menus = new Array();";
                }
            }
            catch (Exception)
            {
                // Any failure, including null lists or the case above, produces an empty menu
                // array instead of broken script.
                funRet = "var menus = new Array();";
            }
            return funRet;
        }
    }
}
