namespace VALVOBEX.NorbeRix.Monitor.Languages {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class MonitorResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MonitorResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources", typeof(MonitorResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ABOUT_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("ABOUT_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string ADDCAMERA_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("ADDCAMERA_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string ALARM_BEEP {
            get {
                return ResourceManager.GetString("ALARM_BEEP", resourceCulture);
            }
        }
        
        internal static string ALARM_DIFF {
            get {
                return ResourceManager.GetString("ALARM_DIFF", resourceCulture);
            }
        }
        
        internal static string ALARM_SETUP {
            get {
                return ResourceManager.GetString("ALARM_SETUP", resourceCulture);
            }
        }
        
        internal static string ALARM_TYPE_ABOVE {
            get {
                return ResourceManager.GetString("ALARM_TYPE_ABOVE", resourceCulture);
            }
        }
        
        internal static string ALARM_TYPE_BELOW {
            get {
                return ResourceManager.GetString("ALARM_TYPE_BELOW", resourceCulture);
            }
        }
        
        internal static string ALARM_TYPE_MATCH {
            get {
                return ResourceManager.GetString("ALARM_TYPE_MATCH", resourceCulture);
            }
        }
        
        internal static string ALARM_TYPE_NONE {
            get {
                return ResourceManager.GetString("ALARM_TYPE_NONE", resourceCulture);
            }
        }
        
