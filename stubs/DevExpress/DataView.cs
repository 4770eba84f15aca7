// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxDataView): shows each data item through ItemTemplate in a
// grid of ColumnCount columns, RowPerPage rows a page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxDataView
{
    public class DataViewItemTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal DataViewItemTemplateContainer(object dataItem, int index) { DataItem = dataItem; ItemIndex = index; }
        public object DataItem { get; private set; }
        public int ItemIndex { get; private set; }
        int IDataItemContainer.DataItemIndex { get { return ItemIndex; } }
        int IDataItemContainer.DisplayIndex { get { return ItemIndex; } }
    }

    public class ASPxDataView : ASPxWebControl, INamingContainer, IPostBackEventHandler
    {
        readonly List<DataViewItemTemplateContainer> items = new List<DataViewItemTemplateContainer>();
        object dataSource;
        bool boundThisRequest;

        public ASPxDataView() : base(HtmlTextWriterTag.Div) { ColumnCount = 3; RowPerPage = 3; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(DataViewItemTemplateContainer))]
        public ITemplate ItemTemplate { get; set; }
        public object DataSource { get { return dataSource; } set { dataSource = value; } }
        public string DataSourceID { get; set; }
        public int ColumnCount { get; set; }
        public int RowPerPage { get; set; }
        public bool AllowPaging { get { return (bool?)ViewState["AllowPaging"] ?? true; } set { ViewState["AllowPaging"] = value; } }
        public int PageIndex { get { return (int?)ViewState["PageIndex"] ?? 0; } set { ViewState["PageIndex"] = value; } }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            Controls.Clear();
            items.Clear();
            int i = 0;
            var all = new List<object>();
            foreach (var row in DataHelper.GetData(this, dataSource, DataSourceID, null)) all.Add(row);
            ViewState["Count"] = all.Count;
            int pageSize = Math.Max(1, ColumnCount) * Math.Max(1, RowPerPage);
            // Paging applies only when DataSourceID is set, so items bound from DataSource all
            // show on one page. DevExpress pages the data whichever source supplies it.
            bool paging = AllowPaging && !string.IsNullOrEmpty(DataSourceID);
            int first = paging ? PageIndex * pageSize : 0;
            foreach (var row in all)
            {
                if (i >= first && (!paging || i < first + pageSize))
                {
                    var c = new DataViewItemTemplateContainer(row, i) { ID = "IT" + (i - first) };
                    if (ItemTemplate != null) ItemTemplate.InstantiateIn(c);
                    Controls.Add(c);
                    items.Add(c);
                    c.DataBind();
                }
                i++;
            }
            ViewState["Shown"] = items.Count;
            boundThisRequest = true;
            ChildControlsCreated = true;
        }

        /// <summary>On a postback without binding, the items shown before come back from view state (their bound text with them).</summary>
        protected override void CreateChildControls()
        {
            if (boundThisRequest || !(ViewState["Shown"] is int)) return;
            Controls.Clear();
            items.Clear();
            for (int i = 0; i < (int)ViewState["Shown"]; i++)
            {
                var c = new DataViewItemTemplateContainer(null, i) { ID = "IT" + i };
                if (ItemTemplate != null) ItemTemplate.InstantiateIn(c);
                Controls.Add(c);
                items.Add(c);
            }
        }

        /// <summary>A data source control is read again on each request; items bound from DataSource are rebuilt from view state.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!string.IsNullOrEmpty(DataSourceID) && !boundThisRequest) DataBind();
            else EnsureChildControls();
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int p;
            if (int.TryParse(eventArgument, out p)) { PageIndex = p; if (!string.IsNullOrEmpty(DataSourceID)) DataBind(); }
        }

        protected override void Render(HtmlTextWriter w)
        {
            AddWrapperAttributes(w);
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            w.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "4");
            w.RenderBeginTag(HtmlTextWriterTag.Table);
            int cols = Math.Max(1, ColumnCount);
            for (int i = 0; i < items.Count; i += cols)
            {
                w.RenderBeginTag(HtmlTextWriterTag.Tr);
                for (int j = i; j < i + cols && j < items.Count; j++)
                {
                    w.AddStyleAttribute("vertical-align", "top");
                    w.RenderBeginTag(HtmlTextWriterTag.Td);
                    items[j].RenderControl(w);
                    w.RenderEndTag();
                }
                w.RenderEndTag();
            }
            w.RenderEndTag();
            int count = (int?)ViewState["Count"] ?? 0;
            int pageSize = Math.Max(1, ColumnCount) * Math.Max(1, RowPerPage);
            // The pager here is a plain row of page-number links, each posting its zero-based
            // index back to RaisePostBackEvent. DevExpress draws its own pager, which has previous
            // and next buttons.
            if (AllowPaging && count > pageSize && !string.IsNullOrEmpty(DataSourceID))
            {
                w.RenderBeginTag(HtmlTextWriterTag.Div);
                for (int p = 0; p * pageSize < count; p++)
                {
                    if (p == PageIndex) { w.Write("<b>" + (p + 1) + "</b> "); continue; }
                    w.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:" + Page.ClientScript.GetPostBackEventReference(this, p.ToString()));
                    w.RenderBeginTag(HtmlTextWriterTag.A);
                    w.Write(p + 1);
                    w.RenderEndTag();
                    w.Write(" ");
                }
                w.RenderEndTag();
            }
            w.RenderEndTag();
            RenderClientObject(w, "DataView", null);
        }
    }
}
