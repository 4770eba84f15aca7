// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxUploadControl): a file input whose client Upload() posts the
// form with the file; the server raises FileUploadComplete and hands e.CallbackData back to the client event.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxUploadControl
{
    public class UploadedFile
    {
        readonly HttpPostedFile posted;
        internal UploadedFile(HttpPostedFile posted, bool isValid) { this.posted = posted; IsValid = isValid; }
        public string FileName { get { return posted == null ? "" : Path.GetFileName(posted.FileName.Replace('\\', '/')); } }
        public bool IsValid { get; private set; }
        public string ContentType { get { return posted == null ? "" : posted.ContentType; } }
        public int ContentLength { get { return posted == null ? 0 : posted.ContentLength; } }
        public void SaveAs(string fileName) { posted.SaveAs(fileName); }
    }

    public class FileUploadCompleteEventArgs : EventArgs
    {
        public FileUploadCompleteEventArgs(UploadedFile uploadedFile) { UploadedFile = uploadedFile; IsValid = uploadedFile.IsValid; }
        public UploadedFile UploadedFile { get; private set; }
        public string CallbackData { get; set; }
        public bool IsValid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void FileUploadCompleteEventHandler(object sender, FileUploadCompleteEventArgs e);

    public class UploadControlValidationSettings
    {
        public string AllowedFileExtensions { get; set; }
        public int MaxFileSize { get; set; }
        public string NotAllowedFileExtensionErrorText { get; set; }
        public string MaxFileSizeErrorText { get; set; }
        public string GeneralErrorText { get; set; }
    }

    /// <summary>Client: Upload(), GetText(); events FileUploadStart, FileUploadComplete(s, e) with e.callbackData, e.isValid, e.errorText.</summary>
    public class ASPxUploadControl : ASPxWebControl, IPostBackDataHandler
    {
        static readonly object EventFileUploadComplete = new object();
        readonly UploadControlValidationSettings validationSettings = new UploadControlValidationSettings();
        bool posted;

        public ASPxUploadControl() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public UploadControlValidationSettings ValidationSettings { get { return validationSettings; } }
        public bool ShowUploadButton { get; set; }
        public string UploadButtonText { get; set; }
        public event FileUploadCompleteEventHandler FileUploadComplete { add { Events.AddHandler(EventFileUploadComplete, value); } remove { Events.RemoveHandler(EventFileUploadComplete, value); } }

        public UploadedFile UploadedFile
        {
            get
            {
                var f = Page != null ? Page.Request.Files[UniqueID] : null;
                return f == null ? null : new UploadedFile(f, Check(f));
            }
        }

        bool Check(HttpPostedFile f)
        {
            if (f.ContentLength == 0) return false;
            if (validationSettings.MaxFileSize > 0 && f.ContentLength > validationSettings.MaxFileSize) return false;
            if (!string.IsNullOrEmpty(validationSettings.AllowedFileExtensions))
            {
                string ext = Path.GetExtension(f.FileName).ToLowerInvariant();
                bool ok = false;
                foreach (var a in validationSettings.AllowedFileExtensions.Split(','))
                    if (a.Trim().ToLowerInvariant() == ext) ok = true;
                if (!ok) return false;
            }
            return true;
        }

        string ErrorFor(UploadedFile file)
        {
            if (file.IsValid) return "";
            if (file.ContentLength == 0) return validationSettings.GeneralErrorText ?? "No file";
            if (validationSettings.MaxFileSize > 0 && file.ContentLength > validationSettings.MaxFileSize) return validationSettings.MaxFileSizeErrorText ?? "File is too large";
            return validationSettings.NotAllowedFileExtensionErrorText ?? "This file type is not allowed";
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null) { Page.RegisterRequiresPostBack(this); if (Page.Form != null) Page.Form.Enctype = "multipart/form-data"; }
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            var f = Page.Request.Files[UniqueID];
            posted = f != null && !string.IsNullOrEmpty(f.FileName);
            return posted;
        }

        /// <summary>Raised after the page's Load: FileUploadComplete; a client Upload() gets the result as JSON.</summary>
        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            var file = UploadedFile;
            var args = new FileUploadCompleteEventArgs(file);
            if (!file.IsValid) args.ErrorText = ErrorFor(file);
            try
            {
                var h = (FileUploadCompleteEventHandler)Events[EventFileUploadComplete];
                if (h != null) h(this, args);
            }
            catch (Exception ex)
            {
                args.IsValid = false;
                args.ErrorText = (ex.InnerException ?? ex).Message;
            }
            if (Page.Request.Form["__DXUPLOAD"] != UniqueID) return;
            var o = new Dictionary<string, object>();
            o["callbackData"] = args.CallbackData;
            o["isValid"] = args.IsValid;
            o["errorText"] = args.ErrorText ?? "";
            var response = Page.Response;
            response.Clear();
            response.ContentType = "application/json";
            response.Write(ToJson(o));
            response.End();
        }

        protected override void Render(HtmlTextWriter w)
        {
            AddWrapperAttributes(w);
            w.RenderBeginTag(HtmlTextWriterTag.Span);
            w.AddAttribute(HtmlTextWriterAttribute.Type, "file");
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (!IsEnabledOnClient) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            if (ShowUploadButton)
            {
                w.AddAttribute(HtmlTextWriterAttribute.Type, "button");
                w.AddAttribute(HtmlTextWriterAttribute.Value, string.IsNullOrEmpty(UploadButtonText) ? "Upload" : UploadButtonText);
                w.AddAttribute(HtmlTextWriterAttribute.Onclick, "dx.get('" + ClientID + "').Upload()");
                if (!IsEnabledOnClient) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                w.RenderBeginTag(HtmlTextWriterTag.Input);
                w.RenderEndTag();
            }
            w.RenderEndTag();
            RenderClientObject(w, "UploadControl", null);
        }
    }
}
