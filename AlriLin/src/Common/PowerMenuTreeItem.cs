/*
 * Holds one node of a menu tree: an ID, a parent ID (PID) and a DMYY value, all fixed when the
 * object is built, plus a flag that starts false and can be changed later.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;


namespace  AlriLin.Common
{
    public class PowerMenuTreeItem
    {
        private String _itemNo;
        private bool _flag;
        private String _ID;
        private String _PID;
        private String _DMYY;

        public PowerMenuTreeItem(String ID, String PID, String DMYY)
        {
            // itemNo takes the same value as ID, so the itemNo and ID properties both return the
            // constructor's first argument.
            _itemNo = ID;
            _flag = false;
         
            _ID = ID;
            _PID = PID;
            _DMYY = DMYY;
        }

        public String itemNo
        {
            get { return _itemNo; }
        }

        public bool flag
        {
            get { return _flag; }
            // The only setter, so flag is the one value that can change after construction.
            set { _flag = value; }
        }

        public String PID {
            get { return _PID; }
        }

        public String ID {
            get { return _ID; }
        }

        public String DMYY
        {
            get { return _DMYY; } 
        }
    }
}
