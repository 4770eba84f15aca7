// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxGridView): the grid's columns, settings, templates and event arguments.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxGridView
{
    public class GridViewColumn
    {
        public GridViewColumn() { Visible = true; VisibleIndex = -1; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public string ToolTip { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public Unit Width { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public int Index { get { return Grid == null ? -1 : Grid.Columns.IndexOf(this); } }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TableItemStyle HeaderStyle { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TableItemStyle CellStyle { get; } = new TableItemStyle();
        internal ASPxGridView Grid { get; set; }
        internal virtual string HeaderText { get { return Caption ?? Name ?? ""; } }
    }

    /// <summary>Edit properties of a data column: DisplayFormatString formats the cell text.</summary>
    public class EditPropertiesBase
    {
        readonly ListEditItemCollection items = new ListEditItemCollection();
        public string DisplayFormatString { get; set; }
        public string EditFormatString { get; set; }
        public string EditFormat { get; set; }
        public int MaxLength { get; set; }
        public int Rows { get; set; }
        public string NullText { get; set; }
        public string TextField { get; set; }
        public string ValueField { get; set; }
        public string DataSourceID { get; set; }
        public string NavigateUrlFormatString { get; set; }
        public string Target { get; set; }
        public string Text { get; set; }
        public string TextFormatString { get; set; }
        public string DropDownStyle { get; set; }
        public string NumberType { get; set; }
        public string ImageUrlFormatString { get; set; }
        public string ImageWidth { get; set; }
        public string ImageHeight { get; set; }
        [TypeConverter(typeof(DevExpress.Web.ASPxClasses.TypeNameConverter))]
        public Type ValueType { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return items; } }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public DevExpress.Web.ASPxEditors.ValidationSettings ValidationSettings { get; } = new DevExpress.Web.ASPxEditors.ValidationSettings();
    }

    public class GridViewDataColumnSettings
    {
        public string AutoFilterCondition { get; set; }
        public string AllowAutoFilter { get; set; }
        public string AllowGroup { get; set; }
        public string AllowSort { get; set; }
        public string AllowHeaderFilter { get; set; }
        public string FilterMode { get; set; }
        public string ShowFilterRowMenu { get; set; }
    }

    public class GridViewEditFormSettings
    {
        public string Visible { get; set; }
        public string Caption { get; set; }
        public int ColumnSpan { get; set; }
        public int RowSpan { get; set; }
        public int VisibleIndex { get; set; }
        public string CaptionLocation { get; set; }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { GroupIndex = -1; SortIndex = -1; }
        public GridViewDataColumn(string fieldName) : this() { FieldName = fieldName; }
        public GridViewDataColumn(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }
        public int GroupIndex { get; set; }
        public int SortIndex { get; set; }
        public string SortOrder { get; set; }
        public string UnboundType { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataItemTemplateContainer)), Browsable(false)]
        public ITemplate DataItemTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewEditItemTemplateContainer)), Browsable(false)]
        public ITemplate EditItemTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewDataColumnSettings Settings { get; } = new GridViewDataColumnSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewEditFormSettings EditFormSettings { get; } = new GridViewEditFormSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesEdit { get; } = new EditPropertiesBase();
        internal override string HeaderText { get { return Caption ?? FieldName ?? Name ?? ""; } }
        internal virtual string Kind { get { return "Text"; } }
    }

    public class GridViewDataTextColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesTextEdit { get { return PropertiesEdit; } }
    }

    public class GridViewDataMemoColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesMemoEdit { get { return PropertiesEdit; } }
        internal override string Kind { get { return "Memo"; } }
    }

    public class GridViewDataSpinEditColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesSpinEdit { get { return PropertiesEdit; } }
    }

    public class GridViewDataDateColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesDateEdit { get { return PropertiesEdit; } }
        internal override string Kind { get { return "Date"; } }
    }

    public class GridViewDataCheckColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesCheckEdit { get { return PropertiesEdit; } }
        internal override string Kind { get { return "Check"; } }
    }

    public class GridViewDataComboBoxColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesComboBox { get { return PropertiesEdit; } }
        internal override string Kind { get { return "Combo"; } }
    }

    public class GridViewDataHyperLinkColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesHyperLinkEdit { get { return PropertiesEdit; } }
        internal override string Kind { get { return "HyperLink"; } }
    }

    public class GridViewDataImageColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesImage { get { return PropertiesEdit; } }
        internal override string Kind { get { return "Image"; } }
    }

    public class GridViewDataColorEditColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesColorEdit { get { return PropertiesEdit; } }
    }

    public class GridViewCommandColumnButton
    {
        public bool Visible { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Selection check box and the Edit / New / Delete / Update / Cancel / ClearFilter / Select commands.</summary>
    public class GridViewCommandColumn : GridViewColumn
    {
        public bool ShowSelectCheckbox { get; set; }
        public string ButtonType { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton EditButton { get; } = new GridViewCommandColumnButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton NewButton { get; } = new GridViewCommandColumnButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton DeleteButton { get; } = new GridViewCommandColumnButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton SelectButton { get; } = new GridViewCommandColumnButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton UpdateButton { get; } = new GridViewCommandColumnButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton CancelButton { get; } = new GridViewCommandColumnButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton ClearFilterButton { get; } = new GridViewCommandColumnButton();
    }

    public class GridViewColumnCollection : Collection<GridViewColumn>
    {
        readonly ASPxGridView grid;
        internal GridViewColumnCollection(ASPxGridView grid) { this.grid = grid; }
        public GridViewColumn this[string name]
        {
            get
            {
                foreach (var c in this) if (c.Name == name) return c;
                foreach (var c in this) { var d = c as GridViewDataColumn; if (d != null && d.FieldName == name) return d; }
                foreach (var c in this) if (c.Caption == name) return c;
                return null;
            }
        }
        public void Add(string fieldName) { Add(new GridViewDataTextColumn { FieldName = fieldName }); }
        protected override void InsertItem(int index, GridViewColumn item) { item.Grid = grid; base.InsertItem(index, item); }
        protected override void SetItem(int index, GridViewColumn item) { item.Grid = grid; base.SetItem(index, item); }
    }

    public class ASPxGridViewSettings
    {
        readonly StateBag state;
        readonly Action changed;
        internal ASPxGridViewSettings(StateBag state, Action changed) { this.state = state; this.changed = changed; ShowColumnHeaders = true; }
        /// <summary>Shows the filter row; hiding it drops the filter it held.</summary>
        public bool ShowFilterRow
        {
            get { return (bool?)state["ShowFilterRow"] ?? false; }
            set { state["ShowFilterRow"] = value; if (!value && state["Filter"] != null) { state["Filter"] = null; changed(); } }
        }
        /// <summary>Shows the group panel; hiding it ungroups the rows.</summary>
        public bool ShowGroupPanel
        {
            get { return (bool?)state["ShowGroupPanel"] ?? false; }
            set { state["ShowGroupPanel"] = value; if (!value && state["GroupField"] != null) { state["GroupField"] = null; changed(); } }
        }
        public bool ShowFooter { get; set; }
        public bool ShowTitlePanel { get; set; }
        public bool ShowColumnHeaders { get; set; }
        public bool ShowStatusBar { get; set; }
        public string ShowFilterBar { get; set; }
        public bool ShowFilterRowMenu { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowHorizontalScrollBar { get; set; }
        public bool ShowVerticalScrollBar { get; set; }
        public int VerticalScrollableHeight { get; set; }
        public bool ShowHeaderFilterButton { get; set; }
        public bool ShowPreview { get; set; }
        public bool ShowGroupButtons { get; set; }
        public bool UseFixedTableLayout { get; set; }
        public string GridLines { get; set; }
    }

    public class ASPxGridViewPagerSummarySettings
    {
        public bool Visible { get; set; }
        public string Text { get; set; }
        public string AllPagesText { get; set; }
        public string Position { get; set; }
    }

    public class ASPxGridViewPagerButtonSettings
    {
        public bool Visible { get; set; }
        public string Text { get; set; }
    }

    public class ASPxGridViewPagerSettings
    {
        readonly StateBag state;
        internal ASPxGridViewPagerSettings(StateBag state) { this.state = state; Visible = true; }
        public int PageSize { get { return (int?)state["PageSize"] ?? 10; } set { state["PageSize"] = value; } }
        public string Mode { get; set; }
        public bool AlwaysShowPager { get; set; }
        public string Position { get; set; }
        public bool Visible { get; set; }
        public int NumericButtonCount { get; set; }
        public bool ShowDefaultImages { get; set; }
        public bool ShowSeparators { get; set; }
        public bool ShowDisabledButtons { get; set; }
        public bool ShowNumericButtons { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewPagerSummarySettings Summary { get; } = new ASPxGridViewPagerSummarySettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewPagerButtonSettings AllButton { get; } = new ASPxGridViewPagerButtonSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewPagerButtonSettings FirstPageButton { get; } = new ASPxGridViewPagerButtonSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewPagerButtonSettings LastPageButton { get; } = new ASPxGridViewPagerButtonSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewPagerButtonSettings NextPageButton { get; } = new ASPxGridViewPagerButtonSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewPagerButtonSettings PrevPageButton { get; } = new ASPxGridViewPagerButtonSettings();
    }

    public class ASPxGridViewBehaviorSettings
    {
        public ASPxGridViewBehaviorSettings() { AllowSort = true; AllowGroup = true; }
        public bool AllowFocusedRow { get; set; }
        public bool AllowSelectByRowClick { get; set; }
        public bool AllowSelectSingleRowOnly { get; set; }
        public bool ConfirmDelete { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowDragDrop { get; set; }
        public bool AllowMultiSelection { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool ProcessSelectionChangedOnServer { get; set; }
        public bool ProcessFocusedRowChangedOnServer { get; set; }
        public bool EnableRowHotTrack { get; set; }
        public bool EnableCustomizationWindow { get; set; }
        public string ColumnResizeMode { get; set; }
        public bool AutoFilterRowInputDelay { get; set; }
    }

    public class ASPxGridViewEditingSettings
    {
        public string Mode { get; set; }
        public string NewItemRowPosition { get; set; }
        public string PopupEditFormWidth { get; set; }
        public string PopupEditFormHeight { get; set; }
        public bool PopupEditFormModal { get; set; }
        public bool PopupEditFormShowHeader { get; set; }
        public string PopupEditFormHorizontalAlign { get; set; }
        public string PopupEditFormVerticalAlign { get; set; }
        public int EditFormColumnCount { get; set; }
    }

    public class ASPxGridViewTextSettings
    {
        public string Title { get; set; }
        public string EmptyDataRow { get; set; }
        public string ConfirmDelete { get; set; }
        public string GroupPanel { get; set; }
        public string CommandEdit { get; set; }
        public string CommandNew { get; set; }
        public string CommandDelete { get; set; }
        public string CommandUpdate { get; set; }
        public string CommandCancel { get; set; }
        public string CommandSelect { get; set; }
        public string CommandClearFilter { get; set; }
        public string PopupEditFormCaption { get; set; }
        public string EmptyHeaders { get; set; }
    }

    public class ASPxGridViewDetailSettings
    {
        public ASPxGridViewDetailSettings() { ShowDetailButtons = true; }
        public bool ShowDetailRow { get; set; }
        public bool ShowDetailButtons { get; set; }
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool IsDetailGrid { get; set; }
        public string ExportMode { get; set; }
    }

    public class ASPxGridViewLoadingPanelSettings
    {
        public string Mode { get; set; }
        public string Text { get; set; }
        public bool ShowImage { get; set; }
    }

    public class ASPxGridViewCookiesSettings
    {
        public bool Enabled { get; set; }
        public string CookiesID { get; set; }
        public bool StorePaging { get; set; }
        public bool StoreFiltering { get; set; }
    }

    public class ASPxGridViewCustomizationWindowSettings
    {
        public bool Enabled { get; set; }
        public string PopupHorizontalAlign { get; set; }
        public string PopupVerticalAlign { get; set; }
    }

    public class GridViewAlternatingRowStyle : TableItemStyle
    {
        public string Enabled { get; set; }
    }

    public class GridViewStyles
    {
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle Header { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle Row { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewAlternatingRowStyle AlternatingRow { get; } = new GridViewAlternatingRowStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle SelectedRow { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle FocusedRow { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle Cell { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle GroupRow { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle FilterRow { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle EditForm { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle TitlePanel { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle Table { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle Footer { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle DetailRow { get; } = new TableItemStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle CommandColumn { get; } = new TableItemStyle();
    }

    public class GridViewTemplates
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewEditFormTemplateContainer), BindingDirection.TwoWay), Browsable(false)]
        public ITemplate EditForm { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDetailRowTemplateContainer)), Browsable(false)]
        public ITemplate DetailRow { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataRowTemplateContainer)), Browsable(false)]
        public ITemplate DataRow { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewTemplateContainer)), Browsable(false)]
        public ITemplate EmptyDataRow { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewTemplateContainer)), Browsable(false)]
        public ITemplate TitlePanel { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewTemplateContainer)), Browsable(false)]
        public ITemplate StatusBar { get; set; }
    }

    /// <summary>The base of the grid's template containers: the row's data item and visible index.</summary>
    public class GridViewTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal GridViewTemplateContainer(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem)
        {
            Grid = grid; VisibleIndex = visibleIndex; KeyValue = keyValue; DataItem = dataItem;
        }
        public ASPxGridView Grid { get; private set; }
        public int VisibleIndex { get; internal set; }
        public object KeyValue { get; internal set; }
        public object DataItem { get; internal set; }
        int IDataItemContainer.DataItemIndex { get { return VisibleIndex; } }
        int IDataItemContainer.DisplayIndex { get { return VisibleIndex; } }
        public string Text { get; internal set; }
    }

    public class GridViewDataItemTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewDataItemTemplateContainer(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem, GridViewDataColumn column)
            : base(grid, visibleIndex, keyValue, dataItem) { Column = column; }
        public GridViewDataColumn Column { get; private set; }
    }

    public class GridViewEditItemTemplateContainer : GridViewDataItemTemplateContainer
    {
        internal GridViewEditItemTemplateContainer(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem, GridViewDataColumn column)
            : base(grid, visibleIndex, keyValue, dataItem, column) { }
    }

    public class GridViewEditFormTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewEditFormTemplateContainer(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem)
            : base(grid, visibleIndex, keyValue, dataItem) { }
        public string CancelAction { get { return "dx.get('" + Grid.ClientID + "').CancelEdit()"; } }
        public string UpdateAction { get { return "dx.get('" + Grid.ClientID + "').UpdateEdit()"; } }
    }

    public class GridViewDetailRowTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewDetailRowTemplateContainer(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem)
            : base(grid, visibleIndex, keyValue, dataItem) { }
    }

    public class GridViewDataRowTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewDataRowTemplateContainer(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem)
            : base(grid, visibleIndex, keyValue, dataItem) { }
    }

    /// <summary>Inside an edit form template: EditFormUpdateButton, EditFormCancelButton or EditFormEditors.</summary>
    public class ASPxGridViewTemplateReplacement : Control
    {
        public string ReplacementType { get; set; }
        public string ColumnID { get; set; }

        protected override void Render(HtmlTextWriter w)
        {
            GridViewTemplateContainer c = null;
            for (Control p = Parent; p != null && c == null; p = p.Parent) c = p as GridViewTemplateContainer;
            if (c == null) return;
            c.Grid.RenderReplacement(w, ReplacementType);
        }
    }

    public enum GridViewRowType { Data, Group, Preview, Detail, InlineEdit, EditForm, EditingErrorRow, EmptyDataRow, Filter, Footer, Header, Title, PagerBar }

    public class ASPxGridViewCustomErrorTextEventArgs : EventArgs
    {
        public ASPxGridViewCustomErrorTextEventArgs(Exception exception, string errorText) { Exception = exception; ErrorText = errorText; }
        public Exception Exception { get; private set; }
        public string ErrorText { get; set; }
    }

    public class ASPxGridViewItemEventArgs : EventArgs
    {
        readonly ASPxGridView grid;
        internal ASPxGridViewItemEventArgs(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem)
        { this.grid = grid; VisibleIndex = visibleIndex; KeyValue = keyValue; DataItem = dataItem; }
        public int VisibleIndex { get; private set; }
        public object KeyValue { get; private set; }
        internal object DataItem { get; private set; }
        public object GetValue(string fieldName) { return ASPxClasses.DataHelper.GetField(DataItem, fieldName); }
    }

    public class ASPxGridViewTableRowEventArgs : ASPxGridViewItemEventArgs
    {
        internal ASPxGridViewTableRowEventArgs(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem, TableRow row, GridViewRowType rowType)
            : base(grid, visibleIndex, keyValue, dataItem) { Row = row; RowType = rowType; }
        public TableRow Row { get; private set; }
        public GridViewRowType RowType { get; private set; }
    }

    public class ASPxGridViewTableDataCellEventArgs : ASPxGridViewItemEventArgs
    {
        internal ASPxGridViewTableDataCellEventArgs(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem, TableCell cell, GridViewDataColumn column)
            : base(grid, visibleIndex, keyValue, dataItem) { Cell = cell; DataColumn = column; }
        public TableCell Cell { get; private set; }
        public GridViewDataColumn DataColumn { get; private set; }
        public object CellValue { get { return GetValue(DataColumn.FieldName); } }
    }

    public class ASPxGridViewAutoFilterEventArgs : EventArgs
    {
        internal ASPxGridViewAutoFilterEventArgs(GridViewDataColumn column, string value) { Column = column; Value = value; }
        public GridViewDataColumn Column { get; private set; }
        public string Value { get; set; }
        public string Kind { get; internal set; }
    }

    public class ASPxGridViewCustomCallbackEventArgs : EventArgs
    {
        public ASPxGridViewCustomCallbackEventArgs(string parameters) { Parameters = parameters; }
        public string Parameters { get; private set; }
    }

    public delegate void ASPxGridViewCustomErrorTextEventHandler(object sender, ASPxGridViewCustomErrorTextEventArgs e);
    public delegate void ASPxGridViewTableRowEventHandler(object sender, ASPxGridViewTableRowEventArgs e);
    public delegate void ASPxGridViewTableDataCellEventHandler(object sender, ASPxGridViewTableDataCellEventArgs e);
    public delegate void ASPxGridViewAutoFilterEventHandler(object sender, ASPxGridViewAutoFilterEventArgs e);
    public delegate void ASPxGridViewCustomCallbackEventHandler(object sender, ASPxGridViewCustomCallbackEventArgs e);
}
