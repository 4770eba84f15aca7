// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxHiddenField): named values shared by server and client,
// carried in a hidden input as JSON. Client: Get(name), Set(name, value), Add(name, value), Contains(name), Remove(name), Clear().
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxHiddenField
{
    public class ASPxHiddenField : ASPxWebControl, IPostBackDataHandler
    {
        public ASPxHiddenField() : base(HtmlTextWriterTag.Input) { }

        Dictionary<string, object> Values
        {
            get
            {
                var d = ViewState["Values"] as Dictionary<string, object>;
                if (d == null) ViewState["Values"] = d = new Dictionary<string, object>();
                return d;
            }
        }

        public void Add(string propertyName, object propertyValue) { Values[propertyName] = propertyValue; }
        public void Set(string propertyName, object propertyValue) { Values[propertyName] = propertyValue; }
        public object Get(string propertyName) { object v; return Values.TryGetValue(propertyName, out v) ? v : null; }
        public bool Contains(string propertyName) { return Values.ContainsKey(propertyName); }
        public void Remove(string propertyName) { Values.Remove(propertyName); }
        public void Clear() { Values.Clear(); }
        public object this[string propertyName] { get { return Get(propertyName); } set { Set(propertyName, value); } }
        public int Count { get { return Values.Count; } }
        /// <summary>
        /// SyncWithServer is stored but never read here, so LoadPostData always takes the posted
        /// values; in DevExpress, setting it to false keeps client-side values from being sent to
        /// the server.
        /// </summary>
        public bool SyncWithServer { get; set; }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string json = postCollection[UniqueID];
            if (string.IsNullOrEmpty(json)) return false;
            var posted = FromJson(json) as Dictionary<string, object>;
            if (posted == null) return false;
            var values = Values;
            values.Clear();
            foreach (var kv in posted) values[kv.Key] = kv.Value;
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void Render(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            w.AddAttribute(HtmlTextWriterAttribute.Value, ToJson(Values));
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            RenderClientObject(w, "HiddenField", null);
        }
    }
}
