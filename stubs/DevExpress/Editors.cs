// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxEditors): editors that render plain inputs, keep their
// values across postbacks, take list items from markup or a data source, and validate on the server.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    public class ValidationEventArgs : EventArgs
    {
        public ValidationEventArgs(object value) { Value = value; IsValid = true; }
        public object Value { get; set; }
        public bool IsValid { get; set; }
        public string ErrorText { get; set; }
    }

    public class RequiredFieldValidationPattern
    {
        public bool IsRequired { get; set; }
        public string ErrorText { get; set; }
    }

    public class RegularExpressionValidationPattern
    {
        public string ValidationExpression { get; set; }
        public string ErrorText { get; set; }
    }

    public class ValidationSettings
    {
        readonly RequiredFieldValidationPattern required = new RequiredFieldValidationPattern();
        readonly RegularExpressionValidationPattern regex = new RegularExpressionValidationPattern();
        public string ErrorText { get; set; }
        /// <summary>
        /// No code in this stub reads ValidationGroup. In DevExpress, an editor takes part only in
        /// the validation of its own group.
        /// </summary>
        public string ValidationGroup { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RequiredFieldValidationPattern RequiredField { get { return required; } }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RegularExpressionValidationPattern RegularExpression { get { return regex; } }
    }

    /// <summary>The base of every editor.</summary>
    public abstract class ASPxEditBase : ASPxWebControl
    {
        protected ASPxEditBase() : base(HtmlTextWriterTag.Span) { }
        public virtual object Value { get { return ViewState["Value"]; } set { ViewState["Value"] = value; } }
    }

    /// <summary>An editor whose value the browser posts back; raises Validation when the page validates.</summary>
    public abstract class ASPxEdit : ASPxEditBase, IPostBackDataHandler, IValidator
    {
        static readonly object EventValidation = new object();
        static readonly object EventValueChanged = new object();
        readonly ValidationSettings validationSettings = new ValidationSettings();
        bool isValid = true;
        string errorText;

        public bool ReadOnly { get { return (bool?)ViewState["ReadOnly"] ?? false; } set { ViewState["ReadOnly"] = value; } }
        public bool AutoPostBack { get; set; }
        public string NullText { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ValidationSettings ValidationSettings { get { return validationSettings; } }

        public event EventHandler<ValidationEventArgs> Validation { add { Events.AddHandler(EventValidation, value); } remove { Events.RemoveHandler(EventValidation, value); } }
        public event EventHandler ValueChanged { add { Events.AddHandler(EventValueChanged, value); } remove { Events.RemoveHandler(EventValueChanged, value); } }

        public bool IsValid { get { return isValid; } set { isValid = value; } }
        public string ErrorText { get { return errorText ?? ValidationSettings.ErrorText; } set { errorText = value; } }
        string IValidator.ErrorMessage { get { return ErrorText; } set { ErrorText = value; } }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.Validators.Add(this);
        }

        protected override void OnUnload(EventArgs e)
        {
            if (Page != null) Page.Validators.Remove(this);
            base.OnUnload(e);
        }

        public void Validate()
        {
            if (!Visible || !IsEnabled) { isValid = true; return; }
            var args = new ValidationEventArgs(Value);
            string text = DataHelper.ToText(Value);
            if (ValidationSettings.RequiredField.IsRequired && text.Trim().Length == 0)
            { args.IsValid = false; args.ErrorText = ValidationSettings.RequiredField.ErrorText; }
            else if (!string.IsNullOrEmpty(ValidationSettings.RegularExpression.ValidationExpression) && text.Length > 0
                && !System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + ValidationSettings.RegularExpression.ValidationExpression + ")$"))
            { args.IsValid = false; args.ErrorText = ValidationSettings.RegularExpression.ErrorText; }
            var handler = (EventHandler<ValidationEventArgs>)Events[EventValidation];
            if (handler != null) handler(this, args);
            isValid = args.IsValid;
            if (!isValid && args.ErrorText != null) errorText = args.ErrorText;
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (!IsEnabled || !ClientEnabled || postCollection[UniqueID] == null && !PostsWhenAbsent) return false;
            return LoadPostValue(postCollection);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { OnValueChanged(EventArgs.Empty); }

        /// <summary>An empty color editor posts only once a color is picked.</summary>
        internal virtual bool PostsName { get { return true; } }

        /// <summary>A checkbox posts nothing when cleared; such editors say so.</summary>
        internal virtual bool PostsWhenAbsent { get { return false; } }

        /// <summary>Takes the posted value; true when it changed.</summary>
        protected abstract bool LoadPostValue(NameValueCollection post);

        protected virtual void OnValueChanged(EventArgs e)
        {
            var h = (EventHandler)Events[EventValueChanged];
            if (h != null) h(this, e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null) Page.RegisterRequiresPostBack(this);
        }


        /// <summary>Common attributes of the input element: name, id, disabled, readonly.</summary>
        protected void AddInputAttributes(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            if (PostsName) w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (!IsEnabledOnClient) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (ReadOnly) w.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            if (!string.IsNullOrEmpty(NullText)) w.AddAttribute("placeholder", NullText);
            if (!Width.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            if (TabIndex != 0) w.AddAttribute(HtmlTextWriterAttribute.Tabindex, TabIndex.ToString(CultureInfo.InvariantCulture));
        }

        protected void RenderError(HtmlTextWriter w)
        {
            if (isValid) return;
            w.AddAttribute(HtmlTextWriterAttribute.Class, "dxeErrorText");
            w.AddStyleAttribute(HtmlTextWriterStyle.Color, "red");
            w.RenderBeginTag(HtmlTextWriterTag.Span);
            w.WriteEncodedText(" " + (ErrorText ?? "*"));
            w.RenderEndTag();
        }

        protected override void Render(HtmlTextWriter w)
        {
            AddWrapperAttributes(w);
            w.AddStyleAttribute(HtmlTextWriterStyle.Display, ClientVisible ? "inline-block" : "none");
            w.RenderBeginTag(HtmlTextWriterTag.Span);
            RenderInput(w);
            RenderError(w);
            w.RenderEndTag();
            var props = new Dictionary<string, object>();
            props["autoPostBack"] = AutoPostBack;
            if (AutoPostBack) Page.ClientScript.GetPostBackEventReference(this, "");
            AddClientProperties(props);
            RenderClientObject(w, ClientKind, props);
        }

        protected abstract void RenderInput(HtmlTextWriter w);
        internal abstract string ClientKind { get; }
        internal virtual void AddClientProperties(Dictionary<string, object> props) { }
    }

    /// <summary>A text editor: Text is what the browser shows and posts.</summary>
    public abstract class ASPxTextEdit : ASPxEdit
    {
        static readonly object EventTextChanged = new object();
        public virtual string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public override object Value { get { return Text; } set { Text = value == null ? "" : DataHelper.ToText(value); } }
        public int MaxLength { get; set; }
        /// <summary>
        /// Text editors here never apply DisplayFormatString, so the raw Text is always shown; only
        /// the date editor reads it, and then as a fallback edit format. DevExpress shows the value
        /// through this format while the editor is not focused.
        /// </summary>
        public string DisplayFormatString { get; set; }
        public event EventHandler TextChanged { add { Events.AddHandler(EventTextChanged, value); } remove { Events.RemoveHandler(EventTextChanged, value); } }

        protected override bool LoadPostValue(NameValueCollection post)
        {
            string posted = post[UniqueID] ?? "";
            if (posted == Text) return false;
            Text = posted;
            return true;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            var h = (EventHandler)Events[EventTextChanged];
            if (h != null) h(this, e);
        }

        internal override void AddClientProperties(Dictionary<string, object> props) { props["text"] = Text; }
    }

    public class ASPxTextBoxBase : ASPxTextEdit
    {
        internal override string ClientKind { get { return "TextBox"; } }
        protected override void RenderInput(HtmlTextWriter w)
        {
            AddInputAttributes(w);
            w.AddAttribute(HtmlTextWriterAttribute.Type, Password ? "password" : "text");
            w.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            if (MaxLength > 0) w.AddAttribute(HtmlTextWriterAttribute.Maxlength, MaxLength.ToString(CultureInfo.InvariantCulture));
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
        }
        public bool Password { get; set; }
    }

    public class ASPxTextBox : ASPxTextBoxBase
    {
    }

    public class ASPxMemo : ASPxTextEdit
    {
        public int Rows { get; set; }
        public int Columns { get; set; }
        internal override string ClientKind { get { return "TextBox"; } }
        protected override void RenderInput(HtmlTextWriter w)
        {
            AddInputAttributes(w);
            if (Rows > 0) w.AddAttribute(HtmlTextWriterAttribute.Rows, Rows.ToString(CultureInfo.InvariantCulture));
            if (Columns > 0) w.AddAttribute(HtmlTextWriterAttribute.Cols, Columns.ToString(CultureInfo.InvariantCulture));
            if (!Height.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
            w.RenderBeginTag(HtmlTextWriterTag.Textarea);
            w.WriteEncodedText(Text);
            w.RenderEndTag();
        }
    }

    /// <summary>A button beside a text editor; its clicks go to the client ButtonClick event (e.buttonIndex).</summary>
    public class EditButton
    {
        public EditButton() { Visible = true; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public class EditButtonCollection : Collection<EditButton>
    {
    }

    public abstract class ASPxButtonEditBase : ASPxTextBox
    {
        readonly EditButtonCollection buttons = new EditButtonCollection();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditButtonCollection Buttons { get { return buttons; } }
        internal override string ClientKind { get { return "ButtonEdit"; } }

        protected override void RenderInput(HtmlTextWriter w)
        {
            base.RenderInput(w);
            RenderButtons(w);
        }

        internal void RenderButtons(HtmlTextWriter w)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                if (!buttons[i].Visible) continue;
                w.AddAttribute(HtmlTextWriterAttribute.Type, "button");
                w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_B" + i);
                if (!IsEnabledOnClient) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                w.AddAttribute(HtmlTextWriterAttribute.Onclick, "dx.get('" + ClientID + "').buttonClick(" + i + ")");
                w.RenderBeginTag(HtmlTextWriterTag.Button);
                w.WriteEncodedText(string.IsNullOrEmpty(buttons[i].Text) ? "…" : buttons[i].Text);
                w.RenderEndTag();
            }
        }
    }

    public class ASPxButtonEdit : ASPxButtonEditBase
    {
    }

    /// <summary>A color editor: Text is the color as #RRGGBB.</summary>
    public class ASPxColorEdit : ASPxTextEdit
    {
        internal override string ClientKind { get { return "TextBox"; } }
        public System.Drawing.Color Color
        {
            get { return Text.Length == 0 ? System.Drawing.Color.Empty : System.Drawing.ColorTranslator.FromHtml(Text); }
            set { Text = value.IsEmpty ? "" : "#" + value.R.ToString("X2") + value.G.ToString("X2") + value.B.ToString("X2"); }
        }
        static bool IsHex(string s) { return System.Text.RegularExpressions.Regex.IsMatch(s, "^#[0-9A-Fa-f]{6}$"); }
        internal override bool PostsName { get { return Text.Length > 0; } }
        protected override bool LoadPostValue(NameValueCollection post)
        {
            string posted = post[UniqueID] ?? "";
            if (IsHex(posted)) posted = posted.ToUpperInvariant();
            if (posted == Text) return false;
            Text = posted;
            return true;
        }
        /// <summary>A color picker while the text is #RRGGBB (or empty); other text stays a text box so it is not lost.</summary>
        protected override void RenderInput(HtmlTextWriter w)
        {
            AddInputAttributes(w);
            bool picker = Text.Length == 0 || IsHex(Text);
            w.AddAttribute(HtmlTextWriterAttribute.Type, picker ? "color" : "text");
            w.AddAttribute(HtmlTextWriterAttribute.Value, Text.Length == 0 ? "#000000" : picker ? Text.ToLowerInvariant() : Text);
            if (Text.Length == 0) w.AddAttribute("onchange", "this.name='" + UniqueID + "'");
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
        }
    }

    public abstract class ASPxDropDownEditBase : ASPxButtonEditBase
    {
    }

    /// <summary>A text editor with a drop-down window that holds the DropDownWindowTemplate.</summary>
    public class ASPxDropDownEdit : ASPxDropDownEditBase
    {
        Control window;
        internal override string ClientKind { get { return "DropDownEdit"; } }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(ASPxDropDownEdit)), Browsable(false)]
        public ITemplate DropDownWindowTemplate { get; set; }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            if (DropDownWindowTemplate != null)
            {
                window = new ContentControl { ID = "DDW" };
                DropDownWindowTemplate.InstantiateIn(window);
                Controls.Add(window);
            }
        }

        protected override void OnInit(EventArgs e) { base.OnInit(e); EnsureChildControls(); }

        protected override void RenderInput(HtmlTextWriter w)
        {
            base.RenderInput(w);
            w.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            w.AddAttribute(HtmlTextWriterAttribute.Onclick, "dx.get('" + ClientID + "').toggleDropDown()");
            if (!IsEnabledOnClient) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            w.RenderBeginTag(HtmlTextWriterTag.Button);
            w.Write("&#9660;");
            w.RenderEndTag();
            if (window == null) return;
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_DDD");
            w.AddStyleAttribute("display", "none");
            w.AddStyleAttribute("position", "absolute");
            w.AddStyleAttribute("z-index", "1000");
            w.AddStyleAttribute("background", "#fff");
            w.AddStyleAttribute("border", "1px solid #888");
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            window.RenderControl(w);
            w.RenderEndTag();
        }
    }

    /// <summary>A date editor: Text in EditFormatString (default yyyy-MM-dd), Date/Value as DateTime.</summary>
    public class ASPxDateEdit : ASPxDropDownEditBase
    {
        static readonly object EventDateChanged = new object();
        internal override string ClientKind { get { return "DateEdit"; } }
        public string EditFormat { get; set; }
        public string EditFormatString { get; set; }
        public event EventHandler DateChanged { add { Events.AddHandler(EventDateChanged, value); } remove { Events.RemoveHandler(EventDateChanged, value); } }

        internal string Format
        {
            get
            {
                if (!string.IsNullOrEmpty(EditFormatString) && (string.IsNullOrEmpty(EditFormat) || EditFormat == "Custom")) return EditFormatString;
                if (EditFormat == "DateTime") return "yyyy-MM-dd HH:mm:ss";
                if (EditFormat == "Time") return "HH:mm:ss";
                if (!string.IsNullOrEmpty(DisplayFormatString) && DisplayFormatString.Contains("{0:"))
                    return DisplayFormatString.Substring(DisplayFormatString.IndexOf("{0:") + 3).TrimEnd('}');
                // With no format set, this stub always uses yyyy-MM-dd. DevExpress defaults to the
                // Date edit format, which follows the current culture's short date pattern.
                return "yyyy-MM-dd";
            }
        }

        /// <summary>Text set from other forms of a date (a DateTime's ToString) is kept in the edit format.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                var d = Parse(value);
                base.Text = d == null ? (value ?? "") : ((DateTime)d).ToString(Format, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The date, or DateTime.MinValue when empty.</summary>
        public DateTime Date
        {
            get { var v = Value; return v == null ? DateTime.MinValue : (DateTime)v; }
            set { Value = value == DateTime.MinValue ? (object)null : value; }
        }

        public override object Value
        {
            get { return Parse(Text); }
            set
            {
                if (value == null) { Text = ""; return; }
                DateTime d = value is DateTime ? (DateTime)value : ((DateTime?)Parse(value.ToString()) ?? DateTime.MinValue);
                Text = d == DateTime.MinValue ? "" : d.ToString(Format, CultureInfo.InvariantCulture);
            }
        }

        object Parse(string s)
        {
            if (string.IsNullOrEmpty(s) || s.Trim().Length == 0) return null;
            DateTime d;
            if (DateTime.TryParseExact(s.Trim(), Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(s.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            // Parsing ignores the page's current culture. It tries the edit format, then the
            // invariant culture, then zh-CN. DevExpress parses by the edit format and the current
            // culture.
            if (DateTime.TryParse(s.Trim(), CultureInfo.GetCultureInfo("zh-CN"), DateTimeStyles.None, out d)) return d;
            return null;
        }

        protected override bool LoadPostValue(NameValueCollection post)
        {
            string posted = (post[UniqueID] ?? "").Trim();
            var d = Parse(posted);
            string text = d == null ? (posted.Length == 0 ? "" : Text) : ((DateTime)d).ToString(Format, CultureInfo.InvariantCulture);
            if (text == Text) return false;
            Text = text;
            return true;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            var h = (EventHandler)Events[EventDateChanged];
            if (h != null) h(this, e);
        }

        protected override void RenderInput(HtmlTextWriter w)
        {
            AddInputAttributes(w);
            bool picker = Format == "yyyy-MM-dd" && !ReadOnly && (Text.Length == 0 || System.Text.RegularExpressions.Regex.IsMatch(Text, @"^\d{4}-\d{2}-\d{2}$"));
            w.AddAttribute(HtmlTextWriterAttribute.Type, picker ? "date" : "text");
            w.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
        }

        internal override void AddClientProperties(Dictionary<string, object> props)
        {
            base.AddClientProperties(props);
            props["format"] = Format;
        }
    }

    /// <summary>An item of a combo box, list box or radio list. ToString() gives its Text.</summary>
    public class ListEditItem
    {
        public ListEditItem() { }
        public ListEditItem(string text) { Text = text; Value = text; }
        public ListEditItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public int Index { get; internal set; }
        public override string ToString() { return Text; }
    }

    public class ListEditItemCollection : Collection<ListEditItem>
    {
        public ListEditItem Add(string text, object value) { var i = new ListEditItem(text, value); Add(i); return i; }
        public ListEditItem Add(string text) { var i = new ListEditItem(text); Add(i); return i; }
        public ListEditItem FindByValue(object value) { foreach (var i in this) if (DataHelper.SameValue(i.Value, value)) return i; return null; }
        public ListEditItem FindByText(string text) { foreach (var i in this) if (i.Text == text) return i; return null; }
        public int IndexOfValue(object value) { var i = FindByValue(value); return i == null ? -1 : IndexOf(i); }
        protected override void InsertItem(int index, ListEditItem item) { base.InsertItem(index, item); Reindex(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Reindex(); }
        void Reindex() { for (int i = 0; i < Count; i++) this[i].Index = i; }
    }

    /// <summary>A column of a multi-column combo box.</summary>
    public class ListBoxColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class ListBoxColumnCollection : Collection<ListBoxColumn>
    {
    }

    /// <summary>Items from markup or from DataSource/DataSourceID (TextField, ValueField); the chosen item's Value.</summary>
    internal class ListItems
    {
        readonly Control owner;
        public readonly ListEditItemCollection Items = new ListEditItemCollection();
        public readonly ListBoxColumnCollection Columns = new ListBoxColumnCollection();
        public bool Bound;
        public ListItems(Control owner) { this.owner = owner; }

        public void Bind(object dataSource, string dataSourceID, string textField, string valueField, string textFormat, Type valueType)
        {
            Items.Clear();
            foreach (object row in DataHelper.GetData(owner, dataSource, dataSourceID, null))
            {
                string text;
                if (Columns.Count > 0 && string.IsNullOrEmpty(textField))
                {
                    var values = new object[Columns.Count];
                    for (int c = 0; c < Columns.Count; c++) values[c] = DataHelper.GetField(row, Columns[c].FieldName);
                    text = string.Format(string.IsNullOrEmpty(textFormat) ? "{0}" : textFormat, values);
                }
                else text = DataHelper.ToText(string.IsNullOrEmpty(textField) ? row : DataHelper.GetField(row, textField));
                object value = string.IsNullOrEmpty(valueField) ? (string.IsNullOrEmpty(textField) ? row : DataHelper.GetField(row, textField)) : DataHelper.GetField(row, valueField);
                Items.Add(text, DataHelper.ChangeType(value, valueType));
            }
            Bound = true;
        }

        public object Save()
        {
            if (!Bound) return null;
            var a = new object[Items.Count * 2];
            for (int i = 0; i < Items.Count; i++) { a[2 * i] = Items[i].Text; a[2 * i + 1] = Items[i].Value; }
            return a;
        }

        public void Load(object state)
        {
            var a = state as object[];
            if (a == null) return;
            Items.Clear();
            for (int i = 0; i < a.Length; i += 2) Items.Add((string)a[i], a[i + 1]);
            Bound = true;
        }

        public List<object[]> ToClient()
        {
            var list = new List<object[]>();
            foreach (var i in Items) list.Add(new object[] { i.Text, DataHelper.ToText(i.Value) });
            return list;
        }
    }

    /// <summary>What list editors share: items, data binding, the selected value.</summary>
    public interface IListEditItemsOwner
    {
        ListEditItemCollection Items { get; }
    }

    /// <summary>A drop-down list of items (the combo box and the grid lookup).</summary>
    public abstract class ASPxAutoCompleteBoxBase : ASPxDropDownEditBase, IListEditItemsOwner
    {
        static readonly object EventSelectedIndexChanged = new object();
        readonly ListItems list;
        object dataSource;
        protected ASPxAutoCompleteBoxBase() { list = new ListItems(this); }
        internal override string ClientKind { get { return "ComboBox"; } }
        internal ListBoxColumnCollection ListColumns { get { return list.Columns; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return list.Items; } }
        public string TextField { get; set; }
        public string ValueField { get; set; }
        public string TextFormatString { get; set; }
        public string DataSourceID { get; set; }
        public string DropDownStyle { get; set; }
        [TypeConverter(typeof(TypeNameConverter))]
        public Type ValueType { get; set; }
        public object DataSource { get { return dataSource; } set { dataSource = value; } }
        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(EventSelectedIndexChanged, value); } remove { Events.RemoveHandler(EventSelectedIndexChanged, value); } }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            if (dataSource != null || !string.IsNullOrEmpty(DataSourceID))
                list.Bind(dataSource, DataSourceID, TextField, ValueField, TextFormatString, ValueType);
            if (pendingIndex >= 0 && pendingIndex < Items.Count && ViewState["Value"] == null) SelectedIndex = pendingIndex;
            var pendingText = ViewState["Value"] == null ? ViewState["Text"] as string : null;
            if (pendingText != null && Items.FindByText(pendingText) != null) Text = pendingText;
            foreach (Control c in Controls) c.DataBind();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!list.Bound && !string.IsNullOrEmpty(DataSourceID) && !Page.IsPostBack) DataBind();
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!list.Bound && !string.IsNullOrEmpty(DataSourceID)) DataBind();
            base.OnPreRender(e);
        }

        protected override object SaveViewState() { return new Pair(base.SaveViewState(), list.Save()); }
        protected override void LoadViewState(object state)
        {
            var p = state as Pair;
            if (p == null) { base.LoadViewState(state); return; }
            base.LoadViewState(p.First);
            list.Load(p.Second);
        }

        /// <summary>The value of the chosen item; free text when no item has it (DropDownStyle DropDown).</summary>
        public override object Value
        {
            get
            {
                object v = ViewState["Value"];
                if (v == null) return null;
                var item = Items.FindByValue(v);
                return item != null ? item.Value : DataHelper.ChangeType(v, ValueType);
            }
            set { ViewState["Value"] = value; ViewState["Text"] = null; }
        }

        public override string Text
        {
            get
            {
                var item = SelectedItem;
                if (item != null) return item.Text ?? "";
                return (string)ViewState["Text"] ?? (ViewState["Value"] != null ? DataHelper.ToText(ViewState["Value"]) : "");
            }
            set
            {
                var item = Items.FindByText(value);
                ViewState["Value"] = item != null ? item.Value : (DropDownStyle == "DropDown" && !string.IsNullOrEmpty(value) ? value : null);
                ViewState["Text"] = item == null ? value : null;
            }
        }

        /// <summary>An index set before the items are bound (SelectedIndex in markup with a DataSourceID) is applied after binding.</summary>
        public int SelectedIndex
        {
            get { object v = ViewState["Value"]; return v == null ? -1 : Items.IndexOfValue(v); }
            set
            {
                pendingIndex = value >= Items.Count ? value : -1;
                if (value < 0 || value >= Items.Count) Value = null; else Value = Items[value].Value;
            }
        }

        int pendingIndex = -1;

        public ListEditItem SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : Items[i]; }
            set { Value = value == null ? null : value.Value; }
        }

        protected override bool LoadPostValue(NameValueCollection post)
        {
            string posted = post[UniqueID] ?? "";
            string text = post[UniqueID + "$T"];
            object before = ViewState["Value"];
            var item = Items.FindByValue(posted);
            if (item == null && text != null && posted.Length > 0) item = Items.FindByText(text);
            if (item != null) { ViewState["Value"] = item.Value; ViewState["Text"] = null; }
            else if (posted.Length > 0) { ViewState["Value"] = posted; ViewState["Text"] = text; }
            else { ViewState["Value"] = null; ViewState["Text"] = null; }
            return !DataHelper.SameValue(before, ViewState["Value"]);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            var h = (EventHandler)Events[EventSelectedIndexChanged];
            if (h != null) h(this, e);
        }

        protected override void RenderInput(HtmlTextWriter w)
        {
            int selected = SelectedIndex;
            AddInputAttributes(w);
            if (ReadOnly) w.AddAttribute("onmousedown", "return false");
            w.AddAttribute("onchange", "dx.get('" + ClientID + "').changed()");
            w.RenderBeginTag(HtmlTextWriterTag.Select);
            if (selected < 0)
            {
                w.AddAttribute(HtmlTextWriterAttribute.Value, ViewState["Value"] == null ? "" : DataHelper.ToText(ViewState["Value"]));
                w.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                w.AddAttribute("data-ph", "1");
                w.RenderBeginTag(HtmlTextWriterTag.Option);
                w.WriteEncodedText(Text);
                w.RenderEndTag();
            }
            for (int i = 0; i < Items.Count; i++)
            {
                w.AddAttribute(HtmlTextWriterAttribute.Value, DataHelper.ToText(Items[i].Value));
                if (i == selected) w.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                w.RenderBeginTag(HtmlTextWriterTag.Option);
                w.WriteEncodedText(Items[i].Text ?? "");
                w.RenderEndTag();
            }
            w.RenderEndTag();
            w.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_T");
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$T");
            w.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            RenderButtons(w);
        }

        internal override void AddClientProperties(Dictionary<string, object> props)
        {
            base.AddClientProperties(props);
            props["selectedIndex"] = SelectedIndex;
        }
    }

    public class ASPxComboBox : ASPxAutoCompleteBoxBase
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListBoxColumnCollection Columns { get { return ListColumns; } }
    }

    /// <summary>The base of the list box and the radio list.</summary>
    public abstract class ASPxListEdit : ASPxEdit, IListEditItemsOwner
    {
        static readonly object EventSelectedIndexChanged = new object();
        readonly ListItems list;
        protected ASPxListEdit() { list = new ListItems(this); }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return list.Items; } }
        public string TextField { get; set; }
        public string ValueField { get; set; }
        public string DataSourceID { get; set; }
        public object DataSource { get; set; }
        [TypeConverter(typeof(TypeNameConverter))]
        public Type ValueType { get; set; }
        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(EventSelectedIndexChanged, value); } remove { Events.RemoveHandler(EventSelectedIndexChanged, value); } }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            if (DataSource != null || !string.IsNullOrEmpty(DataSourceID))
                list.Bind(DataSource, DataSourceID, TextField, ValueField, null, ValueType);
            if (pendingIndex >= 0 && pendingIndex < Items.Count && ViewState["Value"] == null) SelectedIndex = pendingIndex;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!list.Bound && !string.IsNullOrEmpty(DataSourceID) && !Page.IsPostBack) DataBind();
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!list.Bound && !string.IsNullOrEmpty(DataSourceID)) DataBind();
            base.OnPreRender(e);
        }

        protected override object SaveViewState() { return new Pair(base.SaveViewState(), list.Save()); }
        protected override void LoadViewState(object state)
        {
            var p = state as Pair;
            if (p == null) { base.LoadViewState(state); return; }
            base.LoadViewState(p.First);
            list.Load(p.Second);
        }

        public override object Value
        {
            get { var item = SelectedItem; return item != null ? item.Value : null; }
            set { ViewState["Value"] = value; }
        }

        public int SelectedIndex
        {
            get
            {
                object v = ViewState["Value"];
                if (v != null) return Items.IndexOfValue(v);
                return -1;
            }
            set
            {
                pendingIndex = value >= Items.Count ? value : -1;
                ViewState["Value"] = value < 0 || value >= Items.Count ? null : Items[value].Value;
            }
        }

        int pendingIndex = -1;

        public ListEditItem SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : Items[i]; }
            set { ViewState["Value"] = value == null ? null : value.Value; }
        }

        protected override bool LoadPostValue(NameValueCollection post)
        {
            object before = ViewState["Value"];
            var item = Items.FindByValue(post[UniqueID] ?? "");
            ViewState["Value"] = item == null ? null : item.Value;
            return !DataHelper.SameValue(before, ViewState["Value"]);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            var h = (EventHandler)Events[EventSelectedIndexChanged];
            if (h != null) h(this, e);
        }

        internal override void AddClientProperties(Dictionary<string, object> props)
        {
            props["items"] = list.ToClient();
            props["selectedIndex"] = SelectedIndex;
        }
    }

    public class ASPxListBox : ASPxListEdit
    {
        public int Rows { get; set; }
        public string SelectionMode { get; set; }
        internal override string ClientKind { get { return "ListBox"; } }

        public List<ListEditItem> SelectedItems
        {
            get
            {
                var result = new List<ListEditItem>();
                var values = ViewState["Values"] as object[];
                if (values == null) { var one = SelectedItem; if (one != null) result.Add(one); return result; }
                foreach (var v in values) { var item = Items.FindByValue(v); if (item != null) result.Add(item); }
                return result;
            }
        }

        protected override bool LoadPostValue(NameValueCollection post)
        {
            string[] posted = post.GetValues(UniqueID) ?? new string[0];
            var values = new List<object>();
            foreach (var s in posted) { var item = Items.FindByValue(s); if (item != null) values.Add(item.Value); }
            ViewState["Values"] = values.ToArray();
            object before = ViewState["Value"];
            ViewState["Value"] = values.Count > 0 ? values[0] : null;
            return !DataHelper.SameValue(before, ViewState["Value"]);
        }

        protected override void RenderInput(HtmlTextWriter w)
        {
            var selected = SelectedItems;
            AddInputAttributes(w);
            w.AddAttribute(HtmlTextWriterAttribute.Size, (Rows > 0 ? Rows : 6).ToString(CultureInfo.InvariantCulture));
            if (SelectionMode == "Multiple" || SelectionMode == "CheckColumn") w.AddAttribute("multiple", "multiple");
            if (!Height.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
            w.AddAttribute("onchange", "dx.get('" + ClientID + "').changed()");
            w.RenderBeginTag(HtmlTextWriterTag.Select);
            foreach (var item in Items)
            {
                w.AddAttribute(HtmlTextWriterAttribute.Value, DataHelper.ToText(item.Value));
                if (selected.Contains(item)) w.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                w.RenderBeginTag(HtmlTextWriterTag.Option);
                w.WriteEncodedText(item.Text ?? "");
                w.RenderEndTag();
            }
            w.RenderEndTag();
        }
    }

    public class ASPxRadioButtonList : ASPxListEdit
    {
        public RepeatDirection RepeatDirection { get; set; }
        internal override string ClientKind { get { return "RadioButtonList"; } }

        protected override void RenderInput(HtmlTextWriter w)
        {
            int selected = SelectedIndex;
            for (int i = 0; i < Items.Count; i++)
            {
                w.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
                w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_RB" + i);
                w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                w.AddAttribute(HtmlTextWriterAttribute.Value, DataHelper.ToText(Items[i].Value));
                if (i == selected) w.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                if (!IsEnabledOnClient || ReadOnly) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                w.AddAttribute(HtmlTextWriterAttribute.Onclick, "dx.get('" + ClientID + "').changed()");
                w.RenderBeginTag(HtmlTextWriterTag.Input);
                w.RenderEndTag();
                w.AddAttribute(HtmlTextWriterAttribute.For, ClientID + "_RB" + i);
                w.RenderBeginTag(HtmlTextWriterTag.Label);
                w.WriteEncodedText(Items[i].Text ?? "");
                w.RenderEndTag();
                if (RepeatDirection == RepeatDirection.Vertical) w.Write("<br/>");
            }
        }
    }

    /// <summary>A check box: Checked round-trips through a hidden input the box keeps up to date.</summary>
    public class ASPxCheckBox : ASPxEdit
    {
        static readonly object EventCheckedChanged = new object();
        internal override string ClientKind { get { return "CheckBox"; } }
        public string Text { get; set; }
        public bool Checked { get { return (bool?)ViewState["Checked"] ?? false; } set { ViewState["Checked"] = value; } }
        public override object Value { get { return Checked; } set { Checked = value != null && (value is bool ? (bool)value : Convert.ToBoolean(value, CultureInfo.InvariantCulture)); } }
        public event EventHandler CheckedChanged { add { Events.AddHandler(EventCheckedChanged, value); } remove { Events.RemoveHandler(EventCheckedChanged, value); } }

        protected override bool LoadPostValue(NameValueCollection post)
        {
            bool c = post[UniqueID] == "C";
            if (c == Checked) return false;
            Checked = c;
            return true;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            var h = (EventHandler)Events[EventCheckedChanged];
            if (h != null) h(this, e);
        }

        protected override void RenderInput(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_S");
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            w.AddAttribute(HtmlTextWriterAttribute.Value, Checked ? "C" : "U");
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            w.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            if (Checked) w.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            if (!IsEnabledOnClient || ReadOnly) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            w.AddAttribute(HtmlTextWriterAttribute.Onclick, "dx.get('" + ClientID + "').changed()");
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            if (!string.IsNullOrEmpty(Text))
            {
                w.AddAttribute(HtmlTextWriterAttribute.For, ClientID + "_I");
                w.RenderBeginTag(HtmlTextWriterTag.Label);
                w.WriteEncodedText(Text);
                w.RenderEndTag();
            }
        }

        internal override void AddClientProperties(Dictionary<string, object> props) { props["checked"] = Checked; }
    }

    /// <summary>The base of the label, hyperlink and image: shown, never posted.</summary>
    public abstract class ASPxStaticEdit : ASPxEditBase
    {
        public string NavigateUrl { get { return (string)ViewState["NavigateUrl"] ?? ""; } set { ViewState["NavigateUrl"] = value; } }
        public string Target { get; set; }
        public string ImageUrl { get { return (string)ViewState["ImageUrl"] ?? ""; } set { ViewState["ImageUrl"] = value; } }
    }

    public class ASPxLabel : ASPxStaticEdit
    {
        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public override object Value { get { return Text; } set { Text = DataHelper.ToText(value); } }
        public bool EncodeHtml { get { return (bool?)ViewState["EncodeHtml"] ?? true; } set { ViewState["EncodeHtml"] = value; } }

        protected override void Render(HtmlTextWriter w)
        {
            AddWrapperAttributes(w);
            w.RenderBeginTag(HtmlTextWriterTag.Span);
            if (EncodeHtml) w.WriteEncodedText(Text); else w.Write(Text);
            w.RenderEndTag();
            RenderClientObject(w, "Label", null);
        }
    }

    public class ASPxHyperLink : ASPxStaticEdit
    {
        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public override object Value { get { return Text; } set { Text = DataHelper.ToText(value); } }

        protected override void Render(HtmlTextWriter w)
        {
            AddWrapperAttributes(w);
            if (!string.IsNullOrEmpty(NavigateUrl) && IsEnabled) w.AddAttribute(HtmlTextWriterAttribute.Href, ResolveClientUrl(NavigateUrl));
            if (!string.IsNullOrEmpty(Target)) w.AddAttribute(HtmlTextWriterAttribute.Target, Target);
            w.RenderBeginTag(HtmlTextWriterTag.A);
            if (!string.IsNullOrEmpty(ImageUrl)) { w.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(ImageUrl)); w.AddAttribute(HtmlTextWriterAttribute.Alt, Text); w.RenderBeginTag(HtmlTextWriterTag.Img); w.RenderEndTag(); }
            else w.WriteEncodedText(Text);
            w.RenderEndTag();
            RenderClientObject(w, "HyperLink", null);
        }
    }

    public class ASPxImage : ASPxStaticEdit
    {
        public string AlternateText { get; set; }

        protected override void Render(HtmlTextWriter w)
        {
            AddWrapperAttributes(w);
            w.AddAttribute(HtmlTextWriterAttribute.Src, string.IsNullOrEmpty(ImageUrl) ? "data:," : ResolveClientUrl(ImageUrl));
            w.AddAttribute(HtmlTextWriterAttribute.Alt, AlternateText ?? "");
            if (!string.IsNullOrEmpty(ToolTip)) w.AddAttribute(HtmlTextWriterAttribute.Title, ToolTip);
            w.RenderBeginTag(HtmlTextWriterTag.Img);
            w.RenderEndTag();
            RenderClientObject(w, "Image", null);
        }
    }

    /// <summary>A button: Click posts back (AutoPostBack, default true) after the client Click event, which may set e.processOnServer.</summary>
    public class ASPxButton : ASPxWebControl, IPostBackEventHandler
    {
        static readonly object EventClick = new object();
        public ASPxButton() : base(HtmlTextWriterTag.Input) { AutoPostBack = true; CausesValidation = true; }
        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public bool AutoPostBack { get; set; }
        public bool CausesValidation { get; set; }
        public string ValidationGroup { get; set; }
        public event EventHandler Click { add { Events.AddHandler(EventClick, value); } remove { Events.RemoveHandler(EventClick, value); } }

        public void RaisePostBackEvent(string eventArgument)
        {
            if (CausesValidation) Page.Validate(ValidationGroup);
            var h = (EventHandler)Events[EventClick];
            if (h != null) h(this, EventArgs.Empty);
        }

        protected override void Render(HtmlTextWriter w)
        {
            AddWrapperAttributes(w);
            w.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            w.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            if (!IsEnabledOnClient) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            w.AddAttribute(HtmlTextWriterAttribute.Onclick, "dx.get('" + ClientID + "').click()");
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            var props = new Dictionary<string, object>();
            props["autoPostBack"] = AutoPostBack;
            props["postBack"] = Page.ClientScript.GetPostBackEventReference(this, "");
            RenderClientObject(w, "Button", props);
        }
    }
}
