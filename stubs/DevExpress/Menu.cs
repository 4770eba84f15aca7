// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxMenu): a menu bar and a popup menu whose items post back
// to the ItemClick event (after the client ItemClick(s, e), which may set e.processOnServer).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxMenu
{
    public class MenuItem
    {
        readonly MenuItemCollection items;
        public MenuItem() { Visible = true; Enabled = true; items = new MenuItemCollection(this); }
        public MenuItem(string text, string name) : this() { Text = text; Name = name; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public int Index { get { return Parent == null ? -1 : Parent.Items.IndexOf(this); } }
        public MenuItem Parent { get; internal set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public MenuItemCollection Items { get { return items; } }
        internal string Path { get { return Parent == null || Parent.Parent == null && Parent.Name == "\u0000root" ? Index.ToString() : Parent.Path + "." + Index; } }
    }

    public class MenuItemCollection : Collection<MenuItem>
    {
        readonly MenuItem owner;
        public MenuItemCollection() { }
        internal MenuItemCollection(MenuItem owner) { this.owner = owner; }
        public MenuItem Add(string text, string name) { var m = new MenuItem(text, name); Add(m); return m; }
        public MenuItem Add(string text) { return Add(text, text); }
        public MenuItem FindByName(string name)
        {
            foreach (var m in this) { if (m.Name == name) return m; var sub = m.Items.FindByName(name); if (sub != null) return sub; }
            return null;
        }
        protected override void InsertItem(int index, MenuItem item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    public class MenuItemEventArgs : EventArgs
    {
        public MenuItemEventArgs(MenuItem item) { Item = item; }
        public MenuItem Item { get; private set; }
    }

    public delegate void MenuItemEventHandler(object source, MenuItemEventArgs e);

    /// <summary>What the menu bar and the popup menu share. Client: GetItemByName(name) (SetVisible/SetEnabled/GetText), events ItemClick(s, e) with e.item.name, e.item.index, e.processOnServer.</summary>
    public abstract class ASPxMenuBase : ASPxWebControl, IPostBackEventHandler
    {
        static readonly object EventItemClick = new object();
        readonly MenuItem root = new MenuItem("", "\u0000root");

        protected ASPxMenuBase() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public MenuItemCollection Items { get { return root.Items; } }
        public bool AutoPostBack { get; set; }
        public event MenuItemEventHandler ItemClick { add { Events.AddHandler(EventItemClick, value); } remove { Events.RemoveHandler(EventItemClick, value); } }

        public void RaisePostBackEvent(string eventArgument)
        {
            MenuItem item = null;
            var list = Items;
            foreach (var part in (eventArgument ?? "").Split('.'))
            {
                int i;
                if (!int.TryParse(part, out i) || i < 0 || i >= list.Count) { item = null; break; }
                item = list[i];
                list = item.Items;
            }
            var h = (MenuItemEventHandler)Events[EventItemClick];
            if (h != null) h(this, new MenuItemEventArgs(item));
        }

        /// <summary>Item visibility is kept across postbacks (the code hides items on the first request).</summary>
        protected override object SaveViewState()
        {
            // Only the paths of hidden items go into view state here, so Text or Enabled changed
            // in code fall back to the markup on the next postback, while DevExpress keeps item
            // properties in view state.
            var hidden = new List<string>();
            Collect(Items, hidden);
            return new Pair(base.SaveViewState(), hidden.ToArray());
        }

        static void Collect(MenuItemCollection items, List<string> hidden)
        {
            foreach (var m in items) { if (!m.Visible) hidden.Add(m.Path); Collect(m.Items, hidden); }
        }

        protected override void LoadViewState(object savedState)
        {
            var p = savedState as Pair;
            if (p == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(p.First);
            var hidden = new HashSet<string>((string[])p.Second);
            Apply(Items, hidden);
        }

        static void Apply(MenuItemCollection items, HashSet<string> hidden)
        {
            foreach (var m in items) { m.Visible = !hidden.Contains(m.Path); Apply(m.Items, hidden); }
        }

        internal bool ServerClick { get { return AutoPostBack || Events[EventItemClick] != null && !ClientSideEvents.Has("ItemClick"); } }

        protected void RenderItems(HtmlTextWriter w, MenuItemCollection items, bool vertical)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Class, vertical ? "dxm-v" : "dxm-h");
            w.AddStyleAttribute("list-style", "none");
            w.AddStyleAttribute("margin", "0");
            w.AddStyleAttribute("padding", "0");
            w.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (var m in items)
            {
                if (!m.Visible) continue;
                if (!vertical) w.AddStyleAttribute("display", "inline-block");
                w.AddStyleAttribute("position", "relative");
                w.AddStyleAttribute("padding", "2px 8px");
                w.AddAttribute("data-path", m.Path);
                w.AddAttribute("data-name", m.Name ?? "");
                w.RenderBeginTag(HtmlTextWriterTag.Li);
                w.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:;");
                if (m.Enabled)
                    w.AddAttribute(HtmlTextWriterAttribute.Onclick, "return dx.get('" + ClientID + "').itemClick('" + m.Path + "',event)");
                if (!m.Enabled) w.AddStyleAttribute("color", "#999");
                w.RenderBeginTag(HtmlTextWriterTag.A);
                w.WriteEncodedText(m.Text ?? m.Name ?? "");
                w.RenderEndTag();
                if (m.Items.Count > 0)
                {
                    w.AddAttribute(HtmlTextWriterAttribute.Class, "dxm-sub");
                    w.AddStyleAttribute("display", "none");
                    w.AddStyleAttribute("position", "absolute");
                    w.AddStyleAttribute("z-index", "1000");
                    w.AddStyleAttribute("background", "#fff");
                    w.AddStyleAttribute("border", "1px solid #888");
                    w.AddStyleAttribute("left", vertical ? "100%" : "0");
                    w.AddStyleAttribute("top", vertical ? "0" : "100%");
                    w.RenderBeginTag(HtmlTextWriterTag.Div);
                    RenderItems(w, m.Items, true);
                    w.RenderEndTag();
                }
                w.RenderEndTag();
            }
            w.RenderEndTag();
        }

        protected Dictionary<string, object> ClientProps()
        {
            var p = new Dictionary<string, object>();
            p["serverClick"] = ServerClick;
            p["postBack"] = Page.ClientScript.GetPostBackEventReference(this, "@@");
            var names = new Dictionary<string, string>();
            Names(Items, names);
            p["items"] = names;
            return p;
        }

        static void Names(MenuItemCollection items, Dictionary<string, string> names)
        {
            foreach (var m in items) { if (!string.IsNullOrEmpty(m.Name)) names[m.Path] = m.Name; Names(m.Items, names); }
        }
    }

    public class ASPxMenu : ASPxMenuBase
    {
        /// <summary>
        /// A plain string here, compared with "Vertical" in exact case, so any other value renders
        /// a horizontal bar; DevExpress types this property as the Orientation enum.
        /// </summary>
        public string Orientation { get; set; }

        protected override void Render(HtmlTextWriter w)
        {
            AddWrapperAttributes(w);
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderItems(w, Items, Orientation == "Vertical");
            w.RenderEndTag();
            RenderClientObject(w, "Menu", ClientProps());
        }
    }

    /// <summary>A popup menu shown at PopupElementID on PopupAction (RightMouseClick by default); client ShowAtElement(el), ShowAtPos(x, y), Hide().</summary>
    public class ASPxPopupMenu : ASPxMenuBase
    {
        public string PopupElementID { get; set; }
        /// <summary>
        /// A string here, with null or empty taken as RightMouseClick at render time; DevExpress
        /// types it as the PopupAction enum, whose default for the popup menu is also
        /// RightMouseClick.
        /// </summary>
        public string PopupAction { get; set; }

        protected override void Render(HtmlTextWriter w)
        {
            AddWrapperAttributes(w);
            w.AddStyleAttribute("display", "none");
            w.AddStyleAttribute("position", "absolute");
            w.AddStyleAttribute("z-index", "1000");
            w.AddStyleAttribute("background", "#fff");
            w.AddStyleAttribute("border", "1px solid #888");
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderItems(w, Items, true);
            w.RenderEndTag();
            var p = ClientProps();
            string target = null;
            if (!string.IsNullOrEmpty(PopupElementID))
            {
                Control c = null;
                for (Control nc = NamingContainer; c == null && nc != null; nc = nc.NamingContainer) c = nc.FindControl(PopupElementID);
                target = c != null ? c.ClientID : PopupElementID;
            }
            p["popupElement"] = target;
            p["popupAction"] = string.IsNullOrEmpty(PopupAction) ? "RightMouseClick" : PopupAction;
            RenderClientObject(w, "PopupMenu", p);
        }
    }
}
