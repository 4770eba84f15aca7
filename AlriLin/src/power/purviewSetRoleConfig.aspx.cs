/*
 * Backs a page that edits which menu permissions a role holds, keyed by the "dm" query string. On
 * first load, refreshRoleTree builds a two-level TreeView with purview_class rows as parents and
 * PURVIEW_LIST rows as children. It checks each child whose code is flagged in the role's stored
 * permission string. The save button walks the tree with scanTreeChileNode, writes the rebuilt
 * string back to the role's PURVIEW row and closes the browser window with a script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web.ASPxEditors;
using AlriLinDB;
using AlriLin.CommPublic;
using AlriLin.Common;


namespace AlriLin.power
{
    public class purviewSetRoleConfig : System.Web.UI.Page
    {
        private String optType;
        /// <summary>
        /// Read from the query string on every request, so the save handler gets the same role code
        /// that built the tree.
        /// </summary>
        private String qxdm;

        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ASPxButton ASPxBtb_save;
        protected ASPxButton ASPxBtn_exit;
        protected TreeView TreeView1;

        protected void Page_Load(object sender, EventArgs e)
        {
            optType = Request.QueryString["opt"];

            qxdm = Request.QueryString["dm"];

            if (!IsPostBack)
            {
                if (qxdm != "")
                {
                    refreshRoleTree(qxdm);                   
                }
            }
        }

        protected void ASPxBtb_save_Click(object sender, EventArgs e)
        {
            saveRoleMenuTree(qxdm);
        }

      
        //刷新菜单权限树
        private void refreshRoleTree(string qxdm)
        {
            // Clearing first stops a rebuild from adding every node twice.
            TreeView1.Nodes.Clear();

            string s_qxdm = qxdm;

            List<PowerMenuTreeItem>  items  = new List<PowerMenuTreeItem>();

            using (RenbeZoDataClassesDataContext pl = new RenbeZoDataClassesDataContext())
            {
                List<PURVIEW_LIST> purview_items = pl.PURVIEW_LIST.ToList();

                List<purview_class> purview_items_parent = pl.purview_class.ToList();

                foreach (purview_class p_item in purview_items_parent)
                {
                    PowerMenuTreeItem all_item = new PowerMenuTreeItem(p_item.ClassNo,null,p_item.ClassName);

                    items.Add(all_item);
                }

                foreach (PURVIEW_LIST c_item in purview_items)
                {
                    PowerMenuTreeItem all_item = new PowerMenuTreeItem(c_item.dm,c_item.@class,c_item.dmyy);

                    items.Add(all_item);
                }

                // The parameter qxdm is reused to hold the role's stored permission string instead
                // of the role code; the field of the same name is untouched. Without a PURVIEW row
                // the string is empty and no child gets checked.
                List<PURVIEW> old_purview = pl.PURVIEW.Where(p=>p.qxdm == s_qxdm).ToList();
                
                if(old_purview.Count > 0)
                {
                    qxdm = old_purview[0].purview1;
                } 
                else
                {
                    qxdm = "";
                }
                
            }
            if(String.IsNullOrEmpty(qxdm))
            {
                qxdm = "";

            }
            List<TempMenuItem> oldItems = new List<TempMenuItem>();

            // The stored string is a list separated by ';', and empty segments, such as the one
            // after a trailing ';', are skipped. Example: "A=0;B=-1;" yields TempMenuItems for
            // "A=0" and "B=-1".
            string[] ss = qxdm.Split(';');

            foreach (string s in ss)
            {
                if(!String.IsNullOrEmpty(s))
                {
                    TempMenuItem temp = new TempMenuItem(s.ToString());

                    oldItems.Add(temp);
                }else{
                    continue;
                }
            }

            foreach (PowerMenuTreeItem item in items)
            {
                // An item is checked when any parsed entry has flag true and the same itemNo.
                int kk = oldItems.Where(p1 => p1.flag == true && p1.itemNo == item.itemNo).ToList().Count;

                if (kk > 0)
                {
                    item.flag = true;
                }
            }


            // Items with a null PID become top-level nodes. Their children are the items whose PID
            // equals the parent's ID, and both levels are sorted by ID. Parent nodes get no Value
            // and no Checked state.
            foreach (PowerMenuTreeItem parentNode in items.Where(p => p.PID == null).OrderBy(p=>p.ID).ToList())
            {
                TreeNode node_parent = new TreeNode();

                node_parent.Text = parentNode.DMYY;

                foreach (PowerMenuTreeItem childNode in items.Where(p => p.PID == parentNode.ID).OrderBy(p=>p.ID).ToList())
                {
                    TreeNode node_child = new TreeNode();

                    node_child.Value = childNode.itemNo;
                    node_child.Text = childNode.DMYY;

                    node_child.Checked = childNode.flag;

                    node_parent.ChildNodes.Add(node_child);
                }

                TreeView1.Nodes.Add(node_parent);
            }

            TreeView1.ExpandAll();
        }

        //保存权限树
        private void saveRoleMenuTree(String s_qxdm)
        {
            // Only child nodes are scanned, so parent nodes never appear in the saved string.
            string s_qxzfc = "";

            foreach (TreeNode node in TreeView1.Nodes)
            {
                s_qxzfc += scanTreeChileNode(node);
            }

            using (RenbeZoDataClassesDataContext p = new RenbeZoDataClassesDataContext())
            {
                List<PURVIEW> purviews = p.PURVIEW.Where(p1=>p1.qxdm == s_qxdm).ToList();

                // If the role has no PURVIEW row, nothing is written and SubmitChanges has no
                // changes to send.
                if(purviews.Count > 0)
                {
                    purviews[0].purview1 = s_qxzfc;
                }

                p.SubmitChanges();
            }

            Response.Write("<script>window.close();</script>");
        }
        /// <summary>
        /// Records every child of the node, checked or not: a checked child adds code=0; and an
        /// unchecked child adds code=-1;. Example: child A checked and child B unchecked give
        /// "A=0;B=-1;", the format refreshRoleTree parses.
        /// </summary>
        private string scanTreeChileNode(TreeNode node)
        {
            string sss ="";

            foreach(TreeNode child_node in node.ChildNodes)
            {
                if(child_node.Checked)
                {
                    sss = sss + child_node.Value + "=0;";
                }
                else
                {
                    sss += child_node.Value + "=-1;";
                }
            }

            return sss ;
        }
       
    }
}
