// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxGridView.ASPxGridView): a data grid bound to DataSourceID or
// DataSource, with paging, sorting, a filter row, grouping by a chosen column, row selection, detail rows and an
// edit form whose Update raises RowInserting / RowUpdating (then writes through the data source control), and
// RowDeleting. Its commands post back; selection and the focused row travel in a hidden input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.Data;

namespace DevExpress.Web.ASPxGridView
{
    /// <summary>Client: GetSelectedFieldValues(fields, cb), GetSelectedRowCount(), SelectRowOnPage(i, sel), SelectRows(),
    /// UnselectRows(), GetRowKey(i), GetRowValues(i, fields, cb), GetVisibleRowsOnPage(), GetTopVisibleIndex(), AddNewRow(),
    /// StartEditRow(i), StartEditRowByKey(k), UpdateEdit(), CancelEdit(), DeleteRow(i), DeleteRowByKey(k), GotoPage(i),
    /// NextPage(), PrevPage(), Refresh(), PerformCallback(), GroupBy(field), SortBy(field), IsEditing(), IsNewRowEditing();
    /// events RowClick / RowDblClick (e.visibleIndex), SelectionChanged.</summary>
    public class ASPxGridView : ASPxWebControl, INamingContainer, IPostBackEventHandler, IPostBackDataHandler
    {
        static readonly object EventRowInserting = new object(), EventRowUpdating = new object(), EventRowDeleting = new object(),
            EventCustomErrorText = new object(), EventHtmlRowPrepared = new object(), EventHtmlDataCellPrepared = new object(),
            EventAutoFilter = new object(), EventBeforeSelect = new object(), EventPageIndexChanged = new object();

        readonly GridViewColumnCollection columns;
        readonly ASPxGridViewSettings settings;
        readonly ASPxGridViewPagerSettings settingsPager;
        object dataSource;
        bool dataSourceSet;
        List<object> allRows;
        List<object> shownRows;
        GridViewEditFormTemplateContainer editForm;
        readonly List<GridViewDetailRowTemplateContainer> details = new List<GridViewDetailRowTemplateContainer>();
        Table rowTable;
        string errorText;
        bool fromSnapshot;

