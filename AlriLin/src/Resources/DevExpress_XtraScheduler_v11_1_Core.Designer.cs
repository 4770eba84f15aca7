namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class DevExpress_XtraScheduler_v11_1_Core {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DevExpress_XtraScheduler_v11_1_Core() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.DevExpress_XtraScheduler_v11_1_Core", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        internal static string SchedulerStringId_Abbr_Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_Days {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Days", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_DaysShort {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_DaysShort", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_Hour {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Hour", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_Hours {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Hours", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_HoursShort {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_HoursShort", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_Minute {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Minute", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_MinutesShort1 {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_MinutesShort1", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_MinutesShort2 {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_MinutesShort2", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_Month {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Month", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_Months {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Months", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_Week {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Week", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_Weeks {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Weeks", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_WeeksShort {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_WeeksShort", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_Year {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Year", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Abbr_Years {
            get {
                return ResourceManager.GetString("SchedulerStringId.Abbr_Years", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_AppointmentLabel_Anniversary {
            get {
                return ResourceManager.GetString("SchedulerStringId.AppointmentLabel_Anniversary", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_AppointmentLabel_Birthday {
            get {
                return ResourceManager.GetString("SchedulerStringId.AppointmentLabel_Birthday", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_AppointmentLabel_Business {
            get {
                return ResourceManager.GetString("SchedulerStringId.AppointmentLabel_Business", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_AppointmentLabel_Important {
            get {
                return ResourceManager.GetString("SchedulerStringId.AppointmentLabel_Important", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_AppointmentLabel_MustAttend {
            get {
                return ResourceManager.GetString("SchedulerStringId.AppointmentLabel_MustAttend", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_AppointmentLabel_NeedsPreparation {
            get {
                return ResourceManager.GetString("SchedulerStringId.AppointmentLabel_NeedsPreparation", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_AppointmentLabel_None {
            get {
                return ResourceManager.GetString("SchedulerStringId.AppointmentLabel_None", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_AppointmentLabel_Personal {
            get {
                return ResourceManager.GetString("SchedulerStringId.AppointmentLabel_Personal", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_AppointmentLabel_PhoneCall {
            get {
                return ResourceManager.GetString("SchedulerStringId.AppointmentLabel_PhoneCall", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_AppointmentLabel_TravelRequired {
            get {
                return ResourceManager.GetString("SchedulerStringId.AppointmentLabel_TravelRequired", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_AppointmentLabel_Vacation {
            get {
                return ResourceManager.GetString("SchedulerStringId.AppointmentLabel_Vacation", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Appointment_EndContinueText {
            get {
                return ResourceManager.GetString("SchedulerStringId.Appointment_EndContinueText", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Appointment_StartContinueText {
            get {
                return ResourceManager.GetString("SchedulerStringId.Appointment_StartContinueText", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_10Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_10Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_15Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_15Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_20Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_20Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_30Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_30Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_5Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_5Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_60Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_60Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_6Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_6Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_AllDay {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_AllDay", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_AllResources {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_AllResources", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_Appointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_Appointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_Busy {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_Busy", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_CalendarDetailsPrintStyle {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_CalendarDetailsPrintStyle", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_CheckMappings {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_CheckMappings", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ColorConverterBlackAndWhite {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ColorConverterBlackAndWhite", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ColorConverterFullColor {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ColorConverterFullColor", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ColorConverterGrayScale {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ColorConverterGrayScale", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_DailyPrintStyle {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_DailyPrintStyle", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_DayViewDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_DayViewDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_DecreaseVisibleResourcesCount {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_DecreaseVisibleResourcesCount", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_EmptyResource {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_EmptyResource", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_Event {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_Event", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_FirstVisibleResources {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_FirstVisibleResources", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_Free {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_Free", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_GanttViewDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_GanttViewDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_GroupByDate {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_GroupByDate", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_GroupByDateDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_GroupByDateDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_GroupByNone {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_GroupByNone", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_GroupByNoneDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_GroupByNoneDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_GroupByResourceDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_GroupByResourceDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_GroupByResources {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_GroupByResources", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_IncreaseVisibleResourcesCount {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_IncreaseVisibleResourcesCount", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_LastVisibleResources {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_LastVisibleResources", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_MappingsValidation {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_MappingsValidation", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_MappingsWizard {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_MappingsWizard", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_MemoPrintStyle {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_MemoPrintStyle", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ModifyAppointmentMappingsTransactionDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ModifyAppointmentMappingsTransactionDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ModifyAppointmentStorageTransactionDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ModifyAppointmentStorageTransactionDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ModifyResourceMappingsTransactionDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ModifyResourceMappingsTransactionDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ModifyResourceStorageTransactionDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ModifyResourceStorageTransactionDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_MonthlyPrintStyle {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_MonthlyPrintStyle", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_MonthViewDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_MonthViewDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_NAppointmentsAreSelected {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_NAppointmentsAreSelected", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_NextAppointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_NextAppointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_NextVisibleResources {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_NextVisibleResources", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_NextVisibleResourcesPage {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_NextVisibleResourcesPage", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_NoneRecurrence {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_NoneRecurrence", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_OnScreenResources {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_OnScreenResources", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_OutOfOffice {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_OutOfOffice", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_PleaseSeeAbove {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_PleaseSeeAbove", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_PrevAppointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_PrevAppointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_PrevVisibleResources {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_PrevVisibleResources", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_PrevVisibleResourcesPage {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_PrevVisibleResourcesPage", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ReadOnly {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ReadOnly", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_Recurrence {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_Recurrence", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_RecurrenceEndTime {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_RecurrenceEndTime", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_RecurrenceLocation {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_RecurrenceLocation", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_RecurrencePattern {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_RecurrencePattern", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_RecurrenceShowTimeAs {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_RecurrenceShowTimeAs", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_RecurrenceStartTime {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_RecurrenceStartTime", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_RecurrenceSubject {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_RecurrenceSubject", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_Reminder {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_Reminder", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_Reminders {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_Reminders", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ResourceAll {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ResourceAll", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ResourceNone {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ResourceNone", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_SetupAppointmentMappings {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_SetupAppointmentMappings", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_SetupAppointmentStorage {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_SetupAppointmentStorage", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_SetupResourceMappings {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_SetupResourceMappings", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_SetupResourceStorage {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_SetupResourceStorage", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ShadingApplyToAllDayArea {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ShadingApplyToAllDayArea", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ShadingApplyToAppointments {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ShadingApplyToAppointments", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ShadingApplyToAppointmentStatuses {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ShadingApplyToAppointmentStatuses", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ShadingApplyToCells {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ShadingApplyToCells", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ShadingApplyToHeaders {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ShadingApplyToHeaders", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_ShadingApplyToTimeRulers {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_ShadingApplyToTimeRulers", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_SplitAppointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_SplitAppointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_StartTime {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_StartTime", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_Tentative {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_Tentative", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_TimelineViewDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_TimelineViewDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_TrifoldPrintStyle {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_TrifoldPrintStyle", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_UntitledAppointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_UntitledAppointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_VisibleResources {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_VisibleResources", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_WeekDaysEveryDay {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_WeekDaysEveryDay", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_WeekDaysWeekendDays {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_WeekDaysWeekendDays", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_WeekDaysWorkDays {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_WeekDaysWorkDays", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_WeeklyPrintStyle {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_WeeklyPrintStyle", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_WeekOfMonthFirst {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_WeekOfMonthFirst", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_WeekOfMonthFourth {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_WeekOfMonthFourth", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_WeekOfMonthLast {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_WeekOfMonthLast", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_WeekOfMonthSecond {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_WeekOfMonthSecond", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_WeekOfMonthThird {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_WeekOfMonthThird", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_WeekViewDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_WeekViewDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Caption_WorkWeekViewDescription {
            get {
                return ResourceManager.GetString("SchedulerStringId.Caption_WorkWeekViewDescription", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_DefaultToolTipStringFormat_SplitAppointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.DefaultToolTipStringFormat_SplitAppointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_DescCmd_GotoToday {
            get {
                return ResourceManager.GetString("SchedulerStringId.DescCmd_GotoToday", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_DescCmd_NavigateBackward {
            get {
                return ResourceManager.GetString("SchedulerStringId.DescCmd_NavigateBackward", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_DescCmd_NavigateForward {
            get {
                return ResourceManager.GetString("SchedulerStringId.DescCmd_NavigateForward", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_DescCmd_SplitAppointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.DescCmd_SplitAppointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_DescCmd_ViewZoomIn {
            get {
                return ResourceManager.GetString("SchedulerStringId.DescCmd_ViewZoomIn", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_DescCmd_ViewZoomOut {
            get {
                return ResourceManager.GetString("SchedulerStringId.DescCmd_ViewZoomOut", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_FormatViewInterval_DayView {
            get {
                return ResourceManager.GetString("SchedulerStringId.FormatViewInterval_DayView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_FormatViewInterval_DayView_SingleDay {
            get {
                return ResourceManager.GetString("SchedulerStringId.FormatViewInterval_DayView_SingleDay", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_FormatViewInterval_MonthView {
            get {
                return ResourceManager.GetString("SchedulerStringId.FormatViewInterval_MonthView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_FormatViewInterval_MonthView_EntireMonth {
            get {
                return ResourceManager.GetString("SchedulerStringId.FormatViewInterval_MonthView_EntireMonth", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_FormatViewInterval_TimelineView {
            get {
                return ResourceManager.GetString("SchedulerStringId.FormatViewInterval_TimelineView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_FormatViewInterval_WeekView {
            get {
                return ResourceManager.GetString("SchedulerStringId.FormatViewInterval_WeekView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_FormatViewInterval_WorkWeekView {
            get {
                return ResourceManager.GetString("SchedulerStringId.FormatViewInterval_WorkWeekView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Format_CopyNOf {
            get {
                return ResourceManager.GetString("SchedulerStringId.Format_CopyNOf", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Format_CopyOf {
            get {
                return ResourceManager.GetString("SchedulerStringId.Format_CopyOf", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Format_TimeBeforeStart {
            get {
                return ResourceManager.GetString("SchedulerStringId.Format_TimeBeforeStart", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MemoPrintDateFormat {
            get {
                return ResourceManager.GetString("SchedulerStringId.MemoPrintDateFormat", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_10Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_10Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_15Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_15Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_20Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_20Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_30Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_30Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_5Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_5Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_60Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_60Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_6Minutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_6Minutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentCancel {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentCancel", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentCopy {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentCopy", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentLabelAnniversary {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentLabelAnniversary", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentLabelBirthday {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentLabelBirthday", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentLabelBusiness {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentLabelBusiness", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentLabelImportant {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentLabelImportant", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentLabelMustAttend {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentLabelMustAttend", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentLabelNeedsPreparation {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentLabelNeedsPreparation", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentLabelNone {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentLabelNone", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentLabelPersonal {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentLabelPersonal", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentLabelPhoneCall {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentLabelPhoneCall", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentLabelTravelRequired {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentLabelTravelRequired", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentLabelVacation {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentLabelVacation", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_AppointmentMove {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_AppointmentMove", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_Busy {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_Busy", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_CustomizeCurrentView {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_CustomizeCurrentView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_CustomizeTimeRuler {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_CustomizeTimeRuler", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_DeleteAppointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_DeleteAppointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_EditSeries {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_EditSeries", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_Free {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_Free", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_GotoDate {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_GotoDate", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_GotoThisDay {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_GotoThisDay", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_GotoToday {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_GotoToday", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_LabelAs {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_LabelAs", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_NavigateBackward {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_NavigateBackward", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_NavigateForward {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_NavigateForward", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_NewAllDayEvent {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_NewAllDayEvent", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_NewAppointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_NewAppointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_NewRecurringAppointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_NewRecurringAppointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_NewRecurringEvent {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_NewRecurringEvent", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_OpenAppointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_OpenAppointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_OtherSettings {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_OtherSettings", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_OutOfOffice {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_OutOfOffice", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_PrintAppointment {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_PrintAppointment", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_RestoreOccurrence {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_RestoreOccurrence", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_ShowTimeAs {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_ShowTimeAs", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_SwitchToDayView {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToDayView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_SwitchToGanttView {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToGanttView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_SwitchToGroupByDate {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToGroupByDate", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_SwitchToGroupByNone {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToGroupByNone", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_SwitchToGroupByResource {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToGroupByResource", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_SwitchToMonthView {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToMonthView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_SwitchToTimelineView {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToTimelineView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_SwitchToWeekView {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToWeekView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_SwitchToWorkWeekView {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchToWorkWeekView", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_SwitchViewMenu {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_SwitchViewMenu", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_Tentative {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_Tentative", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_TimeScaleCaptionsMenu {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_TimeScaleCaptionsMenu", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_TimeScaleDay {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_TimeScaleDay", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_TimeScaleHour {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_TimeScaleHour", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_TimeScaleMonth {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_TimeScaleMonth", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_TimeScaleQuarter {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_TimeScaleQuarter", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_TimeScalesMenu {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_TimeScalesMenu", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_TimeScaleWeek {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_TimeScaleWeek", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_TimeScaleYear {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_TimeScaleYear", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_ViewZoomIn {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_ViewZoomIn", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_MenuCmd_ViewZoomOut {
            get {
                return ResourceManager.GetString("SchedulerStringId.MenuCmd_ViewZoomOut", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_ApplyToAllStyles {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_ApplyToAllStyles", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_CantFitIntoPage {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_CantFitIntoPage", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_Conflict {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_Conflict", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_DuplicateCustomFieldMappings {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_DuplicateCustomFieldMappings", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_DuplicateMappingMember {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_DuplicateMappingMember", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_iCalendar_AppointmentsImportWarning {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_iCalendar_AppointmentsImportWarning", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_iCalendar_NotValidFile {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_iCalendar_NotValidFile", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InconsistentRecurrenceInfoMapping {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InconsistentRecurrenceInfoMapping", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_IncorrectMappingsQuestion {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_IncorrectMappingsQuestion", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InternalError {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InternalError", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidAppointmentDuration {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidAppointmentDuration", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidDayCount {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidDayCount", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidDayCountValue {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidDayCountValue", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidDayNumber {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidDayNumber", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidDayNumberValue {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidDayNumberValue", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidDayOfWeek {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidDayOfWeek", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidDayOfWeekForDailyRecurrence {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidDayOfWeekForDailyRecurrence", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidEndDate {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidEndDate", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidInputFile {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidInputFile", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidMonthCount {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidMonthCount", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidMonthCountValue {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidMonthCountValue", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidOccurrencesCount {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidOccurrencesCount", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidOccurrencesCountValue {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidOccurrencesCountValue", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidReminderTimeBeforeStart {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidReminderTimeBeforeStart", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidSize {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidSize", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidTimeOfDayInterval {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidTimeOfDayInterval", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidWeekCount {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidWeekCount", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidWeekCountValue {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidWeekCountValue", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidYearCount {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidYearCount", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_InvalidYearCountValue {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_InvalidYearCountValue", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_IsNotValid {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_IsNotValid", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_LoadCollectionFromXml {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_LoadCollectionFromXml", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_MappingsCheckPassedOk {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_MappingsCheckPassedOk", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_MemoPrintNoSelectedItems {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_MemoPrintNoSelectedItems", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_MissingMappingMember {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_MissingMappingMember", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_MissingRequiredMapping {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_MissingRequiredMapping", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_NoMappingForObject {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_NoMappingForObject", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_OutlookCalendarNotFound {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_OutlookCalendarNotFound", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_OverflowTimeOfDayInterval {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_OverflowTimeOfDayInterval", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_PrintStyleNameExists {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_PrintStyleNameExists", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_RecurrenceExceptionsWillBeLost {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_RecurrenceExceptionsWillBeLost", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_Warning {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_Warning", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_WarningAppointmentDeleted {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_WarningAppointmentDeleted", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_WarningDayNumber {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_WarningDayNumber", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Msg_XtraSchedulerNotAssigned {
            get {
                return ResourceManager.GetString("SchedulerStringId.Msg_XtraSchedulerNotAssigned", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintCalendarDetailsControlDayPeriod {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintCalendarDetailsControlDayPeriod", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintCalendarDetailsControlMonthPeriod {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintCalendarDetailsControlMonthPeriod", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintCalendarDetailsControlWeekPeriod {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintCalendarDetailsControlWeekPeriod", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintMonthlyOptControlOnePagePerMonth {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintMonthlyOptControlOnePagePerMonth", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintMonthlyOptControlTwoPagesPerMonth {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintMonthlyOptControlTwoPagesPerMonth", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintMoreItemsMsg {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintMoreItemsMsg", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintNoPrintersInstalled {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintNoPrintersInstalled", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintPageSetupFormatTabControlCustomizeShading {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintPageSetupFormatTabControlCustomizeShading", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintPageSetupFormatTabControlSizeAndFontName {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintPageSetupFormatTabControlSizeAndFontName", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintPageSetupFormCaption {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintPageSetupFormCaption", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintRangeControlInvalidDate {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintRangeControlInvalidDate", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintTimeIntervalControlInvalidDuration {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintTimeIntervalControlInvalidDuration", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintTimeIntervalControlInvalidStartEndTime {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintTimeIntervalControlInvalidStartEndTime", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintTriFoldOptControlDailyCalendar {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintTriFoldOptControlDailyCalendar", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintTriFoldOptControlMonthlyCalendar {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintTriFoldOptControlMonthlyCalendar", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintTriFoldOptControlWeeklyCalendar {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintTriFoldOptControlWeeklyCalendar", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintWeeklyOptControlOneWeekPerPage {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintWeeklyOptControlOneWeekPerPage", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_PrintWeeklyOptControlTwoWeekPerPage {
            get {
                return ResourceManager.GetString("SchedulerStringId.PrintWeeklyOptControlTwoWeekPerPage", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Reporting_NotAssigned_TimeCells {
            get {
                return ResourceManager.GetString("SchedulerStringId.Reporting_NotAssigned_TimeCells", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_Reporting_NotAssigned_View {
            get {
                return ResourceManager.GetString("SchedulerStringId.Reporting_NotAssigned_View", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextDailyPatternString_EveryDay {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextDailyPatternString_EveryDay", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextDailyPatternString_EveryDays {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextDailyPatternString_EveryDays", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextDailyPatternString_EveryWeekDay {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextDailyPatternString_EveryWeekDay", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextDailyPatternString_EveryWeekend {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextDailyPatternString_EveryWeekend", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextDuration_ForPattern {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextDuration_ForPattern", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextDuration_FromForDays {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextDuration_FromForDays", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextDuration_FromForDaysHours {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextDuration_FromForDaysHours", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextDuration_FromForDaysHoursMinutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextDuration_FromForDaysHoursMinutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextDuration_FromForDaysMinutes {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextDuration_FromForDaysMinutes", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextDuration_FromTo {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextDuration_FromTo", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextMonthlyPatternString1 {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextMonthlyPatternString1", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextMonthlyPatternString2 {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextMonthlyPatternString2", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextMonthlyPatternString_SubPattern {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextMonthlyPatternString_SubPattern", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextRecurrenceTypeDaily {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeDaily", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextRecurrenceTypeHourly {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeHourly", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextRecurrenceTypeMinutely {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeMinutely", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextRecurrenceTypeMonthly {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeMonthly", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextRecurrenceTypeWeekly {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeWeekly", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextRecurrenceTypeYearly {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextRecurrenceTypeYearly", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextWeeklyPatternString_EveryWeek {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextWeeklyPatternString_EveryWeek", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextWeeklyPatternString_EveryWeeks {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextWeeklyPatternString_EveryWeeks", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextWeekly_0Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextWeekly_0Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextWeekly_1Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextWeekly_1Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextWeekly_2Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextWeekly_2Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextWeekly_3Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextWeekly_3Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextWeekly_4Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextWeekly_4Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextWeekly_5Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextWeekly_5Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextWeekly_6Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextWeekly_6Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextWeekly_7Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextWeekly_7Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextYearlyPattern_YearsString1 {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextYearlyPattern_YearsString1", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextYearlyPattern_YearsString2 {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextYearlyPattern_YearsString2", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextYearlyPattern_YearString1 {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextYearlyPattern_YearString1", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TextYearlyPattern_YearString2 {
            get {
                return ResourceManager.GetString("SchedulerStringId.TextYearlyPattern_YearString2", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TimeScaleDisplayName_Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.TimeScaleDisplayName_Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TimeScaleDisplayName_Hour {
            get {
                return ResourceManager.GetString("SchedulerStringId.TimeScaleDisplayName_Hour", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TimeScaleDisplayName_Month {
            get {
                return ResourceManager.GetString("SchedulerStringId.TimeScaleDisplayName_Month", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TimeScaleDisplayName_Quarter {
            get {
                return ResourceManager.GetString("SchedulerStringId.TimeScaleDisplayName_Quarter", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TimeScaleDisplayName_Week {
            get {
                return ResourceManager.GetString("SchedulerStringId.TimeScaleDisplayName_Week", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_TimeScaleDisplayName_Year {
            get {
                return ResourceManager.GetString("SchedulerStringId.TimeScaleDisplayName_Year", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_UD_SchedulerReportsToolboxCategoryName {
            get {
                return ResourceManager.GetString("SchedulerStringId.UD_SchedulerReportsToolboxCategoryName", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewDisplayName_Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewDisplayName_Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewDisplayName_Gantt {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewDisplayName_Gantt", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewDisplayName_Month {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewDisplayName_Month", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewDisplayName_Timeline {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewDisplayName_Timeline", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewDisplayName_Week {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewDisplayName_Week", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewDisplayName_WorkDays {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewDisplayName_WorkDays", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewShortDisplayName_Day {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewShortDisplayName_Day", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewShortDisplayName_Gantt {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewShortDisplayName_Gantt", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewShortDisplayName_Month {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewShortDisplayName_Month", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewShortDisplayName_Timeline {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewShortDisplayName_Timeline", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewShortDisplayName_Week {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewShortDisplayName_Week", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_ViewShortDisplayName_WorkDays {
            get {
                return ResourceManager.GetString("SchedulerStringId.ViewShortDisplayName_WorkDays", resourceCulture);
            }
        }
        
        internal static string SchedulerStringId_VS_SchedulerReportsToolboxCategoryName {
            get {
                return ResourceManager.GetString("SchedulerStringId.VS_SchedulerReportsToolboxCategoryName", resourceCulture);
            }
        }
    }
}
