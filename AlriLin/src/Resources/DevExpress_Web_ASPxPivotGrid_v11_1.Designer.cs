namespace Resources {
    using System;
    
    
    /// <summary>
    ///   強類型資源類別，用於查閱當地語系化的字串等等。
    /// </summary>
    // 這個類別被自動產生的類別
    // StronglyTypedResourceBuilder 工具。如要加入或移除成員，請編輯 .ResX 檔，
    // 然後重新執行 ResGen (使用 /str 選項),
    // 或重建 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DevExpress_Web_ASPxPivotGrid_v11_1 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DevExpress_Web_ASPxPivotGrid_v11_1() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取過的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.DevExpress_Web_ASPxPivotGrid_v11_1", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用這個強類型資源類別，為所有資源查閱
        ///   覆寫目前執行緒的 CurrentUICulture 屬性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查詢類似 Select alternative 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_BottomPanelOnly1by4Layout {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_BottomPanelOnly1by4Layout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Select alternative 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_BottomPanelOnly2by2Layout {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_BottomPanelOnly2by2Layout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Collapse 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_Collapse {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_Collapse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Column area headers 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_ColumnAreaHeaders {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_ColumnAreaHeaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Data area headers 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_DataAreaHeaders {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_DataAreaHeaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Drag item outside the PivotGrid to hide it 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_DragHideField {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_DragHideField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Expand 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_Expand {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_Expand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Field list headers 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_FieldListHeaders {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_FieldListHeaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Filter area headers 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_FilterAreaHeaders {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_FilterAreaHeaders", resourceCulture);
            }
        }
        
        internal static string PivotGridStringId_Alt_FilterButton {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_FilterButton", resourceCulture);
            }
        }
        
        internal static string PivotGridStringId_Alt_FilterButtonActive {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_FilterButtonActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Filter window size grip 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_FilterWindowSizeGrip {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_FilterWindowSizeGrip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Select field 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_LayoutButton {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_LayoutButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Row area headers 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_RowAreaHeaders {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_RowAreaHeaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Sorted in ascending order by this column 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_SortedAscending {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_SortedAscending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Sorted in descending order by this column 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_SortedDescending {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_SortedDescending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Select alternative 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_StackedDefaultLayout {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_StackedDefaultLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Select alternative 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_StackedSideBySideLayout {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_StackedSideBySideLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Select alternative 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Alt_TopPanelOnlyLayout {
            get {
                return ResourceManager.GetString("PivotGridStringId.Alt_TopPanelOnlyLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Can't copy multiple selections 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CannotCopyMultipleSelections {
            get {
                return ResourceManager.GetString("PivotGridStringId.CannotCopyMultipleSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Error 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CellError {
            get {
                return ResourceManager.GetString("PivotGridStringId.CellError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Column Area 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_ColumnArea {
            get {
                return ResourceManager.GetString("PivotGridStringId.ColumnArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Select fields for the column area 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_ColumnHeadersCustomization {
            get {
                return ResourceManager.GetString("PivotGridStringId.ColumnHeadersCustomization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Add To 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormAddTo {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormAddTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Bottom Panel Only For 1 by 4 Charts 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormBottomPanelOnly1by4 {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormBottomPanelOnly1by4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Bottom Panel Only For 2 by 2 Charts 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormBottomPanelOnly2by2 {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormBottomPanelOnly2by2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PivotGrid Field List 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormCaption {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Defer Layout Update 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormDeferLayoutUpdate {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormDeferLayoutUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Hidden Fields 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormHiddenFields {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormHiddenFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Drag fields between areas below 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormHint {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Layout 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormLayoutButtonTooltip {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormLayoutButtonTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Drag fields between areas below: 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormListBoxText {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormListBoxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Stacked: Default 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormStackedDefault {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormStackedDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Stacked: Side by Side 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormStackedSideBySide {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormStackedSideBySide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PivotGrid Field List 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormText {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Top Panel Only 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormTopPanelOnly {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormTopPanelOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Update 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_CustomizationFormUpdate {
            get {
                return ResourceManager.GetString("PivotGridStringId.CustomizationFormUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Data Area 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_DataArea {
            get {
                return ResourceManager.GetString("PivotGridStringId.DataArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Data 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_DataFieldCaption {
            get {
                return ResourceManager.GetString("PivotGridStringId.DataFieldCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Select fields for the data area 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_DataHeadersCustomization {
            get {
                return ResourceManager.GetString("PivotGridStringId.DataHeadersCustomization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Filter... 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_EditPrefilter {
            get {
                return ResourceManager.GetString("PivotGridStringId.EditPrefilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Filter Area 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterArea {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 (blank) 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterBlank {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Cancel 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterCancel {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Select fields for the filter area 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterHeadersCustomization {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterHeadersCustomization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Only Blanks values selected 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterHideAll {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterHideAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Show Blanks for 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterHideBlanks {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterHideBlanks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Invert selection 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterInvert {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterInvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 OK 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterOk {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 All values selected 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterShowAll {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterShowAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Hide Blanks for 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterShowBlanks {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterShowBlanks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Filter Type: 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterType {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Exclude 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterTypeExcluded {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterTypeExcluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Include 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_FilterTypeIncluded {
            get {
                return ResourceManager.GetString("PivotGridStringId.FilterTypeIncluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Grand Total 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_GrandTotal {
            get {
                return ResourceManager.GetString("PivotGridStringId.GrandTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 OLAP drill-down filter exception 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_OLAPDrillDownFilterException {
            get {
                return ResourceManager.GetString("PivotGridStringId.OLAPDrillDownFilterException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Measures 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_OLAPMeasuresCaption {
            get {
                return ResourceManager.GetString("PivotGridStringId.OLAPMeasuresCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Clear Sorting 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuClearSorting {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuClearSorting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Collapse 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuCollapse {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuCollapse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Collapse All 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuCollapseAll {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuCollapseAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Expand 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuExpand {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuExpand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Expand All 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuExpandAll {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuExpandAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Move to... 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuFieldOrder {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuFieldOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Hide 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuHideField {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuHideField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Hide Field List 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuHideFieldList {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuHideFieldList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Hide Filter Editor 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuHidePrefilter {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuHidePrefilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Move to Beginning 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuMovetoBeginning {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuMovetoBeginning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Move to End 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuMovetoEnd {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuMovetoEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Move to Left 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuMovetoLeft {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuMovetoLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Move to Right 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuMovetoRight {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuMovetoRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Refresh Data 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuRefreshData {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuRefreshData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Remove All Sorting 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuRemoveAllSortByColumn {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuRemoveAllSortByColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Show Expression 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuShowExpression {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuShowExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Show Field List 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuShowFieldList {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuShowFieldList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Show Filter Editor 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuShowPrefilter {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuShowPrefilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Sort Ascending 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuSortAscending {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuSortAscending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Sort Descending 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuSortDescending {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuSortDescending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Sort by Column 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuSortFieldByColumn {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuSortFieldByColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Sort by Row 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PopupMenuSortFieldByRow {
            get {
                return ResourceManager.GetString("PivotGridStringId.PopupMenuSortFieldByRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Filter Builder 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrefilterFormCaption {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrefilterFormCaption", resourceCulture);
            }
        }
        
        internal static string PivotGridStringId_PrefilterInvalidCriteria {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrefilterInvalidCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Filter expression contains unknown data fields. 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrefilterInvalidProperty {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrefilterInvalidProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PivotGrid Designer 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesigner {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Default 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerCategoryDefault {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerCategoryDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Field Values 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerCategoryFieldValues {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerCategoryFieldValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Headers 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerCategoryHeaders {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerCategoryHeaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Lines 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerCategoryLines {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerCategoryLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 &amp;Column Headers 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerColumnHeaders {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerColumnHeaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Data Headers 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerDataHeaders {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerDataHeaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Filter Headers 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerFilterHeaders {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerFilterHeaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Headers On Every Page 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerHeadersOnEveryPage {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerHeadersOnEveryPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Horizontal Lines 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerHorizontalLines {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerHorizontalLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Merge Row Field Values 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerMergeColumnFieldValues {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerMergeColumnFieldValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Merge Row Field Values 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerMergeRowFieldValues {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerMergeRowFieldValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Page Behavior 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerPageBehavior {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerPageBehavior", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Page Options 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerPageOptions {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerPageOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 &amp;Row Headers 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerRowHeaders {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerRowHeaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Display Unused Filter Fields 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerUnusedFilterFields {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerUnusedFilterFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Use Print Appearance 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerUsePrintAppearance {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerUsePrintAppearance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Vertical Lines 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_PrintDesignerVerticalLines {
            get {
                return ResourceManager.GetString("PivotGridStringId.PrintDesignerVerticalLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Row Area 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_RowArea {
            get {
                return ResourceManager.GetString("PivotGridStringId.RowArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Select fields for the row area 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_RowHeadersCustomization {
            get {
                return ResourceManager.GetString("PivotGridStringId.RowHeadersCustomization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Type here to Search 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_SearchBoxText {
            get {
                return ResourceManager.GetString("PivotGridStringId.SearchBoxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Bad 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_StatusBad {
            get {
                return ResourceManager.GetString("PivotGridStringId.StatusBad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Good 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_StatusGood {
            get {
                return ResourceManager.GetString("PivotGridStringId.StatusGood", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Neutral 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_StatusNeutral {
            get {
                return ResourceManager.GetString("PivotGridStringId.StatusNeutral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Average 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_SummaryAverage {
            get {
                return ResourceManager.GetString("PivotGridStringId.SummaryAverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Count 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_SummaryCount {
            get {
                return ResourceManager.GetString("PivotGridStringId.SummaryCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Custom 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_SummaryCustom {
            get {
                return ResourceManager.GetString("PivotGridStringId.SummaryCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Maximum 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_SummaryMax {
            get {
                return ResourceManager.GetString("PivotGridStringId.SummaryMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Minimum 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_SummaryMin {
            get {
                return ResourceManager.GetString("PivotGridStringId.SummaryMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 StdDev 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_SummaryStdDev {
            get {
                return ResourceManager.GetString("PivotGridStringId.SummaryStdDev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 StdDevp 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_SummaryStdDevp {
            get {
                return ResourceManager.GetString("PivotGridStringId.SummaryStdDevp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Sum 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_SummarySum {
            get {
                return ResourceManager.GetString("PivotGridStringId.SummarySum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Var 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_SummaryVar {
            get {
                return ResourceManager.GetString("PivotGridStringId.SummaryVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Varp 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_SummaryVarp {
            get {
                return ResourceManager.GetString("PivotGridStringId.SummaryVarp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Others 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TopValueOthersRow {
            get {
                return ResourceManager.GetString("PivotGridStringId.TopValueOthersRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Total 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_Total {
            get {
                return ResourceManager.GetString("PivotGridStringId.Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Total {0} 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TotalFormat {
            get {
                return ResourceManager.GetString("PivotGridStringId.TotalFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Average {0} 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TotalFormatAverage {
            get {
                return ResourceManager.GetString("PivotGridStringId.TotalFormatAverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Count of {0} 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TotalFormatCount {
            get {
                return ResourceManager.GetString("PivotGridStringId.TotalFormatCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Custom {0} 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TotalFormatCustom {
            get {
                return ResourceManager.GetString("PivotGridStringId.TotalFormatCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Max of {0} 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TotalFormatMax {
            get {
                return ResourceManager.GetString("PivotGridStringId.TotalFormatMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Min of {0} 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TotalFormatMin {
            get {
                return ResourceManager.GetString("PivotGridStringId.TotalFormatMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 StdDev of {0} 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TotalFormatStdDev {
            get {
                return ResourceManager.GetString("PivotGridStringId.TotalFormatStdDev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 StdDevp of {0} 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TotalFormatStdDevp {
            get {
                return ResourceManager.GetString("PivotGridStringId.TotalFormatStdDevp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Sum of {0} 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TotalFormatSum {
            get {
                return ResourceManager.GetString("PivotGridStringId.TotalFormatSum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Var of {0} 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TotalFormatVar {
            get {
                return ResourceManager.GetString("PivotGridStringId.TotalFormatVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Varp of {0} 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TotalFormatVarp {
            get {
                return ResourceManager.GetString("PivotGridStringId.TotalFormatVarp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Going Down 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TrendGoingDown {
            get {
                return ResourceManager.GetString("PivotGridStringId.TrendGoingDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Going Up 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TrendGoingUp {
            get {
                return ResourceManager.GetString("PivotGridStringId.TrendGoingUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 No Change 的當地語系化字串。
        /// </summary>
        internal static string PivotGridStringId_TrendNoChange {
            get {
                return ResourceManager.GetString("PivotGridStringId.TrendNoChange", resourceCulture);
            }
        }
    }
}
