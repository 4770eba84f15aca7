// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxGridLookup): a drop-down that lists the rows of its data
// source (KeyFieldName as value, TextFormatString over the columns as text); Text is the chosen row's text.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

namespace DevExpress.Web.ASPxGridLookup
{
    public class ASPxGridLookup : ASPxAutoCompleteBoxBase
    {
        readonly GridViewColumnCollection gridColumns = new GridViewColumnCollection(null);

        public string KeyFieldName { get { return ValueField; } set { ValueField = value; } }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewColumnCollection Columns { get { return gridColumns; } }

        public override void DataBind()
        {
            ListColumns.Clear();
            foreach (var c in gridColumns.OfType<GridViewDataColumn>())
                if (c.Visible && !string.IsNullOrEmpty(c.FieldName)) ListColumns.Add(new ListBoxColumn { FieldName = c.FieldName, Caption = c.Caption });
            if (string.IsNullOrEmpty(TextFormatString) && ListColumns.Count > 0)
                TextFormatString = string.Join(" ", Enumerable.Range(0, ListColumns.Count).Select(i => "{" + i + "}"));
            base.DataBind();
        }
    }
}
