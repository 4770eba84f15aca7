// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxCallback): runs its Callback event through ASP.NET client
// callbacks (ICallbackEventHandler) and hands e.Result and the JSProperties (cp_*) back to the page's script.
using System;
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxCallback
{
    public class CallbackEventArgs : EventArgs
    {
        public CallbackEventArgs(string parameter) { Parameter = parameter; }
        public string Parameter { get; private set; }
        public string Result { get; set; }
    }

    public delegate void CallbackEventHandler(object source, CallbackEventArgs e);

    /// <summary>Client: PerformCallback(parameter) / SendCallback(parameter); events CallbackComplete(s, e) with
    /// e.parameter and e.result, CallbackError(s, e) with e.message, BeginCallback, EndCallback; s.cp_* hold JSProperties.</summary>
    public class ASPxCallback : ASPxWebControl, ICallbackEventHandler
    {
        static readonly object EventCallback = new object();
        readonly Dictionary<string, object> jsProperties = new Dictionary<string, object>();
        string result;
        string error;

        /// <summary>
        /// Keys go into the client object as they are, with no check; DevExpress throws when a
        /// JSProperties key does not start with the cp prefix.
        /// </summary>
        public Dictionary<string, object> JSProperties { get { return jsProperties; } }

        public event CallbackEventHandler Callback { add { Events.AddHandler(EventCallback, value); } remove { Events.RemoveHandler(EventCallback, value); } }

        void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
        {
            var args = new CallbackEventArgs(eventArgument);
            try
            {
                var h = (CallbackEventHandler)Events[EventCallback];
                if (h != null) h(this, args);
                result = args.Result;
            }
            catch (Exception ex)
            {
                error = (ex.InnerException ?? ex).Message;
            }
        }

        string ICallbackEventHandler.GetCallbackResult()
        {
            var o = new Dictionary<string, object>();
            if (error != null) o["error"] = error;
            else { o["result"] = result; o["cp"] = jsProperties; }
            return ToJson(o);
        }

        protected override void Render(HtmlTextWriter w)
        {
            var props = new Dictionary<string, object>(jsProperties);
            props["callback"] = Page.ClientScript.GetCallbackEventReference(this, "arg", "dx.callbackDone", "ctx", "dx.callbackError", true);
            RenderClientObject(w, "Callback", props);
        }
    }
}