        internal static string ALARMSETUP_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("ALARMSETUP_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string AMBTEMP_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("AMBTEMP_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string APPLICATION_LOCKED {
            get {
                return ResourceManager.GetString("APPLICATION_LOCKED", resourceCulture);
            }
        }
        
        internal static string APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APPLICATION_NAME", resourceCulture);
            }
        }
        
        internal static string ATMOSPHERIC_TEMPERATURE_UPDATED {
            get {
                return ResourceManager.GetString("ATMOSPHERIC_TEMPERATURE_UPDATED", resourceCulture);
            }
        }
        
        internal static string ATMTEMP_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("ATMTEMP_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string BUTTON_ADD_CAMERA_TO_LIST {
            get {
                return ResourceManager.GetString("BUTTON_ADD_CAMERA_TO_LIST", resourceCulture);
            }
        }
        
        internal static string BUTTON_ADJUST {
            get {
                return ResourceManager.GetString("BUTTON_ADJUST", resourceCulture);
            }
        }
        
        internal static string BUTTON_ALARM_MAIL_FTP_SETTINGS {
            get {
                return ResourceManager.GetString("BUTTON_ALARM_MAIL_FTP_SETTINGS", resourceCulture);
            }
        }
        
        internal static string BUTTON_APPLY {
            get {
                return ResourceManager.GetString("BUTTON_APPLY", resourceCulture);
            }
        }
        
        internal static string BUTTON_AUTO {
            get {
                return ResourceManager.GetString("BUTTON_AUTO", resourceCulture);
            }
        }
        
        internal static string BUTTON_CAMERA_SETTINGS {
            get {
                return ResourceManager.GetString("BUTTON_CAMERA_SETTINGS", resourceCulture);
            }
        }
        
        internal static string BUTTON_CANCEL {
            get {
                return ResourceManager.GetString("BUTTON_CANCEL", resourceCulture);
            }
        }
        
        internal static string BUTTON_CHECK_CONNECTION {
            get {
                return ResourceManager.GetString("BUTTON_CHECK_CONNECTION", resourceCulture);
            }
        }
        
        internal static string BUTTON_CLEAR {
            get {
                return ResourceManager.GetString("BUTTON_CLEAR", resourceCulture);
            }
        }
        
        internal static string BUTTON_CLOSE {
            get {
                return ResourceManager.GetString("BUTTON_CLOSE", resourceCulture);
            }
        }
        
        internal static string BUTTON_COPY_TO {
            get {
                return ResourceManager.GetString("BUTTON_COPY_TO", resourceCulture);
            }
        }
        
        internal static string BUTTON_FAR {
            get {
                return ResourceManager.GetString("BUTTON_FAR", resourceCulture);
            }
        }
        
        internal static string BUTTON_GET_PC_TIME {
            get {
                return ResourceManager.GetString("BUTTON_GET_PC_TIME", resourceCulture);
            }
        }
        
        internal static string BUTTON_LOOK_UP_IP {
            get {
                return ResourceManager.GetString("BUTTON_LOOK_UP_IP", resourceCulture);
            }
        }
        
        internal static string BUTTON_MEASUREMENT_MASK {
            get {
                return ResourceManager.GetString("BUTTON_MEASUREMENT_MASK", resourceCulture);
            }
        }
        
        internal static string BUTTON_NEAR {
            get {
                return ResourceManager.GetString("BUTTON_NEAR", resourceCulture);
            }
        }
        
        internal static string BUTTON_NO {
            get {
                return ResourceManager.GetString("BUTTON_NO", resourceCulture);
            }
        }
        
        internal static string BUTTON_NUC {
            get {
                return ResourceManager.GetString("BUTTON_NUC", resourceCulture);
            }
        }
        
        internal static string BUTTON_OK {
            get {
                return ResourceManager.GetString("BUTTON_OK", resourceCulture);
            }
        }
        
        internal static string BUTTON_OVERLAY_GRAPHICS {
            get {
                return ResourceManager.GetString("BUTTON_OVERLAY_GRAPHICS", resourceCulture);
            }
        }
        
        internal static string BUTTON_REFRESH_CAMERA_LIST {
            get {
                return ResourceManager.GetString("BUTTON_REFRESH_CAMERA_LIST", resourceCulture);
            }
        }
        
        internal static string BUTTON_RESET_OBJECT_PARAMETERS {
            get {
                return ResourceManager.GetString("BUTTON_RESET_OBJECT_PARAMETERS", resourceCulture);
            }
        }
        
        internal static string BUTTON_SAVE {
            get {
                return ResourceManager.GetString("BUTTON_SAVE", resourceCulture);
            }
        }
        
        internal static string BUTTON_SCHEDULE {
            get {
                return ResourceManager.GetString("BUTTON_SCHEDULE", resourceCulture);
            }
        }
        
        internal static string BUTTON_VIEW_CAMERAS_IN_GRID {
            get {
                return ResourceManager.GetString("BUTTON_VIEW_CAMERAS_IN_GRID", resourceCulture);
            }
        }
        
        internal static string BUTTON_YES {
            get {
                return ResourceManager.GetString("BUTTON_YES", resourceCulture);
            }
        }
        
        internal static string CAMERA_DOES_NOT_SUPPORT_SETTINGS {
            get {
                return ResourceManager.GetString("CAMERA_DOES_NOT_SUPPORT_SETTINGS", resourceCulture);
            }
        }
        
        internal static string CAMERA_SETTINGS_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("CAMERA_SETTINGS_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string CHECKBOX_AUTO_RECONNECT {
            get {
                return ResourceManager.GetString("CHECKBOX_AUTO_RECONNECT", resourceCulture);
            }
        }
        
        internal static string CHECKBOX_MOVE_ANALYSIS {
            get {
                return ResourceManager.GetString("CHECKBOX_MOVE_ANALYSIS", resourceCulture);
            }
        }
        
        internal static string CHKBOX_ACTIVE_ALARM {
            get {
                return ResourceManager.GetString("CHKBOX_ACTIVE_ALARM", resourceCulture);
            }
        }
        
        internal static string CHKBOX_ALARM_EMAIL_IMAGE {
            get {
                return ResourceManager.GetString("CHKBOX_ALARM_EMAIL_IMAGE", resourceCulture);
            }
        }
        
        internal static string CHKBOX_AUTO_ADJUST {
            get {
                return ResourceManager.GetString("CHKBOX_AUTO_ADJUST", resourceCulture);
            }
        }
        
        internal static string CHKBOX_AUTO_CONNECT {
            get {
                return ResourceManager.GetString("CHKBOX_AUTO_CONNECT", resourceCulture);
            }
        }
        
        internal static string CHKBOX_BEEP {
            get {
                return ResourceManager.GetString("CHKBOX_BEEP", resourceCulture);
            }
        }
        
        internal static string CHKBOX_CONDITION_ABOVE {
            get {
                return ResourceManager.GetString("CHKBOX_CONDITION_ABOVE", resourceCulture);
            }
        }
        
        internal static string CHKBOX_DISABLE_NUC {
            get {
                return ResourceManager.GetString("CHKBOX_DISABLE_NUC", resourceCulture);
            }
        }
        
        internal static string CHKBOX_EMAIL_IMAGE {
            get {
                return ResourceManager.GetString("CHKBOX_EMAIL_IMAGE", resourceCulture);
            }
        }
        
        internal static string CHKBOX_EMAIL_RESULT {
            get {
                return ResourceManager.GetString("CHKBOX_EMAIL_RESULT", resourceCulture);
            }
        }
        
        internal static string CHKBOX_FLASH {
            get {
                return ResourceManager.GetString("CHKBOX_FLASH", resourceCulture);
            }
        }
        
        internal static string CHKBOX_FTP_IMAGE {
            get {
                return ResourceManager.GetString("CHKBOX_FTP_IMAGE", resourceCulture);
            }
        }
        
        internal static string CHKBOX_HIGH_VOLTAGE_TRIGGER {
            get {
                return ResourceManager.GetString("CHKBOX_HIGH_VOLTAGE_TRIGGER", resourceCulture);
            }
        }
        
        internal static string CHKBOX_INVERTED_PALETTE {
            get {
                return ResourceManager.GetString("CHKBOX_INVERTED_PALETTE", resourceCulture);
            }
        }
        
        internal static string CHKBOX_KEEP_SETTINGS {
            get {
                return ResourceManager.GetString("CHKBOX_KEEP_SETTINGS", resourceCulture);
            }
        }
        
        internal static string CHKBOX_OVERLAY {
            get {
                return ResourceManager.GetString("CHKBOX_OVERLAY", resourceCulture);
            }
        }
        
        internal static string CHKBOX_PASSIVE_MODE {
            get {
                return ResourceManager.GetString("CHKBOX_PASSIVE_MODE", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_AREA {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_AREA", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_CAMERA_LABEL {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_CAMERA_LABEL", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_DATETIME {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_DATETIME", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_DIFF {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_DIFF", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_DISTANCE {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_DISTANCE", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_EMISSIVITY {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_EMISSIVITY", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_GRAPHICS {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_GRAPHICS", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_GRID {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_GRID", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_ISOTHERM {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_ISOTHERM", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_LENS {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_LENS", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_OVERLAY {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_OVERLAY", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_RELHUM {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_RELHUM", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_RESULT_TABLE {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_RESULT_TABLE", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_SCALE {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_SCALE", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_SPOT {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_SPOT", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_TATM {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_TATM", resourceCulture);
            }
        }
        
        internal static string CHKBOX_SHOW_TREFL {
            get {
                return ResourceManager.GetString("CHKBOX_SHOW_TREFL", resourceCulture);
            }
        }
        
        internal static string CHKBOX_START_AT_WINDOWS_START {
            get {
                return ResourceManager.GetString("CHKBOX_START_AT_WINDOWS_START", resourceCulture);
            }
        }
        
        internal static string CHKBOX_STORE_IMAGE {
            get {
                return ResourceManager.GetString("CHKBOX_STORE_IMAGE", resourceCulture);
            }
        }
        
        internal static string CHKBOX_USE_LOCAL_PARAMETERS {
            get {
                return ResourceManager.GetString("CHKBOX_USE_LOCAL_PARAMETERS", resourceCulture);
            }
        }
        
        internal static string CHKBOX_USE_MEASUREMENT_MASK {
            get {
                return ResourceManager.GetString("CHKBOX_USE_MEASUREMENT_MASK", resourceCulture);
            }
        }
        
        internal static string CHOOSE_CAMERA_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("CHOOSE_CAMERA_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string COLOR_DIST_MODE_HISTOGRAM {
            get {
                return ResourceManager.GetString("COLOR_DIST_MODE_HISTOGRAM", resourceCulture);
            }
        }
        
        internal static string COLOR_DIST_MODE_LINEAR {
            get {
                return ResourceManager.GetString("COLOR_DIST_MODE_LINEAR", resourceCulture);
            }
        }
        
        internal static string COMP_RATIO_HIGH {
            get {
                return ResourceManager.GetString("COMP_RATIO_HIGH", resourceCulture);
            }
        }
        
        internal static string COMP_RATIO_LOW {
            get {
                return ResourceManager.GetString("COMP_RATIO_LOW", resourceCulture);
            }
        }
        
        internal static string COMP_RATIO_NORMAL {
            get {
                return ResourceManager.GetString("COMP_RATIO_NORMAL", resourceCulture);
            }
        }
        
        internal static string COPYRIGHT {
            get {
                return ResourceManager.GetString("COPYRIGHT", resourceCulture);
            }
        }
        
        internal static string COULD_NOT_RESOLVE_CAMERA_X {
            get {
                return ResourceManager.GetString("COULD_NOT_RESOLVE_CAMERA_X", resourceCulture);
            }
        }
        
        internal static string DIALOG_LOCK_APPLICATION {
            get {
                return ResourceManager.GetString("DIALOG_LOCK_APPLICATION", resourceCulture);
            }
        }
        
        internal static string DIALOG_UNLOCK_APPLICATION {
            get {
                return ResourceManager.GetString("DIALOG_UNLOCK_APPLICATION", resourceCulture);
            }
        }
        
        internal static string DIST_UNIT_FEET {
            get {
                return ResourceManager.GetString("DIST_UNIT_FEET", resourceCulture);
            }
        }
        
        internal static string DIST_UNIT_METER {
            get {
                return ResourceManager.GetString("DIST_UNIT_METER", resourceCulture);
            }
        }
        
        internal static string DISTANCE_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("DISTANCE_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string EMAIL_SERVER_SENDER_RECEIVER_REQUIRED {
            get {
                return ResourceManager.GetString("EMAIL_SERVER_SENDER_RECEIVER_REQUIRED", resourceCulture);
            }
        }
        
        internal static string EMISSIVITY_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("EMISSIVITY_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string EMISSIVITY_UPDATED {
            get {
                return ResourceManager.GetString("EMISSIVITY_UPDATED", resourceCulture);
            }
        }
        
        internal static string ENABLE_SCREENING {
            get {
                return ResourceManager.GetString("ENABLE_SCREENING", resourceCulture);
            }
        }
        
        internal static string ENTER_PASSWORD {
            get {
                return ResourceManager.GetString("ENTER_PASSWORD", resourceCulture);
            }
        }
        
        internal static string ERROR_APPLYING_MASK {
            get {
                return ResourceManager.GetString("ERROR_APPLYING_MASK", resourceCulture);
            }
        }
        
        internal static string ERROR_AREA_HEIGHT_TO_GREAT {
            get {
                return ResourceManager.GetString("ERROR_AREA_HEIGHT_TO_GREAT", resourceCulture);
            }
        }
        
        internal static string ERROR_AREA_WIDTH_TO_GREAT {
            get {
                return ResourceManager.GetString("ERROR_AREA_WIDTH_TO_GREAT", resourceCulture);
            }
        }
        
        internal static string ERROR_AREA_X_OUT_OF_BOUNDS {
            get {
                return ResourceManager.GetString("ERROR_AREA_X_OUT_OF_BOUNDS", resourceCulture);
            }
        }
        
        internal static string ERROR_AREA_Y_OUT_OF_BOUNDS {
            get {
                return ResourceManager.GetString("ERROR_AREA_Y_OUT_OF_BOUNDS", resourceCulture);
            }
        }
        
        internal static string ERROR_CANNOT_LOAD_ALARM_SETTINGS {
            get {
                return ResourceManager.GetString("ERROR_CANNOT_LOAD_ALARM_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ERROR_CANNOT_SAVE_ALARM_SETTINGS {
            get {
                return ResourceManager.GetString("ERROR_CANNOT_SAVE_ALARM_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ERROR_CANNOT_SAVE_SETTINGS {
            get {
                return ResourceManager.GetString("ERROR_CANNOT_SAVE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ERROR_CANNOT_SHOW_SCHEDULE {
            get {
                return ResourceManager.GetString("ERROR_CANNOT_SHOW_SCHEDULE", resourceCulture);
            }
        }
        
        internal static string ERROR_CANNOT_SHOW_SETTINGS {
            get {
                return ResourceManager.GetString("ERROR_CANNOT_SHOW_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ERROR_CANT_SET_AREA_VALUES {
            get {
                return ResourceManager.GetString("ERROR_CANT_SET_AREA_VALUES", resourceCulture);
            }
        }
        
        internal static string ERROR_CANT_SET_DIFF_VALUES {
            get {
                return ResourceManager.GetString("ERROR_CANT_SET_DIFF_VALUES", resourceCulture);
            }
        }
        
        internal static string ERROR_CANT_SET_ISOTHERM_VALUES {
            get {
                return ResourceManager.GetString("ERROR_CANT_SET_ISOTHERM_VALUES", resourceCulture);
            }
        }
        
        internal static string ERROR_CANT_SET_REFTEMP {
            get {
                return ResourceManager.GetString("ERROR_CANT_SET_REFTEMP", resourceCulture);
            }
        }
        
        internal static string ERROR_CANT_SET_SPOT_VALUES {
            get {
                return ResourceManager.GetString("ERROR_CANT_SET_SPOT_VALUES", resourceCulture);
            }
        }
        
        internal static string ERROR_FAILED_TO_GET_SETTINGS {
            get {
                return ResourceManager.GetString("ERROR_FAILED_TO_GET_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ERROR_FAILED_TO_SAVE_SETTINGS {
            get {
                return ResourceManager.GetString("ERROR_FAILED_TO_SAVE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ERROR_FAILED_TO_SET_ALARM {
            get {
                return ResourceManager.GetString("ERROR_FAILED_TO_SET_ALARM", resourceCulture);
            }
        }
        
        internal static string ERROR_FAILED_TO_SET_MEASUREMENT {
            get {
                return ResourceManager.GetString("ERROR_FAILED_TO_SET_MEASUREMENT", resourceCulture);
            }
        }
        
        internal static string ERROR_HYSTERESIS_OUT_OF_BOUNDS {
            get {
                return ResourceManager.GetString("ERROR_HYSTERESIS_OUT_OF_BOUNDS", resourceCulture);
            }
        }
        
        internal static string ERROR_ILLEGAL_CHARACTERS {
            get {
                return ResourceManager.GetString("ERROR_ILLEGAL_CHARACTERS", resourceCulture);
            }
        }
        
        internal static string ERROR_INCORRECT_FTP_SETTINGS {
            get {
                return ResourceManager.GetString("ERROR_INCORRECT_FTP_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ERROR_INCORRECT_MAIL_SETTINGS {
            get {
                return ResourceManager.GetString("ERROR_INCORRECT_MAIL_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ERROR_INCORRECT_PEN_WIDTH {
            get {
                return ResourceManager.GetString("ERROR_INCORRECT_PEN_WIDTH", resourceCulture);
            }
        }
        
        internal static string ERROR_LOW_GREATER_THAN_HIGH {
            get {
                return ResourceManager.GetString("ERROR_LOW_GREATER_THAN_HIGH", resourceCulture);
            }
        }
        
        internal static string ERROR_MASK_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("ERROR_MASK_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string ERROR_NO_IP_ADDRESS_FOUND {
            get {
                return ResourceManager.GetString("ERROR_NO_IP_ADDRESS_FOUND", resourceCulture);
            }
        }
        
        internal static string ERROR_ONLY_INTEGERS_ALLOWED {
            get {
                return ResourceManager.GetString("ERROR_ONLY_INTEGERS_ALLOWED", resourceCulture);
            }
        }
        
        internal static string ERROR_PULSE_TIME_LESS_THAN_ZERO {
            get {
                return ResourceManager.GetString("ERROR_PULSE_TIME_LESS_THAN_ZERO", resourceCulture);
            }
        }
        
        internal static string ERROR_PULSE_TIME_TO_HIGH {
            get {
                return ResourceManager.GetString("ERROR_PULSE_TIME_TO_HIGH", resourceCulture);
            }
        }
        
        internal static string ERROR_RETRIEVING_MASK {
            get {
                return ResourceManager.GetString("ERROR_RETRIEVING_MASK", resourceCulture);
            }
        }
        
        internal static string ERROR_SPOT_X_OUT_OF_BOUNDS {
            get {
                return ResourceManager.GetString("ERROR_SPOT_X_OUT_OF_BOUNDS", resourceCulture);
            }
        }
        
        internal static string ERROR_SPOT_Y_OUT_OF_BOUNDS {
            get {
                return ResourceManager.GetString("ERROR_SPOT_Y_OUT_OF_BOUNDS", resourceCulture);
            }
        }
        
        internal static string ERROR_THRESHOLD_TIME_OUTOFRANGE {
            get {
                return ResourceManager.GetString("ERROR_THRESHOLD_TIME_OUTOFRANGE", resourceCulture);
            }
        }
        
        internal static string ERROR_THRESHOLD_TIME_TO_HIGH {
            get {
                return ResourceManager.GetString("ERROR_THRESHOLD_TIME_TO_HIGH", resourceCulture);
            }
        }
        
        internal static string ESTIMATED_ATM_TRANSMISSION_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("ESTIMATED_ATM_TRANSMISSION_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string ESTIMATED_ATMOSPHERIC_TRANSMISSION_UPDATED {
            get {
                return ResourceManager.GetString("ESTIMATED_ATMOSPHERIC_TRANSMISSION_UPDATED", resourceCulture);
            }
        }
        
        internal static string EVENTLOG_HEADER_CAMERA {
            get {
                return ResourceManager.GetString("EVENTLOG_HEADER_CAMERA", resourceCulture);
            }
        }
        
        internal static string EVENTLOG_HEADER_DATE {
            get {
                return ResourceManager.GetString("EVENTLOG_HEADER_DATE", resourceCulture);
            }
        }
        
        internal static string EVENTLOG_HEADER_EVENT {
            get {
                return ResourceManager.GetString("EVENTLOG_HEADER_EVENT", resourceCulture);
            }
        }
        
        internal static string EVENTLOG_HEADER_TYPE {
            get {
                return ResourceManager.GetString("EVENTLOG_HEADER_TYPE", resourceCulture);
            }
        }
        
        internal static string EVENTLOG_TYPE_ALARM_OFF {
            get {
                return ResourceManager.GetString("EVENTLOG_TYPE_ALARM_OFF", resourceCulture);
            }
        }
        
        internal static string EVENTLOG_TYPE_ALARM_ON {
            get {
                return ResourceManager.GetString("EVENTLOG_TYPE_ALARM_ON", resourceCulture);
            }
        }
        
        internal static string EVENTLOG_TYPE_ERROR {
            get {
                return ResourceManager.GetString("EVENTLOG_TYPE_ERROR", resourceCulture);
            }
        }
        
        internal static string EVENTLOG_TYPE_INFORMATION {
            get {
                return ResourceManager.GetString("EVENTLOG_TYPE_INFORMATION", resourceCulture);
            }
        }
        
        internal static string EVENTLOG_TYPE_USER {
            get {
                return ResourceManager.GetString("EVENTLOG_TYPE_USER", resourceCulture);
            }
        }
        
        internal static string EVENTLOG_TYPE_WARNING {
            get {
                return ResourceManager.GetString("EVENTLOG_TYPE_WARNING", resourceCulture);
            }
        }
        
        internal static string EVERY_DAY {
            get {
                return ResourceManager.GetString("EVERY_DAY", resourceCulture);
            }
        }
        
        internal static string EXTERNAL_OPTIC_TEMP_UPDATED {
            get {
                return ResourceManager.GetString("EXTERNAL_OPTIC_TEMP_UPDATED", resourceCulture);
            }
        }
        
        internal static string EXTERNAL_OPTIC_TRANS_UPDATED {
            get {
                return ResourceManager.GetString("EXTERNAL_OPTIC_TRANS_UPDATED", resourceCulture);
            }
        }
        
        internal static string EXTERNAL_OPTICS_TRANSMISSION_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("EXTERNAL_OPTICS_TRANSMISSION_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string EXTOPTTEMP_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("EXTOPTTEMP_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string FAILED_CONNECT_CAMERA_X {
            get {
                return ResourceManager.GetString("FAILED_CONNECT_CAMERA_X", resourceCulture);
            }
        }
        
        internal static string FAILED_TO_SAVE_PASSWORD {
            get {
                return ResourceManager.GetString("FAILED_TO_SAVE_PASSWORD", resourceCulture);
            }
        }
        
        internal static string FILE_NOT_FOUND_X {
            get {
                return ResourceManager.GetString("FILE_NOT_FOUND_X", resourceCulture);
            }
        }
        
        internal static string FIND_IP_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("FIND_IP_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string FREEZE {
            get {
                return ResourceManager.GetString("FREEZE", resourceCulture);
            }
        }
        
        internal static string FRIDAY {
            get {
                return ResourceManager.GetString("FRIDAY", resourceCulture);
            }
        }
        
        internal static string FTP_INFO_REQUIRED {
            get {
                return ResourceManager.GetString("FTP_INFO_REQUIRED", resourceCulture);
            }
        }
        
        internal static string GROUP_ALARM_ACTION {
            get {
                return ResourceManager.GetString("GROUP_ALARM_ACTION", resourceCulture);
            }
        }
        
        internal static string GROUP_ALARM_CONDITION {
            get {
                return ResourceManager.GetString("GROUP_ALARM_CONDITION", resourceCulture);
            }
        }
        
        internal static string GROUP_AVAILABLE_CAMERAS {
            get {
                return ResourceManager.GetString("GROUP_AVAILABLE_CAMERAS", resourceCulture);
            }
        }
        
        internal static string GROUP_CAMERA_CONTROL {
            get {
                return ResourceManager.GetString("GROUP_CAMERA_CONTROL", resourceCulture);
            }
        }
        
        internal static string GROUP_CAMERA_GRID {
            get {
                return ResourceManager.GetString("GROUP_CAMERA_GRID", resourceCulture);
            }
        }
        
        internal static string GROUP_CAMERA_INFORMATION {
            get {
                return ResourceManager.GetString("GROUP_CAMERA_INFORMATION", resourceCulture);
            }
        }
        
        internal static string GROUP_CAMERA_SETTINGS {
            get {
                return ResourceManager.GetString("GROUP_CAMERA_SETTINGS", resourceCulture);
            }
        }
        
        internal static string GROUP_CONNECTION {
            get {
                return ResourceManager.GetString("GROUP_CONNECTION", resourceCulture);
            }
        }
        
        internal static string GROUP_DATE_TIME {
            get {
                return ResourceManager.GetString("GROUP_DATE_TIME", resourceCulture);
            }
        }
        
        internal static string GROUP_FTP_SETTINGS {
            get {
                return ResourceManager.GetString("GROUP_FTP_SETTINGS", resourceCulture);
            }
        }
        
        internal static string GROUP_IP {
            get {
                return ResourceManager.GetString("GROUP_IP", resourceCulture);
            }
        }
        
        internal static string GROUP_LOCAL_OBJECT_PARAMETERS {
            get {
                return ResourceManager.GetString("GROUP_LOCAL_OBJECT_PARAMETERS", resourceCulture);
            }
        }
        
        internal static string GROUP_MAIL_SETTINGS {
            get {
                return ResourceManager.GetString("GROUP_MAIL_SETTINGS", resourceCulture);
            }
        }
        
        internal static string GROUP_MASK {
            get {
                return ResourceManager.GetString("GROUP_MASK", resourceCulture);
            }
        }
        
        internal static string GROUP_MO {
            get {
                return ResourceManager.GetString("GROUP_MO", resourceCulture);
            }
        }
        
        internal static string GROUP_POSITION {
            get {
                return ResourceManager.GetString("GROUP_POSITION", resourceCulture);
            }
        }
        
        internal static string GROUP_SCHEDULE {
            get {
                return ResourceManager.GetString("GROUP_SCHEDULE", resourceCulture);
            }
        }
        
        internal static string GROUP_SERVER {
            get {
                return ResourceManager.GetString("GROUP_SERVER", resourceCulture);
            }
        }
        
        internal static string GROUP_SETTINGS {
            get {
                return ResourceManager.GetString("GROUP_SETTINGS", resourceCulture);
            }
        }
        
        internal static string GROUP_SIZE {
            get {
                return ResourceManager.GetString("GROUP_SIZE", resourceCulture);
            }
        }
        
        internal static string GROUP_SOUND {
            get {
                return ResourceManager.GetString("GROUP_SOUND", resourceCulture);
            }
        }
        
        internal static string GROUPBOX_ALARM_ACTIONS {
            get {
                return ResourceManager.GetString("GROUPBOX_ALARM_ACTIONS", resourceCulture);
            }
        }
        
        internal static string GROUPBOX_ANALYSIS_SETTINGS {
            get {
                return ResourceManager.GetString("GROUPBOX_ANALYSIS_SETTINGS", resourceCulture);
            }
        }
        
        internal static string GROUPBOX_IMAGE_ADJUSTMENT {
            get {
                return ResourceManager.GetString("GROUPBOX_IMAGE_ADJUSTMENT", resourceCulture);
            }
        }
        
        internal static string GROUPBOX_IMAGE_SETTINGS {
            get {
                return ResourceManager.GetString("GROUPBOX_IMAGE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string GROUPBOX_OBJECT_PARAMETERS {
            get {
                return ResourceManager.GetString("GROUPBOX_OBJECT_PARAMETERS", resourceCulture);
            }
        }
        
        internal static string HEADER_MAC_ADDRESS {
            get {
                return ResourceManager.GetString("HEADER_MAC_ADDRESS", resourceCulture);
            }
        }
        
        internal static string HEADER_NAME {
            get {
                return ResourceManager.GetString("HEADER_NAME", resourceCulture);
            }
        }
        
        internal static string INCORRECT_DURATION_SETTING {
            get {
                return ResourceManager.GetString("INCORRECT_DURATION_SETTING", resourceCulture);
            }
        }
        
        internal static string INCORRECT_HYSTERESIS_SETTING {
            get {
                return ResourceManager.GetString("INCORRECT_HYSTERESIS_SETTING", resourceCulture);
            }
        }
        
        internal static string INCORRECT_INTERVAL_HOUR {
            get {
                return ResourceManager.GetString("INCORRECT_INTERVAL_HOUR", resourceCulture);
            }
        }
        
        internal static string INCORRECT_INTERVAL_MINUTE {
            get {
                return ResourceManager.GetString("INCORRECT_INTERVAL_MINUTE", resourceCulture);
            }
        }
        
        internal static string INCORRECT_PASSWORD {
            get {
                return ResourceManager.GetString("INCORRECT_PASSWORD", resourceCulture);
            }
        }
        
        internal static string INCORRECT_PEN_WIDTH {
            get {
                return ResourceManager.GetString("INCORRECT_PEN_WIDTH", resourceCulture);
            }
        }
        
        internal static string INCORRECT_PULSE_TIME {
            get {
                return ResourceManager.GetString("INCORRECT_PULSE_TIME", resourceCulture);
            }
        }
        
        internal static string INCORRECT_VALUE_SETTING {
            get {
                return ResourceManager.GetString("INCORRECT_VALUE_SETTING", resourceCulture);
            }
        }
        
        internal static string INTERVAL_MUST_BE_SET {
            get {
                return ResourceManager.GetString("INTERVAL_MUST_BE_SET", resourceCulture);
            }
        }
        
        internal static string ISO_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("ISO_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string LABEL_ALARMS {
            get {
                return ResourceManager.GetString("LABEL_ALARMS", resourceCulture);
            }
        }
        
        internal static string LABEL_AMB_TEMP {
            get {
                return ResourceManager.GetString("LABEL_AMB_TEMP", resourceCulture);
            }
        }
        
        internal static string LABEL_ANALYSIS {
            get {
                return ResourceManager.GetString("LABEL_ANALYSIS", resourceCulture);
            }
        }
        
        internal static string LABEL_ATM_TEMP {
            get {
                return ResourceManager.GetString("LABEL_ATM_TEMP", resourceCulture);
            }
        }
        
        internal static string LABEL_CAMERA_LABEL {
            get {
                return ResourceManager.GetString("LABEL_CAMERA_LABEL", resourceCulture);
            }
        }
        
        internal static string LABEL_CHOOSE_CAMERAS {
            get {
                return ResourceManager.GetString("LABEL_CHOOSE_CAMERAS", resourceCulture);
            }
        }
        
        internal static string LABEL_COLOR {
            get {
                return ResourceManager.GetString("LABEL_COLOR", resourceCulture);
            }
        }
        
        internal static string LABEL_COLUMNS {
            get {
                return ResourceManager.GetString("LABEL_COLUMNS", resourceCulture);
            }
        }
        
        internal static string LABEL_COMP_RATIO {
            get {
                return ResourceManager.GetString("LABEL_COMP_RATIO", resourceCulture);
            }
        }
        
        internal static string LABEL_CONDITION {
            get {
                return ResourceManager.GetString("LABEL_CONDITION", resourceCulture);
            }
        }
        
        internal static string LABEL_DATE_FORMAT {
            get {
                return ResourceManager.GetString("LABEL_DATE_FORMAT", resourceCulture);
            }
        }
        
        internal static string LABEL_DIGITAL_OUT {
            get {
                return ResourceManager.GetString("LABEL_DIGITAL_OUT", resourceCulture);
            }
        }
        
        internal static string LABEL_DIST_UNIT {
            get {
                return ResourceManager.GetString("LABEL_DIST_UNIT", resourceCulture);
            }
        }
        
        internal static string LABEL_DURATION {
            get {
                return ResourceManager.GetString("LABEL_DURATION", resourceCulture);
            }
        }
        
        internal static string LABEL_EMISSIVITY {
            get {
                return ResourceManager.GetString("LABEL_EMISSIVITY", resourceCulture);
            }
        }
        
        internal static string LABEL_END {
            get {
                return ResourceManager.GetString("LABEL_END", resourceCulture);
            }
        }
        
        internal static string LABEL_EST_ATM_TRANS {
            get {
                return ResourceManager.GetString("LABEL_EST_ATM_TRANS", resourceCulture);
            }
        }
        
        internal static string LABEL_EXT_OPT_TEMP {
            get {
                return ResourceManager.GetString("LABEL_EXT_OPT_TEMP", resourceCulture);
            }
        }
        
        internal static string LABEL_EXT_OPTIC_TRANS {
            get {
                return ResourceManager.GetString("LABEL_EXT_OPTIC_TRANS", resourceCulture);
            }
        }
        
        internal static string LABEL_FOCUS {
            get {
                return ResourceManager.GetString("LABEL_FOCUS", resourceCulture);
            }
        }
        
        internal static string LABEL_FRAME_RATE {
            get {
                return ResourceManager.GetString("LABEL_FRAME_RATE", resourceCulture);
            }
        }
        
        internal static string LABEL_FTP_PASSWORD {
            get {
                return ResourceManager.GetString("LABEL_FTP_PASSWORD", resourceCulture);
            }
        }
        
        internal static string LABEL_FTP_SERVER {
            get {
                return ResourceManager.GetString("LABEL_FTP_SERVER", resourceCulture);
            }
        }
        
        internal static string LABEL_FTP_USER {
            get {
                return ResourceManager.GetString("LABEL_FTP_USER", resourceCulture);
            }
        }
        
        internal static string LABEL_FUNCTION {
            get {
                return ResourceManager.GetString("LABEL_FUNCTION", resourceCulture);
            }
        }
        
        internal static string LABEL_FUNCTION1 {
            get {
                return ResourceManager.GetString("LABEL_FUNCTION1", resourceCulture);
            }
        }
        
        internal static string LABEL_FUNCTION2 {
            get {
                return ResourceManager.GetString("LABEL_FUNCTION2", resourceCulture);
            }
        }
        
        internal static string LABEL_HEIGHT {
            get {
                return ResourceManager.GetString("LABEL_HEIGHT", resourceCulture);
            }
        }
        
        internal static string LABEL_HIGH {
            get {
                return ResourceManager.GetString("LABEL_HIGH", resourceCulture);
            }
        }
        
        internal static string LABEL_HOUR {
            get {
                return ResourceManager.GetString("LABEL_HOUR", resourceCulture);
            }
        }
        
        internal static string LABEL_HYSTERESIS {
            get {
                return ResourceManager.GetString("LABEL_HYSTERESIS", resourceCulture);
            }
        }
        
        internal static string LABEL_IMAGE_FORMAT {
            get {
                return ResourceManager.GetString("LABEL_IMAGE_FORMAT", resourceCulture);
            }
        }
        
        internal static string LABEL_INPUT {
            get {
                return ResourceManager.GetString("LABEL_INPUT", resourceCulture);
            }
        }
        
        internal static string LABEL_LANGUAGE {
            get {
                return ResourceManager.GetString("LABEL_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string LABEL_LOCK_TO {
            get {
                return ResourceManager.GetString("LABEL_LOCK_TO", resourceCulture);
            }
        }
        
        internal static string LABEL_LOW {
            get {
                return ResourceManager.GetString("LABEL_LOW", resourceCulture);
            }
        }
        
        internal static string LABEL_MAIL_ADDRESS {
            get {
                return ResourceManager.GetString("LABEL_MAIL_ADDRESS", resourceCulture);
            }
        }
        
        internal static string LABEL_MAIL_HOST {
            get {
                return ResourceManager.GetString("LABEL_MAIL_HOST", resourceCulture);
            }
        }
        
        internal static string LABEL_MAIL_SENDER_ADDRESS {
            get {
                return ResourceManager.GetString("LABEL_MAIL_SENDER_ADDRESS", resourceCulture);
            }
        }
        
        internal static string LABEL_MAIL_SERVER_IP {
            get {
                return ResourceManager.GetString("LABEL_MAIL_SERVER_IP", resourceCulture);
            }
        }
        
        internal static string LABEL_MARK_IMAGE {
            get {
                return ResourceManager.GetString("LABEL_MARK_IMAGE", resourceCulture);
            }
        }
        
        internal static string LABEL_METHOD {
            get {
                return ResourceManager.GetString("LABEL_METHOD", resourceCulture);
            }
        }
        
        internal static string LABEL_MINUTES {
            get {
                return ResourceManager.GetString("LABEL_MINUTES", resourceCulture);
            }
        }
        
        internal static string LABEL_NO_CAMERA_CONNECTED {
            get {
                return ResourceManager.GetString("LABEL_NO_CAMERA_CONNECTED", resourceCulture);
            }
        }
        
        internal static string LABEL_OBJECT_DISTANCE {
            get {
                return ResourceManager.GetString("LABEL_OBJECT_DISTANCE", resourceCulture);
            }
        }
        
        internal static string LABEL_PALETTE {
            get {
                return ResourceManager.GetString("LABEL_PALETTE", resourceCulture);
            }
        }
        
        internal static string LABEL_PASSWORD {
            get {
                return ResourceManager.GetString("LABEL_PASSWORD", resourceCulture);
            }
        }
        
        internal static string LABEL_PEN_SIZE {
            get {
                return ResourceManager.GetString("LABEL_PEN_SIZE", resourceCulture);
            }
        }
        
        internal static string LABEL_PING_TIMEOUT {
            get {
                return ResourceManager.GetString("LABEL_PING_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string LABEL_PULSE_TIME {
            get {
                return ResourceManager.GetString("LABEL_PULSE_TIME", resourceCulture);
            }
        }
        
        internal static string LABEL_REF_TEMP {
            get {
                return ResourceManager.GetString("LABEL_REF_TEMP", resourceCulture);
            }
        }
        
        internal static string LABEL_REFL_APP_TEMP {
            get {
                return ResourceManager.GetString("LABEL_REFL_APP_TEMP", resourceCulture);
            }
        }
        
        internal static string LABEL_RELATIVE_HUMIDITY {
            get {
                return ResourceManager.GetString("LABEL_RELATIVE_HUMIDITY", resourceCulture);
            }
        }
        
        internal static string LABEL_REPEAT_PASSWORD {
            get {
                return ResourceManager.GetString("LABEL_REPEAT_PASSWORD", resourceCulture);
            }
        }
        
        internal static string LABEL_RESULT {
            get {
                return ResourceManager.GetString("LABEL_RESULT", resourceCulture);
            }
        }
        
        internal static string LABEL_RESULT1 {
            get {
                return ResourceManager.GetString("LABEL_RESULT1", resourceCulture);
            }
        }
        
        internal static string LABEL_RESULT2 {
            get {
                return ResourceManager.GetString("LABEL_RESULT2", resourceCulture);
            }
        }
        
        internal static string LABEL_ROWS {
            get {
                return ResourceManager.GetString("LABEL_ROWS", resourceCulture);
            }
        }
        
        internal static string LABEL_SCALE {
            get {
                return ResourceManager.GetString("LABEL_SCALE", resourceCulture);
            }
        }
        
        internal static string LABEL_SELECT_CAMERA_INFO {
            get {
                return ResourceManager.GetString("LABEL_SELECT_CAMERA_INFO", resourceCulture);
            }
        }
        
        internal static string LABEL_SHOW_MAX_MIN {
            get {
                return ResourceManager.GetString("LABEL_SHOW_MAX_MIN", resourceCulture);
            }
        }
        
        internal static string LABEL_SIZE {
            get {
                return ResourceManager.GetString("LABEL_SIZE", resourceCulture);
            }
        }
        
        internal static string LABEL_SOUNDFILE {
            get {
                return ResourceManager.GetString("LABEL_SOUNDFILE", resourceCulture);
            }
        }
        
        internal static string LABEL_START {
            get {
                return ResourceManager.GetString("LABEL_START", resourceCulture);
            }
        }
        
        internal static string LABEL_TEMP_RANGE {
            get {
                return ResourceManager.GetString("LABEL_TEMP_RANGE", resourceCulture);
            }
        }
        
        internal static string LABEL_TEMP_SENSOR_DURATION {
            get {
                return ResourceManager.GetString("LABEL_TEMP_SENSOR_DURATION", resourceCulture);
            }
        }
        
        internal static string LABEL_TEMP_SENSOR_HYSTERESIS {
            get {
                return ResourceManager.GetString("LABEL_TEMP_SENSOR_HYSTERESIS", resourceCulture);
            }
        }
        
        internal static string LABEL_TEMP_SENSOR_VALUE {
            get {
                return ResourceManager.GetString("LABEL_TEMP_SENSOR_VALUE", resourceCulture);
            }
        }
        
        internal static string LABEL_TEMP_UNIT {
            get {
                return ResourceManager.GetString("LABEL_TEMP_UNIT", resourceCulture);
            }
        }
        
        internal static string LABEL_THRESHOLD_TEMP {
            get {
                return ResourceManager.GetString("LABEL_THRESHOLD_TEMP", resourceCulture);
            }
        }
        
        internal static string LABEL_THRESHOLD_TIME {
            get {
                return ResourceManager.GetString("LABEL_THRESHOLD_TIME", resourceCulture);
            }
        }
        
        internal static string LABEL_TIME_FORMAT {
            get {
                return ResourceManager.GetString("LABEL_TIME_FORMAT", resourceCulture);
            }
        }
        
        internal static string LABEL_TYPE {
            get {
                return ResourceManager.GetString("LABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string LABEL_USE_SNTP_SERVER {
            get {
                return ResourceManager.GetString("LABEL_USE_SNTP_SERVER", resourceCulture);
            }
        }
        
        internal static string LABEL_VALUE {
            get {
                return ResourceManager.GetString("LABEL_VALUE", resourceCulture);
            }
        }
        
        internal static string LABEL_VERSION {
            get {
                return ResourceManager.GetString("LABEL_VERSION", resourceCulture);
            }
        }
        
        internal static string LABEL_VIDEO_FORMAT {
            get {
                return ResourceManager.GetString("LABEL_VIDEO_FORMAT", resourceCulture);
            }
        }
        
        internal static string LABEL_WIDTH {
            get {
                return ResourceManager.GetString("LABEL_WIDTH", resourceCulture);
            }
        }
        
        internal static string LABEL_X {
            get {
                return ResourceManager.GetString("LABEL_X", resourceCulture);
            }
        }
        
        internal static string LABEL_Y {
            get {
                return ResourceManager.GetString("LABEL_Y", resourceCulture);
            }
        }
        
        internal static string LABEL_ZOOM {
            get {
                return ResourceManager.GetString("LABEL_ZOOM", resourceCulture);
            }
        }
        
        internal static string LOCK_APPLICATION {
            get {
                return ResourceManager.GetString("LOCK_APPLICATION", resourceCulture);
            }
        }
        
        internal static string MAINTAIN_SCREENING_ACCURACY {
            get {
                return ResourceManager.GetString("MAINTAIN_SCREENING_ACCURACY", resourceCulture);
            }
        }
        
        internal static string MARK_IMAGE_OFF {
            get {
                return ResourceManager.GetString("MARK_IMAGE_OFF", resourceCulture);
            }
        }
        
        internal static string MARK_IMAGE_START {
            get {
                return ResourceManager.GetString("MARK_IMAGE_START", resourceCulture);
            }
        }
        
        internal static string MARK_IMAGE_STOP {
            get {
                return ResourceManager.GetString("MARK_IMAGE_STOP", resourceCulture);
            }
        }
        
        internal static string MARK_IMAGE_TAG {
            get {
                return ResourceManager.GetString("MARK_IMAGE_TAG", resourceCulture);
            }
        }
        
        internal static string MEASUREMENT_FUNCTION_NOT_SUPPORTED_X {
            get {
                return ResourceManager.GetString("MEASUREMENT_FUNCTION_NOT_SUPPORTED_X", resourceCulture);
            }
        }
        
        internal static string MEASUREMENT_GRID_EDITOR {
            get {
                return ResourceManager.GetString("MEASUREMENT_GRID_EDITOR", resourceCulture);
            }
        }
        
        internal static string MENU_ACTIVE {
            get {
                return ResourceManager.GetString("MENU_ACTIVE", resourceCulture);
            }
        }
        
        internal static string MENU_ACTIVE_CLEAR {
            get {
                return ResourceManager.GetString("MENU_ACTIVE_CLEAR", resourceCulture);
            }
        }
        
        internal static string MENU_CAMERA {
            get {
                return ResourceManager.GetString("MENU_CAMERA", resourceCulture);
            }
        }
        
        internal static string MENU_CAMERA_CONNECT {
            get {
                return ResourceManager.GetString("MENU_CAMERA_CONNECT", resourceCulture);
            }
        }
        
        internal static string MENU_EDIT {
            get {
                return ResourceManager.GetString("MENU_EDIT", resourceCulture);
            }
        }
        
        internal static string MENU_EVENTLOG {
            get {
                return ResourceManager.GetString("MENU_EVENTLOG", resourceCulture);
            }
        }
        
        internal static string MENU_EVENTLOG_SAVEAS {
            get {
                return ResourceManager.GetString("MENU_EVENTLOG_SAVEAS", resourceCulture);
            }
        }
        
        internal static string MENU_FILE {
            get {
                return ResourceManager.GetString("MENU_FILE", resourceCulture);
            }
        }
        
        internal static string MENU_FILE_EXIT {
            get {
                return ResourceManager.GetString("MENU_FILE_EXIT", resourceCulture);
            }
        }
        
        internal static string MENU_FILE_OPEN_SETTINGS {
            get {
                return ResourceManager.GetString("MENU_FILE_OPEN_SETTINGS", resourceCulture);
            }
        }
        
        internal static string MENU_FILE_SAVE_SETTINGS {
            get {
                return ResourceManager.GetString("MENU_FILE_SAVE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string MENU_HELP {
            get {
                return ResourceManager.GetString("MENU_HELP", resourceCulture);
            }
        }
        
        internal static string MENU_HELP_ABOUT {
            get {
                return ResourceManager.GetString("MENU_HELP_ABOUT", resourceCulture);
            }
        }
        
        internal static string MENU_HELP_HTML_HELP {
            get {
                return ResourceManager.GetString("MENU_HELP_HTML_HELP", resourceCulture);
            }
        }
        
        internal static string MENU_HELP_PDF {
            get {
                return ResourceManager.GetString("MENU_HELP_PDF", resourceCulture);
            }
        }
        
        internal static string MENU_TOOLS {
            get {
                return ResourceManager.GetString("MENU_TOOLS", resourceCulture);
            }
        }
        
        internal static string MENU_TOOLS_OPTIONS {
            get {
                return ResourceManager.GetString("MENU_TOOLS_OPTIONS", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_IN_SEPARATE_WINDOW {
            get {
                return ResourceManager.GetString("MENU_VIEW_IN_SEPARATE_WINDOW", resourceCulture);
            }
        }
        
        internal static string MENUITEM_CLEAR {
            get {
                return ResourceManager.GetString("MENUITEM_CLEAR", resourceCulture);
            }
        }
        
        internal static string MESSAGE_CLOSING_CONNECTIONS {
            get {
                return ResourceManager.GetString("MESSAGE_CLOSING_CONNECTIONS", resourceCulture);
            }
        }
        
        internal static string MESSAGE_NO_PDF_READER {
            get {
                return ResourceManager.GetString("MESSAGE_NO_PDF_READER", resourceCulture);
            }
        }
        
        internal static string MESSAGE_NO_VIDEO_FROM_CAMERA {
            get {
                return ResourceManager.GetString("MESSAGE_NO_VIDEO_FROM_CAMERA", resourceCulture);
            }
        }
        
        internal static string MONDAY {
            get {
                return ResourceManager.GetString("MONDAY", resourceCulture);
            }
        }
        
        internal static string OBJECT_DISTANCE_UPDATED {
            get {
                return ResourceManager.GetString("OBJECT_DISTANCE_UPDATED", resourceCulture);
            }
        }
        
        internal static string OBJECT_PARAMETERS_COPIED_TO_X_CAMERAS {
            get {
                return ResourceManager.GetString("OBJECT_PARAMETERS_COPIED_TO_X_CAMERAS", resourceCulture);
            }
        }
        
        internal static string OBJECT_PARAMETERS_RESET {
            get {
                return ResourceManager.GetString("OBJECT_PARAMETERS_RESET", resourceCulture);
            }
        }
        
        internal static string OPTIONS_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("OPTIONS_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string OVERLAY_GRAPHICS_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("OVERLAY_GRAPHICS_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string PASSWORD_NOT_REPEATED_OK {
            get {
                return ResourceManager.GetString("PASSWORD_NOT_REPEATED_OK", resourceCulture);
            }
        }
        
        internal static string POSITION_NOT_ALLOWED_WITH_ZOOM {
            get {
                return ResourceManager.GetString("POSITION_NOT_ALLOWED_WITH_ZOOM", resourceCulture);
            }
        }
        
        internal static string PRIMARY_CAMERA_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("PRIMARY_CAMERA_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string QUESTION_NO_CAMERA_SELECTED_CONTINUE {
            get {
                return ResourceManager.GetString("QUESTION_NO_CAMERA_SELECTED_CONTINUE", resourceCulture);
            }
        }
        
        internal static string RADIO_INTERVAL {
            get {
                return ResourceManager.GetString("RADIO_INTERVAL", resourceCulture);
            }
        }
        
        internal static string RADIO_IP_ADDRESS {
            get {
                return ResourceManager.GetString("RADIO_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string RADIO_NAME {
            get {
                return ResourceManager.GetString("RADIO_NAME", resourceCulture);
            }
        }
        
        internal static string RADIO_ONCE {
            get {
                return ResourceManager.GetString("RADIO_ONCE", resourceCulture);
            }
        }
        
        internal static string REFERENCE_TEMP {
            get {
                return ResourceManager.GetString("REFERENCE_TEMP", resourceCulture);
            }
        }
        
        internal static string REFL_TEMP_UPDATED {
            get {
                return ResourceManager.GetString("REFL_TEMP_UPDATED", resourceCulture);
            }
        }
        
        internal static string REFTEMP_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("REFTEMP_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string RELATIVE_HUMIDITY_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("RELATIVE_HUMIDITY_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string RELATIVE_HUMIDITY_UPDATED {
            get {
                return ResourceManager.GetString("RELATIVE_HUMIDITY_UPDATED", resourceCulture);
            }
        }
        
        internal static string REPEAT_PASSWORD {
            get {
                return ResourceManager.GetString("REPEAT_PASSWORD", resourceCulture);
            }
        }
        
        internal static string RESET_REF_TEMP {
            get {
                return ResourceManager.GetString("RESET_REF_TEMP", resourceCulture);
            }
        }
        
        internal static string RESULT_TYPE_AVERAGE {
            get {
                return ResourceManager.GetString("RESULT_TYPE_AVERAGE", resourceCulture);
            }
        }
        
        internal static string RESULT_TYPE_ISO_COVERAGE {
            get {
                return ResourceManager.GetString("RESULT_TYPE_ISO_COVERAGE", resourceCulture);
            }
        }
        
        internal static string RESULT_TYPE_MAX {
            get {
                return ResourceManager.GetString("RESULT_TYPE_MAX", resourceCulture);
            }
        }
        
        internal static string RESULT_TYPE_MEDIAN {
            get {
                return ResourceManager.GetString("RESULT_TYPE_MEDIAN", resourceCulture);
            }
        }
        
        internal static string RESULT_TYPE_MIN {
            get {
                return ResourceManager.GetString("RESULT_TYPE_MIN", resourceCulture);
            }
        }
        
        internal static string RESULT_TYPE_STD_DEV {
            get {
                return ResourceManager.GetString("RESULT_TYPE_STD_DEV", resourceCulture);
            }
        }
        
        internal static string RESULT_TYPE_VALUE {
            get {
                return ResourceManager.GetString("RESULT_TYPE_VALUE", resourceCulture);
            }
        }
        
        internal static string RUN {
            get {
                return ResourceManager.GetString("RUN", resourceCulture);
            }
        }
        
        internal static string SATURDAY {
            get {
                return ResourceManager.GetString("SATURDAY", resourceCulture);
            }
        }
        
        internal static string SAVE_LOGFILE_QUESTION {
            get {
                return ResourceManager.GetString("SAVE_LOGFILE_QUESTION", resourceCulture);
            }
        }
        
        internal static string SCALE_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("SCALE_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("SCHEDULE_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_SAVED {
            get {
                return ResourceManager.GetString("SCHEDULE_SAVED", resourceCulture);
            }
        }
        
        internal static string SCREENING_FAIL {
            get {
                return ResourceManager.GetString("SCREENING_FAIL", resourceCulture);
            }
        }
        
        internal static string SCREENING_ISO_ALARM {
            get {
                return ResourceManager.GetString("SCREENING_ISO_ALARM", resourceCulture);
            }
        }
        
        internal static string SCREENING_PASS {
            get {
                return ResourceManager.GetString("SCREENING_PASS", resourceCulture);
            }
        }
        
        internal static string SELECT_CAMERA_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("SELECT_CAMERA_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string SELECT_CAMERAS_FOR_COPYING_OBJECT_PARAMS {
            get {
                return ResourceManager.GetString("SELECT_CAMERAS_FOR_COPYING_OBJECT_PARAMS", resourceCulture);
            }
        }
        
        internal static string SHOW_AREA_MAXMIN_BOTH {
            get {
                return ResourceManager.GetString("SHOW_AREA_MAXMIN_BOTH", resourceCulture);
            }
        }
        
        internal static string SHOW_AREA_MAXMIN_MAX {
            get {
                return ResourceManager.GetString("SHOW_AREA_MAXMIN_MAX", resourceCulture);
            }
        }
        
        internal static string SHOW_AREA_MAXMIN_MIN {
            get {
                return ResourceManager.GetString("SHOW_AREA_MAXMIN_MIN", resourceCulture);
            }
        }
        
        internal static string SHOW_AREA_MAXMIN_OFF {
            get {
                return ResourceManager.GetString("SHOW_AREA_MAXMIN_OFF", resourceCulture);
            }
        }
        
        internal static string START_MUST_BE_BEFORE_END {
            get {
                return ResourceManager.GetString("START_MUST_BE_BEFORE_END", resourceCulture);
            }
        }
        
        internal static string STATUS_CLICK_HERE_TO_RECONNECT {
            get {
                return ResourceManager.GetString("STATUS_CLICK_HERE_TO_RECONNECT", resourceCulture);
            }
        }
        
        internal static string STATUS_CONNECTED {
            get {
                return ResourceManager.GetString("STATUS_CONNECTED", resourceCulture);
            }
        }
        
        internal static string STATUS_CONNECTING {
            get {
                return ResourceManager.GetString("STATUS_CONNECTING", resourceCulture);
            }
        }
        
        internal static string STATUS_DISCONNECTED {
            get {
                return ResourceManager.GetString("STATUS_DISCONNECTED", resourceCulture);
            }
        }
        
        internal static string STATUS_NOT_CONNECTED {
            get {
                return ResourceManager.GetString("STATUS_NOT_CONNECTED", resourceCulture);
            }
        }
        
        internal static string STATUS_RECONNECT_FAILED {
            get {
                return ResourceManager.GetString("STATUS_RECONNECT_FAILED", resourceCulture);
            }
        }
        
        internal static string STATUS_RECONNECTING {
            get {
                return ResourceManager.GetString("STATUS_RECONNECTING", resourceCulture);
            }
        }
        
        internal static string STATUS_TRYING_TO_RECONNECT {
            get {
                return ResourceManager.GetString("STATUS_TRYING_TO_RECONNECT", resourceCulture);
            }
        }
        
        internal static string SUNDAY {
            get {
                return ResourceManager.GetString("SUNDAY", resourceCulture);
            }
        }
        
        internal static string TAB_ALARMS {
            get {
                return ResourceManager.GetString("TAB_ALARMS", resourceCulture);
            }
        }
        
        internal static string TAB_ANALYSIS {
            get {
                return ResourceManager.GetString("TAB_ANALYSIS", resourceCulture);
            }
        }
        
        internal static string TAB_DIGITAL_INPUT_ALARM {
            get {
                return ResourceManager.GetString("TAB_DIGITAL_INPUT_ALARM", resourceCulture);
            }
        }
        
        internal static string TAB_IMAGE {
            get {
                return ResourceManager.GetString("TAB_IMAGE", resourceCulture);
            }
        }
        
        internal static string TAB_MEASUREMENT_ALARM {
            get {
                return ResourceManager.GetString("TAB_MEASUREMENT_ALARM", resourceCulture);
            }
        }
        
        internal static string TAB_SCREENING {
            get {
                return ResourceManager.GetString("TAB_SCREENING", resourceCulture);
            }
        }
        
        internal static string TAB_SETUP {
            get {
                return ResourceManager.GetString("TAB_SETUP", resourceCulture);
            }
        }
        
        internal static string TAB_TEMP_SENSOR_ALARM {
            get {
                return ResourceManager.GetString("TAB_TEMP_SENSOR_ALARM", resourceCulture);
            }
        }
        
        internal static string TEMP_UNIT_CELSIUS {
            get {
                return ResourceManager.GetString("TEMP_UNIT_CELSIUS", resourceCulture);
            }
        }
        
        internal static string TEMP_UNIT_FAHRENHEIT {
            get {
                return ResourceManager.GetString("TEMP_UNIT_FAHRENHEIT", resourceCulture);
            }
        }
        
        internal static string TEMPSENSOR_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("TEMPSENSOR_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string TEXT_RETREIVING_IMG_FROM_CAMERA {
            get {
                return ResourceManager.GetString("TEXT_RETREIVING_IMG_FROM_CAMERA", resourceCulture);
            }
        }
        
        internal static string THRESHOLD_TEMP {
            get {
                return ResourceManager.GetString("THRESHOLD_TEMP", resourceCulture);
            }
        }
        
        internal static string THRESHOLDTEMP_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("THRESHOLDTEMP_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string THURSDAY {
            get {
                return ResourceManager.GetString("THURSDAY", resourceCulture);
            }
        }
        
        internal static string TOO_MANY_MEASUREMENT_OBJECTS_MAX_X {
            get {
                return ResourceManager.GetString("TOO_MANY_MEASUREMENT_OBJECTS_MAX_X", resourceCulture);
            }
        }
        
        internal static string TUESDAY {
            get {
                return ResourceManager.GetString("TUESDAY", resourceCulture);
            }
        }
        
        internal static string TXT_CSV_FILTER {
            get {
                return ResourceManager.GetString("TXT_CSV_FILTER", resourceCulture);
            }
        }
        
        internal static string UNLOCK_APPLICATION {
            get {
                return ResourceManager.GetString("UNLOCK_APPLICATION", resourceCulture);
            }
        }
        
        internal static string UPDATE_REFERENCES {
            get {
                return ResourceManager.GetString("UPDATE_REFERENCES", resourceCulture);
            }
        }
        
        internal static string USER_SETTINGS_LOADED {
            get {
                return ResourceManager.GetString("USER_SETTINGS_LOADED", resourceCulture);
            }
        }
        
        internal static string USER_SETTINGS_SAVED {
            get {
                return ResourceManager.GetString("USER_SETTINGS_SAVED", resourceCulture);
            }
        }
        
        internal static string VALUE {
            get {
                return ResourceManager.GetString("VALUE", resourceCulture);
            }
        }
        
        internal static string VIDEO_FORMAT_MPEG4 {
            get {
                return ResourceManager.GetString("VIDEO_FORMAT_MPEG4", resourceCulture);
            }
        }
        
        internal static string VIDEO_FORMAT_SIGNAL {
            get {
                return ResourceManager.GetString("VIDEO_FORMAT_SIGNAL", resourceCulture);
            }
        }
        
        internal static string WARNING_SCREENING_ALARM {
            get {
                return ResourceManager.GetString("WARNING_SCREENING_ALARM", resourceCulture);
            }
        }
        
        internal static string WEDNESDAY {
            get {
                return ResourceManager.GetString("WEDNESDAY", resourceCulture);
            }
        }
    }
}
