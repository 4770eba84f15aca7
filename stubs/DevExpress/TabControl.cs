// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxTabControl): a page control whose tabs show one content at
// a time; the active tab survives postbacks. Client: SetActiveTab(tab), SetActiveTabIndex(i), GetActiveTab(),
// GetActiveTabIndex(), GetTab(i) / GetTabByName(name) with SetVisible(v), GetVisible(), SetEnabled(v); event ActiveTabChanged(s, e) with e.tab.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxTabControl
{
    public class TabPage
    {
        readonly ContentControlCollection contentCollection = new ContentControlCollection();
        public TabPage() { Visible = true; ClientVisible = true; Enabled = true; }
        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public bool ClientVisible { get; set; }
        public bool Enabled { get; set; }
        public int Index { get; internal set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ContentControlCollection ContentCollection { get { return contentCollection; } }
    }

    public class TabPageCollection : Collection<TabPage>
    {
        public TabPage FindByName(string name) { foreach (var t in this) if (t.Name == name) return t; return null; }
        protected override void InsertItem(int index, TabPage item) { base.InsertItem(index, item); for (int i = 0; i < Count; i++) this[i].Index = i; }
    }

    public class ASPxPageControl : ASPxWebControl, IPostBackDataHandler, INamingContainer
    {
        readonly TabPageCollection tabPages = new TabPageCollection();
        public ASPxPageControl() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TabPageCollection TabPages { get { return tabPages; } }

        public int ActiveTabIndex { get { return (int?)ViewState["ActiveTabIndex"] ?? 0; } set { ViewState["ActiveTabIndex"] = value; } }
        public TabPage ActiveTabPage { get { int i = ActiveTabIndex; return i >= 0 && i < tabPages.Count ? tabPages[i] : null; } set { ActiveTabIndex = value == null ? -1 : tabPages.IndexOf(value); } }

        /// <summary>Tab visibility set by the code is kept across postbacks.</summary>
        protected override object SaveViewState()
        {
            var state = new bool[tabPages.Count * 2];
            for (int i = 0; i < tabPages.Count; i++) { state[2 * i] = tabPages[i].Visible; state[2 * i + 1] = tabPages[i].ClientVisible; }
            return new Pair(base.SaveViewState(), state);
        }

        protected override void LoadViewState(object savedState)
        {
            var p = savedState as Pair;
            if (p == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(p.First);
            var state = (bool[])p.Second;
            for (int i = 0; i < tabPages.Count && 2 * i + 1 < state.Length; i++) { tabPages[i].Visible = state[2 * i]; tabPages[i].ClientVisible = state[2 * i + 1]; }
        }

        protected override void CreateChildControls()
        {
            foreach (var t in tabPages)
                foreach (var c in t.ContentCollection)
                    if (c.Parent == null) Controls.Add(c);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }

        public override Control FindControl(string id)
        {
            EnsureChildControls();
            return base.FindControl(id);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int i;
            if (int.TryParse(postCollection[UniqueID], out i)) ActiveTabIndex = i;
            // Returns false, so ASP.NET never calls RaisePostDataChangedEvent and a tab switch
            // raises no server-side event, unlike DevExpress, whose ASPxPageControl raises
            // ActiveTabChanged on the server.
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void Render(HtmlTextWriter w)
        {
            int active = ActiveTabIndex;
            if (active >= tabPages.Count || active >= 0 && (!tabPages[active].Visible || !tabPages[active].ClientVisible))
                active = tabPages.IndexOf(FirstShown());
            AddWrapperAttributes(w);
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            w.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_ATI");
            w.AddAttribute(HtmlTextWriterAttribute.Value, active.ToString());
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            w.AddAttribute(HtmlTextWriterAttribute.Class, "dxtc-strip");
            w.AddStyleAttribute("border-bottom", "1px solid #888");
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < tabPages.Count; i++)
            {
                var t = tabPages[i];
                if (!t.Visible) continue;
                w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_T" + i);
                w.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:;");
                w.AddAttribute(HtmlTextWriterAttribute.Onclick, "dx.get('" + ClientID + "').SetActiveTabIndex(" + i + ",true)");
                w.AddStyleAttribute("display", t.ClientVisible ? "inline-block" : "none");
                w.AddStyleAttribute("padding", "3px 10px");
                w.AddStyleAttribute("margin-right", "2px");
                w.AddStyleAttribute("border", "1px solid #888");
                w.AddStyleAttribute("border-bottom", "none");
                w.AddStyleAttribute("text-decoration", "none");
                w.AddStyleAttribute("background", i == active ? "#fff" : "#e8e8e8");
                w.AddStyleAttribute("font-weight", i == active ? "bold" : "normal");
                w.RenderBeginTag(HtmlTextWriterTag.A);
                w.WriteEncodedText(t.Text ?? t.Name ?? "");
                w.RenderEndTag();
            }
            w.RenderEndTag();
            for (int i = 0; i < tabPages.Count; i++)
            {
                var t = tabPages[i];
                if (!t.Visible) continue;
                w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_C" + i);
                w.AddStyleAttribute("display", i == active ? "block" : "none");
                w.AddStyleAttribute("padding", "4px");
                w.RenderBeginTag(HtmlTextWriterTag.Div);
                foreach (var c in t.ContentCollection) c.RenderControl(w);
                w.RenderEndTag();
            }
            w.RenderEndTag();
            var tabs = new List<object>();
            foreach (var t in tabPages) tabs.Add(new Dictionary<string, object> { { "name", t.Name }, { "text", t.Text }, { "visible", t.Visible && t.ClientVisible } });
            var p = new Dictionary<string, object>();
            p["tabs"] = tabs;
            p["active"] = active;
            RenderClientObject(w, "PageControl", p);
        }

        TabPage FirstShown() { foreach (var t in tabPages) if (t.Visible && t.ClientVisible) return t; return null; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }
    }
}