        public ASPxGridView() : base(HtmlTextWriterTag.Div)
        {
            columns = new GridViewColumnCollection(this);
            settings = new ASPxGridViewSettings(ViewState, ResetData);
            settingsPager = new ASPxGridViewPagerSettings(ViewState);
            AutoGenerateColumns = true;
        }

        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewColumnCollection Columns { get { return columns; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewSettings Settings { get { return settings; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewPagerSettings SettingsPager { get { return settingsPager; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewDetailSettings SettingsDetail { get; } = new ASPxGridViewDetailSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewTemplates Templates { get; } = new GridViewTemplates();

        public string KeyFieldName { get; set; }
        public string DataSourceID { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public string Caption { get { return (string)ViewState["Caption"] ?? ""; } set { ViewState["Caption"] = value; } }
        public object DataSource { get { return dataSource; } set { dataSource = value; dataSourceSet = true; ResetData(); } }

        public int PageIndex
        {
            get { return (int?)ViewState["PageIndex"] ?? 0; }
            set { ViewState["PageIndex"] = value; }
        }
        int PageCount { get { int size = PageSize; return size <= 0 ? 1 : Math.Max(1, (ShownRows.Count + size - 1) / size); } }
        bool IsEditing { get { return EditingKey != null || IsNewRowEditing; } }
        bool IsNewRowEditing { get { return (bool?)ViewState["New"] ?? false; } }
        string EditingKey { get { return (string)ViewState["Edit"]; } set { ViewState["Edit"] = value; } }
        int PageSize { get { return SettingsPager.PageSize; } }
        List<string> Selected { get { var s = ViewState["Sel"] as string[]; return s == null ? new List<string>() : new List<string>(s); } set { ViewState["Sel"] = value.ToArray(); } }
        List<string> Expanded { get { var s = ViewState["Exp"] as string[]; return s == null ? new List<string>() : new List<string>(s); } set { ViewState["Exp"] = value.ToArray(); } }
        Dictionary<string, string> Filter { get { return ViewState["Filter"] as Dictionary<string, string> ?? new Dictionary<string, string>(); } set { ViewState["Filter"] = value; } }
        string SortField { get { return (string)ViewState["SortField"]; } set { ViewState["SortField"] = value; } }
        bool SortDescending { get { return (bool?)ViewState["SortDesc"] ?? false; } set { ViewState["SortDesc"] = value; } }
        string GroupField { get { return (string)ViewState["GroupField"]; } set { ViewState["GroupField"] = value; } }

        public event ASPxDataInsertingEventHandler RowInserting { add { Events.AddHandler(EventRowInserting, value); } remove { Events.RemoveHandler(EventRowInserting, value); } }
        public event ASPxDataUpdatingEventHandler RowUpdating { add { Events.AddHandler(EventRowUpdating, value); } remove { Events.RemoveHandler(EventRowUpdating, value); } }
        public event ASPxDataDeletingEventHandler RowDeleting { add { Events.AddHandler(EventRowDeleting, value); } remove { Events.RemoveHandler(EventRowDeleting, value); } }
        public event ASPxGridViewCustomErrorTextEventHandler CustomErrorText { add { Events.AddHandler(EventCustomErrorText, value); } remove { Events.RemoveHandler(EventCustomErrorText, value); } }
        public event ASPxGridViewTableRowEventHandler HtmlRowPrepared { add { Events.AddHandler(EventHtmlRowPrepared, value); } remove { Events.RemoveHandler(EventHtmlRowPrepared, value); } }
        public event ASPxGridViewTableDataCellEventHandler HtmlDataCellPrepared { add { Events.AddHandler(EventHtmlDataCellPrepared, value); } remove { Events.RemoveHandler(EventHtmlDataCellPrepared, value); } }
        public event ASPxGridViewAutoFilterEventHandler ProcessColumnAutoFilter { add { Events.AddHandler(EventAutoFilter, value); } remove { Events.RemoveHandler(EventAutoFilter, value); } }
        public event EventHandler BeforePerformDataSelect { add { Events.AddHandler(EventBeforeSelect, value); } remove { Events.RemoveHandler(EventBeforeSelect, value); } }
        public event EventHandler PageIndexChanged { add { Events.AddHandler(EventPageIndexChanged, value); } remove { Events.RemoveHandler(EventPageIndexChanged, value); } }

        void Raise(object key, EventArgs e)
        {
            var h = Events[key];
            if (h != null) h.DynamicInvoke(this, e);
        }

        // ---------------------------------------------------------------- data

        void ResetData() { allRows = null; shownRows = null; }

        public override void DataBind()
        {
            ResetData();
            OnDataBinding(EventArgs.Empty);
            if (!dataSourceSet && string.IsNullOrEmpty(DataSourceID)) return;
            if (editForm != null && editForm.DataItem == null && EditingKey != null) editForm.DataItem = RowByKey(EditingKey);
        }

        /// <summary>Every row of the data source (DataSourceID, else the DataSource set in this request, else the rows kept from the last binding).</summary>
        internal List<object> AllRows
        {
            get
            {
                if (allRows != null) return allRows;
                if (!string.IsNullOrEmpty(DataSourceID))
                {
                    Raise(EventBeforeSelect, EventArgs.Empty);
                    allRows = DataHelper.GetData(this, null, DataSourceID, null).Cast<object>().ToList();
                }
                else if (dataSourceSet)
                    allRows = DataHelper.GetData(this, dataSource, null, null).Cast<object>().ToList();
                else
                {
                    allRows = Snapshot.Load(ViewState["Rows"]);
                    fromSnapshot = true;
                }
                return allRows;
            }
        }

        /// <summary>Rows after the filter row, grouping and sorting: their positions are the visible indexes.</summary>
        internal List<object> ShownRows
        {
            get
            {
                if (shownRows != null) return shownRows;
                IEnumerable<object> rows = AllRows;
                foreach (var f in Filter)
                {
                    var col = DataColumnByField(f.Key);
                    string wanted = f.Value;
                    if (string.IsNullOrEmpty(wanted)) continue;
                    rows = rows.Where(r => Matches(col, DataHelper.GetField(r, f.Key), wanted)).ToList();
                }
                var list = rows.ToList();
                string sort = SortField, group = GroupField;
                if (sort != null || group != null)
                {
                    var keyed = list.Select((r, i) => new { r, i }).ToList();
                    keyed.Sort((a, b) =>
                    {
                        int c = 0;
                        if (group != null) c = CompareValues(DataHelper.GetField(a.r, group), DataHelper.GetField(b.r, group));
                        if (c == 0 && sort != null) c = CompareValues(DataHelper.GetField(a.r, sort), DataHelper.GetField(b.r, sort)) * (SortDescending ? -1 : 1);
                        return c != 0 ? c : a.i.CompareTo(b.i);
                    });
                    list = keyed.Select(k => k.r).ToList();
                }
                shownRows = list;
                return shownRows;
            }
        }

        static int CompareValues(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            var ca = a as IComparable;
            if (ca != null && a.GetType() == b.GetType()) return ca.CompareTo(b);
            return string.Compare(DataHelper.ToText(a), DataHelper.ToText(b), StringComparison.CurrentCulture);
        }

        bool Matches(GridViewDataColumn col, object value, string wanted)
        {
            string text = col != null ? DisplayText(col, value) : DataHelper.ToText(value);
            string raw = DataHelper.ToText(value);
            if (value is DateTime || value is bool || IsNumber(value))
                return string.Equals(text, wanted.Trim(), StringComparison.OrdinalIgnoreCase) || string.Equals(raw, wanted.Trim(), StringComparison.OrdinalIgnoreCase)
                    || text.StartsWith(wanted.Trim(), StringComparison.OrdinalIgnoreCase);
            return text.IndexOf(wanted, StringComparison.CurrentCultureIgnoreCase) >= 0 || raw.IndexOf(wanted, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        static bool IsNumber(object v) { return v is int || v is long || v is decimal || v is double || v is float || v is short; }

        internal string KeyOf(object row, int index)
        {
            return string.IsNullOrEmpty(KeyFieldName) ? index.ToString(CultureInfo.InvariantCulture) : DataHelper.ToText(DataHelper.GetField(row, KeyFieldName));
        }

        object KeyValueOf(object row) { return string.IsNullOrEmpty(KeyFieldName) ? null : DataHelper.GetField(row, KeyFieldName); }

        int IndexOfKey(string key)
        {
            var rows = ShownRows;
            for (int i = 0; i < rows.Count; i++) if (KeyOf(rows[i], i) == key) return i;
            return -1;
        }

        object RowByKey(string key)
        {
            var rows = string.IsNullOrEmpty(KeyFieldName) ? ShownRows : AllRows;
            for (int i = 0; i < rows.Count; i++) if (KeyOf(rows[i], i) == key) return rows[i];
            return null;
        }

        GridViewDataColumn DataColumnByField(string field)
        {
            foreach (var c in DataColumns) if (c.FieldName == field) return c;
            return null;
        }

        /// <summary>Data columns in VisibleIndex order (generated from the rows' fields when none are declared).</summary>
        internal List<GridViewDataColumn> DataColumns
        {
            get
            {
                var list = columns.OfType<GridViewDataColumn>().ToList();
                if (list.Count == 0 && columns.Count == 0 && AutoGenerateColumns)
                {
                    var first = AllRows.FirstOrDefault();
                    var names = first != null ? DataHelper.FieldNames(first) : Snapshot.Names(ViewState["Rows"]);
                    foreach (var n in names) list.Add(new GridViewDataTextColumn { FieldName = n, Grid = this });
                }
                return list;
            }
        }

        /// <summary>Shown columns in VisibleIndex order; the grouped-by column shows in the group rows instead.</summary>
        internal List<GridViewColumn> VisibleColumns
        {
            get { return ColumnsInOrder.Where(c => GroupField == null || !(c is GridViewDataColumn) || ((GridViewDataColumn)c).FieldName != GroupField).ToList(); }
        }

        internal List<GridViewColumn> ColumnsInOrder
        {
            get
            {
                var all = columns.Count > 0 ? columns.ToList() : DataColumns.Cast<GridViewColumn>().ToList();
                return all.Select((c, i) => new { c, i }).Where(x => x.c.Visible)
                    .OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();
            }
        }

        internal string DisplayText(GridViewDataColumn col, object value)
        {
            if (value == null) return "";
            var p = col.PropertiesEdit;
            if (!string.IsNullOrEmpty(p.DisplayFormatString))
                return p.DisplayFormatString.Contains("{0") ? string.Format(p.DisplayFormatString, value) : (value is IFormattable ? ((IFormattable)value).ToString(p.DisplayFormatString, null) : value.ToString());
            if (value is DateTime)
            {
                var d = (DateTime)value;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        // ---------------------------------------------------------------- server API

        public object GetRow(int visibleIndex)
        {
            var rows = ShownRows;
            return visibleIndex >= 0 && visibleIndex < rows.Count ? rows[visibleIndex] : null;
        }

        /// <summary>The values of the fields of every selected row (one value a row for one field, else an object[] a row).</summary>
        public List<object> GetSelectedFieldValues(params string[] fieldNames)
        {
            var result = new List<object>();
            var selected = new HashSet<string>(Selected);
            if (selected.Count == 0) return result;
            var rows = string.IsNullOrEmpty(KeyFieldName) ? ShownRows : AllRows;
            for (int i = 0; i < rows.Count; i++)
            {
                if (!selected.Contains(KeyOf(rows[i], i))) continue;
                if (fieldNames.Length == 1) result.Add(DataHelper.GetField(rows[i], fieldNames[0]));
                else result.Add(fieldNames.Select(f => DataHelper.GetField(rows[i], f)).ToArray());
            }
            return result;
        }

        public Control FindEditFormTemplateControl(string id)
        {
            EnsureChildControls();
            return editForm == null ? null : editForm.FindControl(id);
        }

        /// <summary>In a detail grid: the key of the master row whose detail row holds this grid.</summary>
        public object GetMasterRowKeyValue()
        {
            for (Control c = Parent; c != null; c = c.Parent)
            {
                var d = c as GridViewDetailRowTemplateContainer;
                if (d != null) return d.KeyValue;
            }
            return null;
        }

        // ---------------------------------------------------------------- child controls: edit form and detail rows

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.RegisterRequiresPostBack(this);
        }

        public override Control FindControl(string id)
        {
            EnsureChildControls();
            return base.FindControl(id);
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            editForm = null;
            details.Clear();
            if (IsEditing)
            {
                editForm = new GridViewEditFormTemplateContainer(this, IsNewRowEditing ? -1 : -2, null, null) { ID = "EF" };
                if (Templates.EditForm != null) Templates.EditForm.InstantiateIn(editForm);
                else CreateEditors(editForm);
                Controls.Add(editForm);
            }
            if (SettingsDetail.ShowDetailRow && Templates.DetailRow != null)
            {
                int n = 0;
                foreach (var key in Expanded)
                {
                    var d = new GridViewDetailRowTemplateContainer(this, -1, key, null) { ID = "DR" + n++ };
                    Templates.DetailRow.InstantiateIn(d);
                    Controls.Add(d);
                    details.Add(d);
                }
            }
        }

        void RebuildChildren(bool bindEditForm)
        {
            ChildControlsCreated = false;
            EnsureChildControls();
            if (bindEditForm && editForm != null)
            {
                if (EditingKey != null)
                {
                    editForm.DataItem = RowByKey(EditingKey);
                    editForm.KeyValue = KeyValueOf(editForm.DataItem);
                    editForm.VisibleIndex = IndexOfKey(EditingKey);
                }
                if (Templates.EditForm == null) FillEditors(editForm);
                editForm.DataBind();
            }
        }

        /// <summary>Without an EditForm template: one editor a visible, writable data column.</summary>
        void CreateEditors(Control container)
        {
            var table = new Table { CellPadding = 2 };
            foreach (var col in DataColumns)
            {
                if (col.ReadOnly || !col.Visible && col.EditFormSettings.Visible != "True" || col.EditFormSettings.Visible == "False" || string.IsNullOrEmpty(col.FieldName)) continue;
                var tr = new TableRow();
                tr.Cells.Add(new TableCell { Text = HttpUtility.HtmlEncode(col.EditFormSettings.Caption ?? col.HeaderText) + ":" });
                var cell = new TableCell();
                // The generated edit form holds only a date editor or a text box for each column
                // here, while the real grid builds each column's own editor type, such as a combo
                // box, check box or spin editor.
                ASPxEdit editor = col.IsDate ? new ASPxDateEdit { EditFormatString = col.PropertiesEdit.EditFormatString, EditFormat = col.PropertiesEdit.EditFormat } : (ASPxEdit)new ASPxTextBox();
                editor.ID = "E_" + col.FieldName;
                cell.Controls.Add(editor);
                tr.Cells.Add(cell);
                table.Rows.Add(tr);
            }
            container.Controls.Add(table);
        }

        void FillEditors(GridViewEditFormTemplateContainer container)
        {
            foreach (var col in DataColumns)
            {
                var editor = container.FindControl("E_" + col.FieldName) as ASPxEdit;
                if (editor == null) continue;
                editor.Value = container.DataItem == null ? null : DataHelper.GetField(container.DataItem, col.FieldName);
            }
        }

        OrderedDictionary CollectNewValues()
        {
            var values = new OrderedDictionary();
            if (editForm == null) return values;
            if (Templates.EditForm == null)
            {
                foreach (var col in DataColumns)
                {
                    var editor = editForm.FindControl("E_" + col.FieldName) as ASPxEdit;
                    if (editor != null) values[col.FieldName] = editor.Value;
                }
            }
            else
            {
                var bindable = Templates.EditForm as IBindableTemplate;
                if (bindable != null)
                {
                    try { foreach (DictionaryEntry kv in bindable.ExtractValues(editForm)) values[kv.Key] = kv.Value; }
                    catch (NotImplementedException) { }
                }
            }
            return values;
        }

        // ---------------------------------------------------------------- postback: state and commands

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection post)
        {
            string state = post[UniqueID + "$S"];
            if (!string.IsNullOrEmpty(state))
            {
                var o = FromJson(state) as Dictionary<string, object>;
                if (o != null)
                {
                    object sel;
                    if (o.TryGetValue("sel", out sel) && sel is object[]) Selected = ((object[])sel).Select(DataHelper.ToText).ToList();
                }
            }
            if (Settings.ShowFilterRow)
            {
                var filter = Filter;
                var changed = new List<GridViewDataColumn>();
                foreach (var col in DataColumns)
                {
                    string v = post[UniqueID + "$F$" + col.FieldName];
                    if (v == null) continue;
                    string old;
                    filter.TryGetValue(col.FieldName, out old);
                    if ((old ?? "") == v) continue;
                    filter[col.FieldName] = v;
                    changed.Add(col);
                }
                if (changed.Count > 0)
                {
                    Filter = filter;
                    PageIndex = 0;
                    // The auto-filter event is raised after the typed text has been stored, and
                    // its arguments are never read back, so a handler cannot change the filter in
                    // this stub; in the real grid, a handler can set the event's Value or Criteria
                    // to change how the column is filtered.
                    foreach (var col in changed) Raise(EventAutoFilter, new ASPxGridViewAutoFilterEventArgs(col, filter[col.FieldName]));
                    ResetData();
                }
            }
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        /// <summary>
        /// Commands arrive here as full page postbacks in this stub, whereas the real grid by
        /// default sends them as callbacks that redraw only the grid without reloading the page.
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            string arg = eventArgument ?? "";
            int bar = arg.IndexOf('|');
            string cmd = bar < 0 ? arg : arg.Substring(0, bar);
            string value = bar < 0 ? "" : arg.Substring(bar + 1);
            switch (cmd)
            {
                case "PAGE":
                    int page;
                    if (!int.TryParse(value, out page)) break;
                    PageIndex = Math.Max(0, Math.Min(page, PageCount - 1));
                    Raise(EventPageIndexChanged, EventArgs.Empty);
                    break;
                case "SORT":
                    // Sorting here uses one column at a time, and a repeated click on the same
                    // column flips the direction; the real grid can sort by several columns at
                    // once.
                    if (SortField == value) SortDescending = !SortDescending; else { SortField = value; SortDescending = false; }
                    ResetData();
                    break;
                case "GROUP":
                    // Only one column can be grouped by here, and every group's rows stay shown
                    // under a plain caption row; the real grid can group by several columns and
                    // shows group rows collapsed until they are expanded.
                    GroupField = value.Length == 0 ? null : value;
                    PageIndex = 0;
                    ResetData();
                    break;
                case "EDIT":
                    EditingKey = value; ViewState["New"] = false; errorText = null; RebuildChildren(true);
                    break;
                case "NEW":
                    EditingKey = null; ViewState["New"] = true; errorText = null; RebuildChildren(true);
                    break;
                case "CANCEL":
                    EditingKey = null; ViewState["New"] = false; errorText = null; RebuildChildren(false);
                    break;
                case "UPDATE":
                    DoUpdate();
                    break;
                case "DELETE":
                    DoDelete(value);
                    break;
                case "DETAIL":
                    var exp = Expanded;
                    if (exp.Contains(value)) exp.Remove(value);
                    else exp.Add(value);
                    Expanded = exp;
                    RebuildChildren(false);
                    break;
                case "REFRESH":
                    ResetData();
                    break;
            }
        }

        void DoUpdate()
        {
            EnsureChildControls();
            if (!IsEditing || !EditorsValid(editForm)) return;
            try
            {
                if (IsNewRowEditing)
                {
                    var args = new ASPxDataInsertingEventArgs();
                    foreach (DictionaryEntry kv in CollectNewValues()) args.NewValues[kv.Key] = kv.Value;
                    Raise(EventRowInserting, args);
                    // When DataSourceID is empty and the handler does not cancel, this stub just
                    // skips the write, and the same holds for deleting below; the real grid throws
                    // a NotSupportedException in that case, so a page bound through DataSource
                    // must set Cancel in its RowInserting, RowUpdating and RowDeleting handlers.
                    if (!args.Cancel && !string.IsNullOrEmpty(DataSourceID))
                        Complete(cb => DataHelper.GetView(this, DataSourceID, null).Insert(args.NewValues, cb));
                }
                else
                {
                    var row = RowByKey(EditingKey);
                    var args = new ASPxDataUpdatingEventArgs();
                    if (!string.IsNullOrEmpty(KeyFieldName)) args.Keys[KeyFieldName] = KeyValueOf(row) ?? EditingKey;
                    if (row != null) foreach (var f in DataHelper.FieldNames(row)) args.OldValues[f] = DataHelper.GetField(row, f);
                    foreach (DictionaryEntry kv in CollectNewValues()) args.NewValues[kv.Key] = kv.Value;
                    Raise(EventRowUpdating, args);
                    if (!args.Cancel && !string.IsNullOrEmpty(DataSourceID))
                        Complete(cb => DataHelper.GetView(this, DataSourceID, null).Update(args.Keys, args.NewValues, args.OldValues, cb));
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return;
            }
            // The edit form closes here even when a handler set Cancel; the real grid stays in
            // edit mode in that case until the page calls CancelEdit.
            EditingKey = null;
            ViewState["New"] = false;
            RebuildChildren(false);
            ResetData();
        }

        void DoDelete(string key)
        {
            var row = RowByKey(key);
            var args = new ASPxDataDeletingEventArgs();
            if (!string.IsNullOrEmpty(KeyFieldName)) args.Keys[KeyFieldName] = KeyValueOf(row) ?? key;
            if (row != null) foreach (var f in DataHelper.FieldNames(row)) args.Values[f] = DataHelper.GetField(row, f);
            try
            {
                Raise(EventRowDeleting, args);
                if (!args.Cancel && !string.IsNullOrEmpty(DataSourceID))
                    Complete(cb => DataHelper.GetView(this, DataSourceID, null).Delete(args.Keys, args.Values, cb));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return;
            }
            var sel = Selected; sel.Remove(key); Selected = sel;
            ResetData();
        }

        /// <summary>The edit form's editors validate (their Validation events) before the row is saved.</summary>
        static bool EditorsValid(Control container)
        {
            bool valid = true;
            foreach (Control c in container.Controls)
            {
                var edit = c as ASPxEdit;
                if (edit != null) { edit.Validate(); valid &= edit.IsValid; }
                if (c.HasControls()) valid &= EditorsValid(c);
            }
            return valid;
        }

        static void Complete(Action<DataSourceViewOperationCallback> operation)
        {
            Exception error = null;
            operation((affected, ex) => { error = ex; return true; });
            if (error != null) throw error;
        }

        void ShowError(Exception ex)
        {
            while (ex is System.Reflection.TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
            var args = new ASPxGridViewCustomErrorTextEventArgs(ex, ex.Message);
            Raise(EventCustomErrorText, args);
            errorText = args.ErrorText;
        }

        // ---------------------------------------------------------------- view state: rows bound from DataSource are kept

        /// <summary>The edit form and detail rows follow the state just loaded, whatever was built before it.</summary>
        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            if (ChildControlsCreated) RebuildChildren(false);
        }

        protected override object SaveViewState()
        {
            if (dataSourceSet && string.IsNullOrEmpty(DataSourceID)) { ViewState["Rows"] = Snapshot.Save(AllRows); ViewState["Cells"] = templateCells; }
            return base.SaveViewState();
        }

        // ---------------------------------------------------------------- rendering

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            EnsureChildControls();
            if (!dataSourceSet && string.IsNullOrEmpty(DataSourceID) && ViewState["Rows"] == null) OnDataBinding(EventArgs.Empty);
            if (!dataSourceSet) templateCells = ViewState["Cells"] as Dictionary<string, string>;
            if (PageIndex >= PageCount) PageIndex = PageCount - 1;
            foreach (var d in details)
            {
                d.DataItem = RowByKey(DataHelper.ToText(d.KeyValue));
                if (d.DataItem != null) { d.KeyValue = KeyValueOf(d.DataItem); d.VisibleIndex = ShownRows.IndexOf(d.DataItem); }
                d.DataBind();
            }
            BuildRows();
        }

        List<KeyValuePair<int, TableRow>> pageRows;
        Dictionary<string, string> templateCells;

        /// <summary>Rows bound from DataSource come back from view state without their objects: their template
        /// cells are kept as rendered, as the templates' bindings may need the objects.</summary>
        void KeepTemplateCell(string key, Control c)
        {
            if (templateCells == null) templateCells = new Dictionary<string, string>();
            using (var sw = new System.IO.StringWriter(CultureInfo.InvariantCulture))
            {
                c.RenderControl(new HtmlTextWriter(sw));
                templateCells[key] = sw.ToString();
            }
        }

        void BuildRows()
        {
            if (rowTable != null) Controls.Remove(rowTable);
            rowTable = new Table { EnableViewState = false, ID = "DXMainTable" };
            Controls.Add(rowTable);
            pageRows = new List<KeyValuePair<int, TableRow>>();
            var rows = ShownRows;
            int size = PageSize;
            int first = size <= 0 ? 0 : PageIndex * size;
            int last = size <= 0 ? rows.Count : Math.Min(rows.Count, first + size);
            var visible = VisibleColumns;
            var selected = new HashSet<string>(Selected);
            for (int vi = first; vi < last; vi++)
            {
                object row = rows[vi];
                string key = KeyOf(row, vi);
                object keyValue = KeyValueOf(row);
                var tr = new TableRow();
                rowTable.Rows.Add(tr);
                if (SettingsDetail.ShowDetailRow)
                {
                    var cell = new TableCell { Text = "<a href=\"javascript:;\" onclick=\"dx.get('" + ClientID + "').toggleDetail(" + vi + ")\">" + (Expanded.Contains(key) ? "−" : "+") + "</a>" };
                    tr.Cells.Add(cell);
                }
                int ci = 0;
                foreach (var col in visible)
                {
                    var cell = new TableCell();
                    tr.Cells.Add(cell);
                    var cmd = col as GridViewCommandColumn;
                    if (cmd != null) { cell.Text = CommandCellHtml(cmd, vi, key, selected.Contains(key)); cell.Wrap = false; ci++; continue; }
                    var dc = (GridViewDataColumn)col;
                    string kept;
                    if (dc.DataItemTemplate != null && fromSnapshot && templateCells != null && templateCells.TryGetValue(key + "|" + ci, out kept))
                        cell.Text = kept;
                    else if (dc.DataItemTemplate != null)
                    {
                        var c = new GridViewDataItemTemplateContainer(this, vi, keyValue, row, dc) { ID = "c" + vi + "_" + ci };
                        dc.DataItemTemplate.InstantiateIn(c);
                        cell.Controls.Add(c);
                        try { c.DataBind(); }
                        catch (InvalidCastException) { if (!fromSnapshot) throw; cell.Controls.Clear(); }
                        if (dataSourceSet && string.IsNullOrEmpty(DataSourceID)) KeepTemplateCell(key + "|" + ci, c);
                    }
                    else cell.Text = CellHtml(dc, row);
                    var ce = new ASPxGridViewTableDataCellEventArgs(this, vi, keyValue, row, cell, dc);
                    Raise(EventHtmlDataCellPrepared, ce);
                    ci++;
                }
                // HtmlRowPrepared is raised only for data rows in this stub; the real grid also
                // raises it for group, filter, edit form and other rows, and its RowType tells
                // them apart.
                Raise(EventHtmlRowPrepared, new ASPxGridViewTableRowEventArgs(this, vi, keyValue, row, tr, GridViewRowType.Data));
                pageRows.Add(new KeyValuePair<int, TableRow>(vi, tr));
            }
        }

        string CellHtml(GridViewDataColumn col, object row)
        {
            object value = DataHelper.GetField(row, col.FieldName);
            string text = HttpUtility.HtmlEncode(DisplayText(col, value));
            return text.Length == 0 ? "&nbsp;" : text;
        }

        string CommandCellHtml(GridViewCommandColumn cmd, int vi, string key, bool selected)
        {
            var sb = new System.Text.StringBuilder();
            string js = "dx.get('" + ClientID + "')";
            if (cmd.ShowSelectCheckbox)
                sb.Append("<input type=\"checkbox\" class=\"dxgvSelect\"" + (selected ? " checked=\"checked\"" : "") + " onclick=\"" + js + ".selectClick(" + vi + ",this.checked,event)\"/>");
            if (cmd.EditButton.Visible) sb.Append(Link(cmd.EditButton.Text ?? "Edit", js + ".StartEditRow(" + vi + ")"));
            if (cmd.NewButton.Visible) sb.Append(Link(cmd.NewButton.Text ?? "New", js + ".AddNewRow()"));
            if (cmd.DeleteButton.Visible) sb.Append(Link(cmd.DeleteButton.Text ?? "Delete", js + ".DeleteRow(" + vi + ")"));
            return sb.Length == 0 ? "&nbsp;" : sb.ToString();
        }

        static string Link(string text, string script)
        {
            return "<a href=\"javascript:;\" style=\"margin-right:4px\" onclick=\"" + HttpUtility.HtmlAttributeEncode(script) + ";return false;\">" + HttpUtility.HtmlEncode(text) + "</a>";
        }

        /// <summary>Renders an edit form template's replacement: update / cancel links, or the generated editors.</summary>
        internal void RenderReplacement(HtmlTextWriter w, string type)
        {
            string js = "dx.get('" + ClientID + "')";
            if (type == "EditFormUpdateButton") w.Write(Link("Update", js + ".UpdateEdit()"));
            else if (type == "EditFormCancelButton") w.Write(Link("Cancel", js + ".CancelEdit()"));
        }

        protected override void Render(HtmlTextWriter w)
        {
            var visible = VisibleColumns;
            int span = visible.Count + (SettingsDetail.ShowDetailRow ? 1 : 0);
            string js = "dx.get('" + ClientID + "')";
            AddWrapperAttributes(w);
            w.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvControl" + (string.IsNullOrEmpty(CssClass) ? "" : " " + CssClass));
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            w.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_S");
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$S");
            w.AddAttribute(HtmlTextWriterAttribute.Value, ToJson(new Dictionary<string, object> { { "sel", Selected } }));
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            w.AddAttribute(HtmlTextWriterAttribute.Border, "1");
            w.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "3");
            w.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            w.AddStyleAttribute("border-collapse", "collapse");
            // Any non-empty Width gives the table a width of 100% here whatever its value; the
            // real grid renders the Width that was set.
            if (!Width.IsEmpty) w.AddStyleAttribute("width", "100%");
            w.RenderBeginTag(HtmlTextWriterTag.Table);
            if (Caption.Length > 0)
            {
                w.RenderBeginTag(HtmlTextWriterTag.Caption);
                w.WriteEncodedText(Caption);
                w.RenderEndTag();
            }
            if (Settings.ShowGroupPanel) RenderGroupPanel(w, span);
            {
                w.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvHeaderRow");
                w.AddStyleAttribute("background", "#e8e8e8");
                w.RenderBeginTag(HtmlTextWriterTag.Tr);
                if (span > visible.Count) { w.RenderBeginTag(HtmlTextWriterTag.Th); w.RenderEndTag(); }
                foreach (var col in visible)
                {
                    if (!col.Width.IsEmpty) w.AddStyleAttribute("width", col.Width.ToString(CultureInfo.InvariantCulture));
                    w.RenderBeginTag(HtmlTextWriterTag.Th);
                    var dc = col as GridViewDataColumn;
                    if (dc != null && !string.IsNullOrEmpty(dc.FieldName))
                    {
                        w.Write(Link(col.HeaderText, js + ".SortBy('" + HttpUtility.JavaScriptStringEncode(dc.FieldName) + "')"));
                        if (SortField == dc.FieldName) w.Write(SortDescending ? "&#9660;" : "&#9650;");
                    }
                    else if (col is GridViewCommandColumn && ((GridViewCommandColumn)col).ShowSelectCheckbox && col.Caption == null)
                        w.Write("<input type=\"checkbox\" onclick=\"" + js + ".SelectRows(null,this.checked)\"/>");
                    else w.WriteEncodedText(col.HeaderText);
                    w.RenderEndTag();
                }
                w.RenderEndTag();
            }
            if (Settings.ShowFilterRow) RenderFilterRow(w, visible, span);
            if (IsNewRowEditing) RenderEditForm(w, span);
            if (errorText != null && !IsEditing) RenderErrorRow(w, span);
            string lastGroup = null;
            bool first = true;
            var exp = Expanded;
            int n = 0;
            foreach (var pr in pageRows)
            {
                var row = ShownRows[pr.Key];
                string key = KeyOf(row, pr.Key);
                if (GroupField != null)
                {
                    string g = DataHelper.ToText(DataHelper.GetField(row, GroupField));
                    if (first || g != lastGroup)
                    {
                        var gcol = DataColumnByField(GroupField);
                        int count = ShownRows.Count(r => DataHelper.ToText(DataHelper.GetField(r, GroupField)) == g);
                        w.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvGroupRow");
                        w.AddStyleAttribute("background", "#f4f4f4");
                        w.RenderBeginTag(HtmlTextWriterTag.Tr);
                        w.AddAttribute(HtmlTextWriterAttribute.Colspan, span.ToString(CultureInfo.InvariantCulture));
                        w.RenderBeginTag(HtmlTextWriterTag.Td);
                        w.WriteEncodedText((gcol != null ? gcol.HeaderText : GroupField) + ": " + (gcol != null ? DisplayText(gcol, DataHelper.GetField(row, GroupField)) : g) + " (" + count + ")");
                        w.RenderEndTag();
                        w.RenderEndTag();
                        lastGroup = g;
                        first = false;
                    }
                }
                bool editing = !IsNewRowEditing && EditingKey == key;
                if (editing) { RenderEditForm(w, span); n++; continue; }
                var tr = pr.Value;
                tr.Attributes["data-vi"] = pr.Key.ToString(CultureInfo.InvariantCulture);
                tr.Attributes["class"] = "dxgvDataRow";
                tr.Attributes["onclick"] = js + ".rowClick(" + pr.Key + ",event)";
                tr.Attributes["ondblclick"] = js + ".rowDblClick(" + pr.Key + ",event)";
                tr.RenderControl(w);
                if (exp.Contains(key))
                {
                    var d = details.FirstOrDefault(x => DataHelper.ToText(x.KeyValue) == key);
                    if (d != null)
                    {
                        w.RenderBeginTag(HtmlTextWriterTag.Tr);
                        w.AddAttribute(HtmlTextWriterAttribute.Colspan, span.ToString(CultureInfo.InvariantCulture));
                        w.RenderBeginTag(HtmlTextWriterTag.Td);
                        d.RenderControl(w);
                        w.RenderEndTag();
                        w.RenderEndTag();
                    }
                }
                n++;
            }
            if (pageRows.Count == 0)
            {
                w.RenderBeginTag(HtmlTextWriterTag.Tr);
                w.AddAttribute(HtmlTextWriterAttribute.Colspan, span.ToString(CultureInfo.InvariantCulture));
                w.AddStyleAttribute("text-align", "center");
                w.RenderBeginTag(HtmlTextWriterTag.Td);
                w.WriteEncodedText("No data to display");
                w.RenderEndTag();
                w.RenderEndTag();
            }
            if (IsEditing && !IsNewRowEditing && pageRows.All(p => KeyOf(ShownRows[p.Key], p.Key) != EditingKey)) RenderEditForm(w, span);
            RenderPager(w, span);
            w.RenderEndTag();
            w.RenderEndTag();
            RenderClientObject(w, "GridView", ClientProperties());
        }

        Dictionary<string, object> ClientProperties()
        {
            var rows = new List<object>();
            foreach (var pr in pageRows)
            {
                var row = ShownRows[pr.Key];
                var values = new Dictionary<string, object>();
                foreach (var f in DataHelper.FieldNames(row)) values[f] = ClientValue(DataHelper.GetField(row, f));
                rows.Add(new Dictionary<string, object> { { "vi", pr.Key }, { "k", KeyOf(row, pr.Key) }, { "v", values } });
            }
            var p = new Dictionary<string, object>();
            p["rows"] = rows;
            p["pageIndex"] = PageIndex;
            p["pageCount"] = PageCount;
            p["editing"] = IsEditing;
            p["newRow"] = IsNewRowEditing;
            p["postBack"] = Page.ClientScript.GetPostBackEventReference(this, "@@");
            return p;
        }

        static object ClientValue(object v)
        {
            if (v == null || v is string || v is bool || v is int || v is long || v is double || v is decimal || v is float || v is short) return v;
            if (v is DateTime) { var d = (DateTime)v; return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
            return DataHelper.ToText(v);
        }

        void RenderGroupPanel(HtmlTextWriter w, int span)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvGroupPanel");
            w.RenderBeginTag(HtmlTextWriterTag.Tr);
            w.AddAttribute(HtmlTextWriterAttribute.Colspan, span.ToString(CultureInfo.InvariantCulture));
            w.RenderBeginTag(HtmlTextWriterTag.Td);
            w.WriteEncodedText("Group by:");
            w.Write(" ");
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_GP");
            w.AddAttribute("onchange", "dx.get('" + ClientID + "').GroupBy(this.value)");
            w.RenderBeginTag(HtmlTextWriterTag.Select);
            w.AddAttribute(HtmlTextWriterAttribute.Value, "");
            w.RenderBeginTag(HtmlTextWriterTag.Option);
            w.Write("-");
            w.RenderEndTag();
            foreach (var col in DataColumns)
            {
                if (string.IsNullOrEmpty(col.FieldName) || !col.Visible && col.FieldName != GroupField) continue;
                w.AddAttribute(HtmlTextWriterAttribute.Value, col.FieldName);
                if (col.FieldName == GroupField) w.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                w.RenderBeginTag(HtmlTextWriterTag.Option);
                w.WriteEncodedText(col.HeaderText);
                w.RenderEndTag();
            }
            w.RenderEndTag();
            w.RenderEndTag();
            w.RenderEndTag();
        }

        void RenderFilterRow(HtmlTextWriter w, List<GridViewColumn> visible, int span)
        {
            var filter = Filter;
            w.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvFilterRow");
            w.RenderBeginTag(HtmlTextWriterTag.Tr);
            if (span > visible.Count) { w.RenderBeginTag(HtmlTextWriterTag.Td); w.RenderEndTag(); }
            foreach (var col in visible)
            {
                w.RenderBeginTag(HtmlTextWriterTag.Td);
                var dc = col as GridViewDataColumn;
                if (dc != null && !string.IsNullOrEmpty(dc.FieldName) && dc.Settings.AllowAutoFilter != "False")
                {
                    string v;
                    filter.TryGetValue(dc.FieldName, out v);
                    w.AddAttribute(HtmlTextWriterAttribute.Type, "text");
                    w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$F$" + dc.FieldName);
                    w.AddAttribute(HtmlTextWriterAttribute.Value, v ?? "");
                    w.AddStyleAttribute("width", "95%");
                    w.AddAttribute("onkeydown", "return dx.get('" + ClientID + "').filterKey(event)");
                    w.AddAttribute("onchange", "dx.get('" + ClientID + "').ApplyFilter()");
                    w.RenderBeginTag(HtmlTextWriterTag.Input);
                    w.RenderEndTag();
                }
                w.RenderEndTag();
            }
            w.RenderEndTag();
        }

        void RenderEditForm(HtmlTextWriter w, int span)
        {
            if (editForm == null) return;
            w.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvEditForm");
            w.RenderBeginTag(HtmlTextWriterTag.Tr);
            w.AddAttribute(HtmlTextWriterAttribute.Colspan, span.ToString(CultureInfo.InvariantCulture));
            w.RenderBeginTag(HtmlTextWriterTag.Td);
            editForm.RenderControl(w);
            if (Templates.EditForm == null)
            {
                RenderReplacement(w, "EditFormUpdateButton");
                RenderReplacement(w, "EditFormCancelButton");
            }
            if (errorText != null)
            {
                w.AddStyleAttribute("color", "red");
                w.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvEditingErrorRow");
                w.RenderBeginTag(HtmlTextWriterTag.Div);
                w.WriteEncodedText(errorText);
                w.RenderEndTag();
            }
            w.RenderEndTag();
            w.RenderEndTag();
        }

        void RenderErrorRow(HtmlTextWriter w, int span)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvEditingErrorRow");
            w.RenderBeginTag(HtmlTextWriterTag.Tr);
            w.AddAttribute(HtmlTextWriterAttribute.Colspan, span.ToString(CultureInfo.InvariantCulture));
            w.AddStyleAttribute("color", "red");
            w.RenderBeginTag(HtmlTextWriterTag.Td);
            w.WriteEncodedText(errorText);
            w.RenderEndTag();
            w.RenderEndTag();
        }

        void RenderPager(HtmlTextWriter w, int span)
        {
            int count = PageCount;
            if (PageSize <= 0 || count <= 1) return;
            string js = "dx.get('" + ClientID + "')";
            w.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvPagerRow");
            w.RenderBeginTag(HtmlTextWriterTag.Tr);
            w.AddAttribute(HtmlTextWriterAttribute.Colspan, span.ToString(CultureInfo.InvariantCulture));
            w.RenderBeginTag(HtmlTextWriterTag.Td);
            if (PageIndex > 0) w.Write(Link("<", js + ".PrevPage()"));
            for (int p = 0; p < count; p++)
            {
                if (p == PageIndex) w.Write("<b style=\"margin-right:4px\">" + (p + 1) + "</b>");
                else w.Write(Link((p + 1).ToString(CultureInfo.InvariantCulture), js + ".GotoPage(" + p + ")"));
            }
            if (PageIndex < count - 1) w.Write(Link(">", js + ".NextPage()"));
            w.WriteEncodedText(" (" + ShownRows.Count + ")");
            w.RenderEndTag();
            w.RenderEndTag();
        }
    }

    /// <summary>The rows bound from DataSource, kept in view state as field names, type names and values.</summary>
    internal static class Snapshot
    {
        internal static object Save(List<object> rows)
        {
            if (rows.Count == 0) return new Triplet(new string[0], new string[0], new object[0]);
            var names = DataHelper.FieldNames(rows[0]).ToList();
            var types = new string[names.Count];
            var data = new object[rows.Count];
            for (int i = 0; i < rows.Count; i++)
            {
                var values = new object[names.Count];
                for (int j = 0; j < names.Count; j++)
                {
                    var v = DataHelper.GetField(rows[i], names[j]);
                    if (v != null && !IsSimple(v.GetType())) v = v.ToString();
                    values[j] = v;
                    if (v != null && types[j] == null) types[j] = v.GetType().FullName;
                }
                data[i] = values;
            }
            return new Triplet(names.ToArray(), types, data);
        }

        static bool IsSimple(Type t) { return t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid); }

        internal static string[] Names(object state) { var t = state as Triplet; return t == null ? new string[0] : (string[])t.First; }

        internal static List<object> Load(object state)
        {
            var t = state as Triplet;
            var result = new List<object>();
            if (t == null) return result;
            var names = (string[])t.First;
            var types = (string[])t.Second;
            var table = new System.Data.DataTable();
            for (int j = 0; j < names.Length; j++) table.Columns.Add(names[j], types[j] == null ? typeof(string) : Type.GetType(types[j]) ?? typeof(string));
            foreach (object[] values in (object[])t.Third) table.Rows.Add(values.Select(v => v ?? DBNull.Value).ToArray());
            foreach (System.Data.DataRowView r in table.DefaultView) result.Add(r);
            return result;
        }
    }
}
