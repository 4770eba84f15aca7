// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxClasses): the base of the web controls, the content
// container of tab pages and the small client script (dx.js) every control's client object comes from.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxClasses
{
    /// <summary>Client-side event handlers written in markup: each value is a JavaScript function (or its name) called as f(s, e).</summary>
    public class ClientSideEvents
    {
        readonly Dictionary<string, string> handlers = new Dictionary<string, string>();
        string Get(string n) { string v; return handlers.TryGetValue(n, out v) ? v : ""; }
        void Set(string n, string v) { handlers[n] = v; }
        public string Init { get { return Get("Init"); } set { Set("Init", value); } }
        public string Click { get { return Get("Click"); } set { Set("Click", value); } }
        public string ValueChanged { get { return Get("ValueChanged"); } set { Set("ValueChanged", value); } }
        public string TextChanged { get { return Get("TextChanged"); } set { Set("TextChanged", value); } }
        public string SelectedIndexChanged { get { return Get("SelectedIndexChanged"); } set { Set("SelectedIndexChanged", value); } }
        public string DateChanged { get { return Get("DateChanged"); } set { Set("DateChanged", value); } }
        public string CheckedChanged { get { return Get("CheckedChanged"); } set { Set("CheckedChanged", value); } }
        public string GotFocus { get { return Get("GotFocus"); } set { Set("GotFocus", value); } }
        public string LostFocus { get { return Get("LostFocus"); } set { Set("LostFocus", value); } }
        public string KeyDown { get { return Get("KeyDown"); } set { Set("KeyDown", value); } }
        public string KeyPress { get { return Get("KeyPress"); } set { Set("KeyPress", value); } }
        public string KeyUp { get { return Get("KeyUp"); } set { Set("KeyUp", value); } }
        public string ButtonClick { get { return Get("ButtonClick"); } set { Set("ButtonClick", value); } }
        public string Validation { get { return Get("Validation"); } set { Set("Validation", value); } }
        public string CallbackComplete { get { return Get("CallbackComplete"); } set { Set("CallbackComplete", value); } }
        public string CallbackError { get { return Get("CallbackError"); } set { Set("CallbackError", value); } }
        public string BeginCallback { get { return Get("BeginCallback"); } set { Set("BeginCallback", value); } }
        public string EndCallback { get { return Get("EndCallback"); } set { Set("EndCallback", value); } }
        public string ItemClick { get { return Get("ItemClick"); } set { Set("ItemClick", value); } }
        public string PopUp { get { return Get("PopUp"); } set { Set("PopUp", value); } }
        public string CloseUp { get { return Get("CloseUp"); } set { Set("CloseUp", value); } }
        public string RowClick { get { return Get("RowClick"); } set { Set("RowClick", value); } }
        public string RowDblClick { get { return Get("RowDblClick"); } set { Set("RowDblClick", value); } }
        public string FocusedRowChanged { get { return Get("FocusedRowChanged"); } set { Set("FocusedRowChanged", value); } }
        public string SelectionChanged { get { return Get("SelectionChanged"); } set { Set("SelectionChanged", value); } }
        public string FileUploadStart { get { return Get("FileUploadStart"); } set { Set("FileUploadStart", value); } }
        public string FileUploadComplete { get { return Get("FileUploadComplete"); } set { Set("FileUploadComplete", value); } }
        public string FilesUploadComplete { get { return Get("FilesUploadComplete"); } set { Set("FilesUploadComplete", value); } }
        public string TextChanging { get { return Get("TextChanging"); } set { Set("TextChanging", value); } }
        public string ActiveTabChanged { get { return Get("ActiveTabChanged"); } set { Set("ActiveTabChanged", value); } }
        public string ActiveTabChanging { get { return Get("ActiveTabChanging"); } set { Set("ActiveTabChanging", value); } }
        public string TabClick { get { return Get("TabClick"); } set { Set("TabClick", value); } }
        public string DropDown { get { return Get("DropDown"); } set { Set("DropDown", value); } }

        internal bool Has(string name) { return Get(name).Trim().Length > 0; }

        internal string ToScript()
        {
            var sb = new StringBuilder("{");
            foreach (var kv in handlers)
            {
                if (string.IsNullOrEmpty(kv.Value) || kv.Value.Trim().Length == 0) continue;
                if (sb.Length > 1) sb.Append(',');
                sb.Append(kv.Key).Append(":function(s,e){return (").Append(kv.Value).Append(")(s,e);}");
            }
            return sb.Append('}').ToString();
        }
    }

    /// <summary>The base of the stand-in's web controls: client instance name, client visibility, client object.</summary>
    public abstract class ASPxWebControl : WebControl
    {
        const string ScriptKey = "DevExpress.Web.v11.1.dx.js";
        static string script;
        readonly ClientSideEvents clientSideEvents = new ClientSideEvents();

        protected ASPxWebControl() : base(HtmlTextWriterTag.Div) { }
        protected ASPxWebControl(HtmlTextWriterTag tag) : base(tag) { }

        public string ClientInstanceName { get { return (string)ViewState["ClientInstanceName"] ?? ""; } set { ViewState["ClientInstanceName"] = value; } }
        public bool ClientVisible { get { return (bool?)ViewState["ClientVisible"] ?? true; } set { ViewState["ClientVisible"] = value; } }
        public bool ClientEnabled { get { return (bool?)ViewState["ClientEnabled"] ?? true; } set { ViewState["ClientEnabled"] = value; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ClientSideEvents ClientSideEvents { get { return clientSideEvents; } }

        /// <summary>Puts the stand-in's client script on the page once.</summary>
        public static void RegisterBaseScript(Page page)
        {
            if (page == null || page.ClientScript.IsClientScriptBlockRegistered(typeof(ASPxWebControl), ScriptKey)) return;
            if (script == null)
                using (var s = typeof(ASPxWebControl).Assembly.GetManifestResourceStream("dx.js"))
                using (var r = new StreamReader(s, Encoding.UTF8))
                    script = r.ReadToEnd();
            page.ClientScript.RegisterClientScriptBlock(typeof(ASPxWebControl), ScriptKey, script, true);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            RegisterBaseScript(Page);
        }

        internal bool IsEnabledOnClient { get { return IsEnabled && ClientEnabled; } }

        /// <summary>id, class, style (with display:none while not ClientVisible) and the markup's extra attributes.</summary>
        protected void AddWrapperAttributes(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            if (!string.IsNullOrEmpty(CssClass)) w.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
            var style = new StringBuilder();
            if (!Width.IsEmpty) style.Append("width:").Append(Width.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';');
            if (!Height.IsEmpty) style.Append("height:").Append(Height.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';');
            if (!BackColor.IsEmpty) style.Append("background-color:").Append(System.Drawing.ColorTranslator.ToHtml(BackColor)).Append(';');
            if (!ForeColor.IsEmpty) style.Append("color:").Append(System.Drawing.ColorTranslator.ToHtml(ForeColor)).Append(';');
            if (!ClientVisible) style.Append("display:none;");
            foreach (string k in Style.Keys) style.Append(k).Append(':').Append(Style[k]).Append(';');
            if (style.Length > 0) w.AddAttribute(HtmlTextWriterAttribute.Style, style.ToString());
            foreach (string k in Attributes.Keys)
                if (!string.Equals(k, "style", StringComparison.OrdinalIgnoreCase)) w.AddAttribute(k, Attributes[k]);
        }

        /// <summary>Writes the script that makes this control's client object (named by ClientInstanceName, else ClientID).</summary>
        protected void RenderClientObject(HtmlTextWriter w, string kind, IDictionary<string, object> props)
        {
            var p = props ?? new Dictionary<string, object>();
            p["uniqueID"] = UniqueID;
            p["enabled"] = IsEnabledOnClient;
            p["visible"] = ClientVisible;
            string name = string.IsNullOrEmpty(ClientInstanceName) ? ClientID : ClientInstanceName;
            string create = "dx.create('" + kind + "','" + ClientID + "','" + name + "'," + ToJson(p) + "," + clientSideEvents.ToScript() + ");";
            var manager = ScriptManager.GetCurrent(Page);
            if (manager != null && manager.IsInAsyncPostBack)
                ScriptManager.RegisterStartupScript(this, typeof(ASPxWebControl), ClientID, create, true);
            else
                w.Write("<script type=\"text/javascript\">" + create + "</script>");
        }

        internal static string ToJson(object o)
        {
            return new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Serialize(o).Replace("</", "<\\/");
        }

        internal static object FromJson(string s)
        {
            return new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.DeserializeObject(s);
        }
    }

    /// <summary>A container of markup controls (tab page contents, templates of panels).</summary>
    [ParseChildren(false), PersistChildren(true), ToolboxItem(false)]
    public class ContentControl : Control
    {
    }

    /// <summary>A collection of ContentControl, as tab pages hold their contents.</summary>
    public class ContentControlCollection : List<ContentControl>
    {
    }
}
