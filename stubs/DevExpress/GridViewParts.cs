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
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public Unit Width { get; set; }
        internal ASPxGridView Grid { get; set; }
        internal virtual string HeaderText { get { return Caption ?? Name ?? ""; } }
    }

    /// <summary>Edit properties of a data column: DisplayFormatString formats the cell text; the date formats serve the generated editor.</summary>
    public class EditPropertiesBase
    {
        public string DisplayFormatString { get; set; }
        public string EditFormatString { get; set; }
        public string EditFormat { get; set; }
    }

    public class GridViewDataColumnSettings
    {
        /// <summary>
        /// AllowAutoFilter is a string in this stub, so markup values are stored as written and
        /// never parsed, unlike DevExpress, where it is a DefaultBoolean.
        /// </summary>
        public string AllowAutoFilter { get; set; }
    }

    public class GridViewEditFormSettings
    {
        /// <summary>
        /// Visible is a plain string in this stub, unlike DevExpress, where it is a DefaultBoolean.
        /// </summary>
        public string Visible { get; set; }
        public string Caption { get; set; }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataItemTemplateContainer)), Browsable(false)]
        public ITemplate DataItemTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewDataColumnSettings Settings { get; } = new GridViewDataColumnSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewEditFormSettings EditFormSettings { get; } = new GridViewEditFormSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesEdit { get; } = new EditPropertiesBase();
        internal override string HeaderText { get { return Caption ?? FieldName ?? Name ?? ""; } }
        internal virtual bool IsDate { get { return false; } }
    }

    public class GridViewDataTextColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesTextEdit { get { return PropertiesEdit; } }
    }

    public class GridViewDataDateColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public EditPropertiesBase PropertiesDateEdit { get { return PropertiesEdit; } }
        internal override bool IsDate { get { return true; } }
    }

    public class GridViewCommandColumnButton
    {
        public bool Visible { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Selection check box and the Edit / New / Delete commands.</summary>
    public class GridViewCommandColumn : GridViewColumn
    {
        public bool ShowSelectCheckbox { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton EditButton { get; } = new GridViewCommandColumnButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton NewButton { get; } = new GridViewCommandColumnButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton DeleteButton { get; } = new GridViewCommandColumnButton();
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
        protected override void InsertItem(int index, GridViewColumn item) { item.Grid = grid; base.InsertItem(index, item); }
        protected override void SetItem(int index, GridViewColumn item) { item.Grid = grid; base.SetItem(index, item); }
    }

    public class ASPxGridViewSettings
    {
        readonly StateBag state;
        readonly Action changed;
        internal ASPxGridViewSettings(StateBag state, Action changed) { this.state = state; this.changed = changed; }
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
    }

    public class ASPxGridViewPagerSettings
    {
        readonly StateBag state;
        internal ASPxGridViewPagerSettings(StateBag state) { this.state = state; }
        public int PageSize { get { return (int?)state["PageSize"] ?? 10; } set { state["PageSize"] = value; } }
    }

    public class ASPxGridViewDetailSettings
    {
        public bool ShowDetailRow { get; set; }
    }

    public class GridViewTemplates
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewEditFormTemplateContainer), BindingDirection.TwoWay), Browsable(false)]
        public ITemplate EditForm { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDetailRowTemplateContainer)), Browsable(false)]
        public ITemplate DetailRow { get; set; }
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
    }

    public class GridViewDataItemTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewDataItemTemplateContainer(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem, GridViewDataColumn column)
            : base(grid, visibleIndex, keyValue, dataItem) { Column = column; }
        public GridViewDataColumn Column { get; private set; }
    }

    public class GridViewEditFormTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewEditFormTemplateContainer(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem)
            : base(grid, visibleIndex, keyValue, dataItem) { }
    }

    public class GridViewDetailRowTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewDetailRowTemplateContainer(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem)
            : base(grid, visibleIndex, keyValue, dataItem) { }
    }

    /// <summary>Inside an edit form template: the EditFormUpdateButton or EditFormCancelButton link.</summary>
    public class ASPxGridViewTemplateReplacement : Control
    {
        public string ReplacementType { get; set; }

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

    /// <summary>
    /// This stub carries only the column and the filter text. The DevExpress class also exposes the
    /// filter criteria and the kind of call.
    /// </summary>
    public class ASPxGridViewAutoFilterEventArgs : EventArgs
    {
        internal ASPxGridViewAutoFilterEventArgs(GridViewDataColumn column, string value) { Column = column; Value = value; }
        public GridViewDataColumn Column { get; private set; }
        public string Value { get; set; }
    }

    public delegate void ASPxGridViewCustomErrorTextEventHandler(object sender, ASPxGridViewCustomErrorTextEventArgs e);
    public delegate void ASPxGridViewTableRowEventHandler(object sender, ASPxGridViewTableRowEventArgs e);
    public delegate void ASPxGridViewTableDataCellEventHandler(object sender, ASPxGridViewTableDataCellEventArgs e);
    public delegate void ASPxGridViewAutoFilterEventHandler(object sender, ASPxGridViewAutoFilterEventArgs e);
}
