namespace Localization {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class zh_CN {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal zh_CN() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Localization.zh-CN", typeof(zh_CN).Assembly);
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
        
        internal static string APPID {
            get {
                return ResourceManager.GetString("APPID", resourceCulture);
            }
        }
        
        internal static string BASIC_SET_NODENUM {
            get {
                return ResourceManager.GetString("BASIC_SET_NODENUM", resourceCulture);
            }
        }
        
        internal static string BASIC_SET_OFFLINECHECK {
            get {
                return ResourceManager.GetString("BASIC_SET_OFFLINECHECK", resourceCulture);
            }
        }
        
        internal static string BASIC_SET_REPORTCYCLE {
            get {
                return ResourceManager.GetString("BASIC_SET_REPORTCYCLE", resourceCulture);
            }
        }
        
        internal static string BASIC_SET_REPORTINTERVAL {
            get {
                return ResourceManager.GetString("BASIC_SET_REPORTINTERVAL", resourceCulture);
            }
        }
        
        internal static string BASIC_SET_RESEND_TIME {
            get {
                return ResourceManager.GetString("BASIC_SET_RESEND_TIME", resourceCulture);
            }
        }
        
        internal static string BASIC_SET_WAKECYCLE {
            get {
                return ResourceManager.GetString("BASIC_SET_WAKECYCLE", resourceCulture);
            }
        }
        
        internal static string BeforeFwUpInfo {
            get {
                return ResourceManager.GetString("BeforeFwUpInfo", resourceCulture);
            }
        }
        
        internal static string BIG_END {
            get {
                return ResourceManager.GetString("BIG_END", resourceCulture);
            }
        }
        
        internal static string BITOFFSET {
            get {
                return ResourceManager.GetString("BITOFFSET", resourceCulture);
            }
        }
        
        internal static string BYTEOFFSET {
            get {
                return ResourceManager.GetString("BYTEOFFSET", resourceCulture);
            }
        }
        
        internal static string Ch1Ch2Set {
            get {
                return ResourceManager.GetString("Ch1Ch2Set", resourceCulture);
            }
        }
        
        internal static string Chanel12Msg {
            get {
                return ResourceManager.GetString("Chanel12Msg", resourceCulture);
            }
        }
        
        internal static string CHANGE_REPORT {
            get {
                return ResourceManager.GetString("CHANGE_REPORT", resourceCulture);
            }
        }
        
        internal static string CHANGE_SEND {
            get {
                return ResourceManager.GetString("CHANGE_SEND", resourceCulture);
            }
        }
        
        internal static string Channel {
            get {
                return ResourceManager.GetString("Channel", resourceCulture);
            }
        }
        
        internal static string Channel1 {
            get {
                return ResourceManager.GetString("Channel1", resourceCulture);
            }
        }
        
        internal static string Channel2 {
            get {
                return ResourceManager.GetString("Channel2", resourceCulture);
            }
        }
        
        internal static string Channelhint {
            get {
                return ResourceManager.GetString("Channelhint", resourceCulture);
            }
        }
        
        internal static string ChannelSelectHint {
            get {
                return ResourceManager.GetString("ChannelSelectHint", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string CloseNet {
            get {
                return ResourceManager.GetString("CloseNet", resourceCulture);
            }
        }
        
        internal static string CloseSeriport {
            get {
                return ResourceManager.GetString("CloseSeriport", resourceCulture);
            }
        }
        
        internal static string COIL_STATUS_REGISTER {
            get {
                return ResourceManager.GetString("COIL_STATUS_REGISTER", resourceCulture);
            }
        }
        
        internal static string CONFIRM_DELETE {
            get {
                return ResourceManager.GetString("CONFIRM_DELETE", resourceCulture);
            }
        }
        
        internal static string ConfirmReStart {
            get {
                return ResourceManager.GetString("ConfirmReStart", resourceCulture);
            }
        }
        
        internal static string ConfirmSoftClose {
            get {
                return ResourceManager.GetString("ConfirmSoftClose", resourceCulture);
            }
        }
        
        internal static string ConnectNet {
            get {
                return ResourceManager.GetString("ConnectNet", resourceCulture);
            }
        }
        
        internal static string ControlNull {
            get {
                return ResourceManager.GetString("ControlNull", resourceCulture);
            }
        }
        
        internal static string CONVERSION_SET_EXTENDED_FRAMES {
            get {
                return ResourceManager.GetString("CONVERSION_SET_EXTENDED_FRAMES", resourceCulture);
            }
        }
        
        internal static string CONVERSION_SET_RECEIVE_ID {
            get {
                return ResourceManager.GetString("CONVERSION_SET_RECEIVE_ID", resourceCulture);
            }
        }
        
        internal static string CONVERSION_SET_STANDARD_FRAMES {
            get {
                return ResourceManager.GetString("CONVERSION_SET_STANDARD_FRAMES", resourceCulture);
            }
        }
        
        internal static string CONVERSION_SET_Type {
            get {
                return ResourceManager.GetString("CONVERSION_SET_Type", resourceCulture);
            }
        }
        
        internal static string CYCLE_REPORT {
            get {
                return ResourceManager.GetString("CYCLE_REPORT", resourceCulture);
            }
        }
        
        internal static string CYCLE_SEND {
            get {
                return ResourceManager.GetString("CYCLE_SEND", resourceCulture);
            }
        }
        
        internal static string CYCLE_TIME {
            get {
                return ResourceManager.GetString("CYCLE_TIME", resourceCulture);
            }
        }
        
        internal static string DataTimeout {
            get {
                return ResourceManager.GetString("DataTimeout", resourceCulture);
            }
        }
        
        internal static string DELETE {
            get {
                return ResourceManager.GetString("DELETE", resourceCulture);
            }
        }
        
        internal static string DELETE_RECORD {
            get {
                return ResourceManager.GetString("DELETE_RECORD", resourceCulture);
            }
        }
        
        internal static string DeviceID {
            get {
                return ResourceManager.GetString("DeviceID", resourceCulture);
            }
        }
        
        internal static string DeviceLogClose {
            get {
                return ResourceManager.GetString("DeviceLogClose", resourceCulture);
            }
        }
        
        internal static string DeviceLogOpen {
            get {
                return ResourceManager.GetString("DeviceLogOpen", resourceCulture);
            }
        }
        
        internal static string DeviceTimeNull {
            get {
                return ResourceManager.GetString("DeviceTimeNull", resourceCulture);
            }
        }
        
        internal static string ENDIAN {
            get {
                return ResourceManager.GetString("ENDIAN", resourceCulture);
            }
        }
        
        internal static string ExtendedFrame {
            get {
                return ResourceManager.GetString("ExtendedFrame", resourceCulture);
            }
        }
        
        internal static string FileSelectFilter {
            get {
                return ResourceManager.GetString("FileSelectFilter", resourceCulture);
            }
        }
        
        internal static string FileSelectHint {
            get {
                return ResourceManager.GetString("FileSelectHint", resourceCulture);
            }
        }
        
        internal static string FixedID {
            get {
                return ResourceManager.GetString("FixedID", resourceCulture);
            }
        }
        
        internal static string FRAME_ID {
            get {
                return ResourceManager.GetString("FRAME_ID", resourceCulture);
            }
        }
        
        internal static string FRAME_ID_TRIGGER {
            get {
                return ResourceManager.GetString("FRAME_ID_TRIGGER", resourceCulture);
            }
        }
        
        internal static string FRAME_TYPE {
            get {
                return ResourceManager.GetString("FRAME_TYPE", resourceCulture);
            }
        }
        
        internal static string FreeTime {
            get {
                return ResourceManager.GetString("FreeTime", resourceCulture);
            }
        }
        
        internal static string FreeTime220 {
            get {
                return ResourceManager.GetString("FreeTime220", resourceCulture);
            }
        }
        
        internal static string FwUpCompleted {
            get {
                return ResourceManager.GetString("FwUpCompleted", resourceCulture);
            }
        }
        
        internal static string FwUPParamInfo {
            get {
                return ResourceManager.GetString("FwUPParamInfo", resourceCulture);
            }
        }
        
        internal static string FwUpReplyError {
            get {
                return ResourceManager.GetString("FwUpReplyError", resourceCulture);
            }
        }
        
        internal static string GatewayAddress {
            get {
                return ResourceManager.GetString("GatewayAddress", resourceCulture);
            }
        }
        
        internal static string GateWayID {
            get {
                return ResourceManager.GetString("GateWayID", resourceCulture);
            }
        }
        
        internal static string HOLDING_REGISTER {
            get {
                return ResourceManager.GetString("HOLDING_REGISTER", resourceCulture);
            }
        }
        
        internal static string INFO_CH {
            get {
                return ResourceManager.GetString("INFO_CH", resourceCulture);
            }
        }
        
        internal static string INFO_DATARETRAN {
            get {
                return ResourceManager.GetString("INFO_DATARETRAN", resourceCulture);
            }
        }
        
        internal static string INFO_DESADDR {
            get {
                return ResourceManager.GetString("INFO_DESADDR", resourceCulture);
            }
        }
        
        internal static string INFO_FEC {
            get {
                return ResourceManager.GetString("INFO_FEC", resourceCulture);
            }
        }
        
        internal static string INFO_FREETIME {
            get {
                return ResourceManager.GetString("INFO_FREETIME", resourceCulture);
            }
        }
        
        internal static string INFO_FREETIME1 {
            get {
                return ResourceManager.GetString("INFO_FREETIME1", resourceCulture);
            }
        }
        
        internal static string INFO_LBT {
            get {
                return ResourceManager.GetString("INFO_LBT", resourceCulture);
            }
        }
        
        internal static string INFO_PROVER {
            get {
                return ResourceManager.GetString("INFO_PROVER", resourceCulture);
            }
        }
        
        internal static string INFO_RCVTO {
            get {
                return ResourceManager.GetString("INFO_RCVTO", resourceCulture);
            }
        }
        
        internal static string INFO_RCVTO1 {
            get {
                return ResourceManager.GetString("INFO_RCVTO1", resourceCulture);
            }
        }
        
        internal static string Info_RelayRulesNo {
            get {
                return ResourceManager.GetString("Info_RelayRulesNo", resourceCulture);
            }
        }
        
        internal static string INFO_SENDTO1 {
            get {
                return ResourceManager.GetString("INFO_SENDTO1", resourceCulture);
            }
        }
        
        internal static string INFO_SignalBad {
            get {
                return ResourceManager.GetString("INFO_SignalBad", resourceCulture);
            }
        }
        
        internal static string INFO_SignalBadDATA {
            get {
                return ResourceManager.GetString("INFO_SignalBadDATA", resourceCulture);
            }
        }
        
        internal static string INFO_SignalExcellen {
            get {
                return ResourceManager.GetString("INFO_SignalExcellen", resourceCulture);
            }
        }
        
        internal static string INFO_SignalExcellenDATA {
            get {
                return ResourceManager.GetString("INFO_SignalExcellenDATA", resourceCulture);
            }
        }
        
        internal static string INFO_SignalGood {
            get {
                return ResourceManager.GetString("INFO_SignalGood", resourceCulture);
            }
        }
        
        internal static string INFO_SignalGoodDATA {
            get {
                return ResourceManager.GetString("INFO_SignalGoodDATA", resourceCulture);
            }
        }
        
        internal static string INFO_SPSENDTO {
            get {
                return ResourceManager.GetString("INFO_SPSENDTO", resourceCulture);
            }
        }
        
        internal static string INFO_SPWAITTime {
            get {
                return ResourceManager.GetString("INFO_SPWAITTime", resourceCulture);
            }
        }
        
        internal static string INFO_WAKETIME1 {
            get {
                return ResourceManager.GetString("INFO_WAKETIME1", resourceCulture);
            }
        }
        
        internal static string INFO_WAKEUP {
            get {
                return ResourceManager.GetString("INFO_WAKEUP", resourceCulture);
            }
        }
        
        internal static string INPUT_REGISTER {
            get {
                return ResourceManager.GetString("INPUT_REGISTER", resourceCulture);
            }
        }
        
        internal static string INPUT_STATUS_REGISTER {
            get {
                return ResourceManager.GetString("INPUT_STATUS_REGISTER", resourceCulture);
            }
        }
        
        internal static string InputHex {
            get {
                return ResourceManager.GetString("InputHex", resourceCulture);
            }
        }
        
        internal static string INTERFACE_SET_BS {
            get {
                return ResourceManager.GetString("INTERFACE_SET_BS", resourceCulture);
            }
        }
        
        internal static string INTERFACE_SET_CANID {
            get {
                return ResourceManager.GetString("INTERFACE_SET_CANID", resourceCulture);
            }
        }
        
        internal static string INTERFACE_SET_CH2RATE {
            get {
                return ResourceManager.GetString("INTERFACE_SET_CH2RATE", resourceCulture);
            }
        }
        
        internal static string INTERFACE_SET_DNS_ADDRESS {
            get {
                return ResourceManager.GetString("INTERFACE_SET_DNS_ADDRESS", resourceCulture);
            }
        }
        
        internal static string INTERFACE_SET_GATEWAY_ADDRESS {
            get {
                return ResourceManager.GetString("INTERFACE_SET_GATEWAY_ADDRESS", resourceCulture);
            }
        }
        
        internal static string INTERFACE_SET_STATICIP {
            get {
                return ResourceManager.GetString("INTERFACE_SET_STATICIP", resourceCulture);
            }
        }
        
        internal static string INTERFACE_SET_SUBNET_MASK {
            get {
                return ResourceManager.GetString("INTERFACE_SET_SUBNET_MASK", resourceCulture);
            }
        }
        
        internal static string IPAddressDiagnosticHint {
            get {
                return ResourceManager.GetString("IPAddressDiagnosticHint", resourceCulture);
            }
        }
        
        internal static string LackofFwUpInfo {
            get {
                return ResourceManager.GetString("LackofFwUpInfo", resourceCulture);
            }
        }
        
        internal static string lang_btnExit {
            get {
                return ResourceManager.GetString("lang_btnExit", resourceCulture);
            }
        }
        
        internal static string lang_commFwUP {
            get {
                return ResourceManager.GetString("lang_commFwUP", resourceCulture);
            }
        }
        
        internal static string lang_gpGoalChoice {
            get {
                return ResourceManager.GetString("lang_gpGoalChoice", resourceCulture);
            }
        }
        
        internal static string lang_grpFwChoice {
            get {
                return ResourceManager.GetString("lang_grpFwChoice", resourceCulture);
            }
        }
        
        internal static string lang_lblDesIPAddr {
            get {
                return ResourceManager.GetString("lang_lblDesIPAddr", resourceCulture);
            }
        }
        
        internal static string lang_lblDesMACAddr {
            get {
                return ResourceManager.GetString("lang_lblDesMACAddr", resourceCulture);
            }
        }
        
        internal static string lang_lblLocalIPAddr {
            get {
                return ResourceManager.GetString("lang_lblLocalIPAddr", resourceCulture);
            }
        }
        
        internal static string lang_msg_Cer_Up_End {
            get {
                return ResourceManager.GetString("lang_msg_Cer_Up_End", resourceCulture);
            }
        }
        
        internal static string lang_msg_Cer_UP_Fail {
            get {
                return ResourceManager.GetString("lang_msg_Cer_UP_Fail", resourceCulture);
            }
        }
        
        internal static string lang_msg_Cer_UP_Start {
            get {
                return ResourceManager.GetString("lang_msg_Cer_UP_Start", resourceCulture);
            }
        }
        
        internal static string lang_msg_Cer_Up_Success {
            get {
                return ResourceManager.GetString("lang_msg_Cer_Up_Success", resourceCulture);
            }
        }
        
        internal static string lang_msg_Cer_Up_Timeout {
            get {
                return ResourceManager.GetString("lang_msg_Cer_Up_Timeout", resourceCulture);
            }
        }
        
        internal static string lang_msg_Cer_Uping {
            get {
                return ResourceManager.GetString("lang_msg_Cer_Uping", resourceCulture);
            }
        }
        
        internal static string lang_msg_FileName {
            get {
                return ResourceManager.GetString("lang_msg_FileName", resourceCulture);
            }
        }
        
        internal static string lang_msg_GateWayErr {
            get {
                return ResourceManager.GetString("lang_msg_GateWayErr", resourceCulture);
            }
        }
        
        internal static string lang_msg_IPnoNET {
            get {
                return ResourceManager.GetString("lang_msg_IPnoNET", resourceCulture);
            }
        }
        
        internal static string lang_msg_Log_Export_End {
            get {
                return ResourceManager.GetString("lang_msg_Log_Export_End", resourceCulture);
            }
        }
        
        internal static string lang_msg_Log_Export_Fail {
            get {
                return ResourceManager.GetString("lang_msg_Log_Export_Fail", resourceCulture);
            }
        }
        
        internal static string lang_msg_Log_Export_Start {
            get {
                return ResourceManager.GetString("lang_msg_Log_Export_Start", resourceCulture);
            }
        }
        
        internal static string lang_msg_Log_Export_Success {
            get {
                return ResourceManager.GetString("lang_msg_Log_Export_Success", resourceCulture);
            }
        }
        
        internal static string lang_msg_Log_Export_Timeout {
            get {
                return ResourceManager.GetString("lang_msg_Log_Export_Timeout", resourceCulture);
            }
        }
        
        internal static string lang_msg_Log_Exporting {
            get {
                return ResourceManager.GetString("lang_msg_Log_Exporting", resourceCulture);
            }
        }
        
        internal static string lang_msg_null {
            get {
                return ResourceManager.GetString("lang_msg_null", resourceCulture);
            }
        }
        
        internal static string lang_msg_nullIPorMAC {
            get {
                return ResourceManager.GetString("lang_msg_nullIPorMAC", resourceCulture);
            }
        }
        
        internal static string lang_msg_octetNo {
            get {
                return ResourceManager.GetString("lang_msg_octetNo", resourceCulture);
            }
        }
        
        internal static string lang_msg_searchDe {
            get {
                return ResourceManager.GetString("lang_msg_searchDe", resourceCulture);
            }
        }
        
        internal static string lang_msg_SearchDevErr {
            get {
                return ResourceManager.GetString("lang_msg_SearchDevErr", resourceCulture);
            }
        }
        
        internal static string lang_msg_searchUpDe {
            get {
                return ResourceManager.GetString("lang_msg_searchUpDe", resourceCulture);
            }
        }
        
        internal static string lang_msg_selectBin {
            get {
                return ResourceManager.GetString("lang_msg_selectBin", resourceCulture);
            }
        }
        
        internal static string lang_msg_SelectCanBaudErr {
            get {
                return ResourceManager.GetString("lang_msg_SelectCanBaudErr", resourceCulture);
            }
        }
        
        internal static string lang_msg_SelectDevErr {
            get {
                return ResourceManager.GetString("lang_msg_SelectDevErr", resourceCulture);
            }
        }
        
        internal static string lang_msg_selectERR {
            get {
                return ResourceManager.GetString("lang_msg_selectERR", resourceCulture);
            }
        }
        
        internal static string lang_msg_SendUpRequest {
            get {
                return ResourceManager.GetString("lang_msg_SendUpRequest", resourceCulture);
            }
        }
        
        internal static string lang_msg_startWithErr {
            get {
                return ResourceManager.GetString("lang_msg_startWithErr", resourceCulture);
            }
        }
        
        internal static string lang_msg_staticIPErr {
            get {
                return ResourceManager.GetString("lang_msg_staticIPErr", resourceCulture);
            }
        }
        
        internal static string lang_msg_SubnetErr {
            get {
                return ResourceManager.GetString("lang_msg_SubnetErr", resourceCulture);
            }
        }
        
        internal static string lang_msg_Up_Start {
            get {
                return ResourceManager.GetString("lang_msg_Up_Start", resourceCulture);
            }
        }
        
        internal static string lang_msg_UpEnd {
            get {
                return ResourceManager.GetString("lang_msg_UpEnd", resourceCulture);
            }
        }
        
        internal static string lang_msg_UpFail {
            get {
                return ResourceManager.GetString("lang_msg_UpFail", resourceCulture);
            }
        }
        
        internal static string lang_msg_UpFileNotExist {
            get {
                return ResourceManager.GetString("lang_msg_UpFileNotExist", resourceCulture);
            }
        }
        
        internal static string lang_msg_Uping {
            get {
                return ResourceManager.GetString("lang_msg_Uping", resourceCulture);
            }
        }
        
        internal static string lang_msg_UpSuccess {
            get {
                return ResourceManager.GetString("lang_msg_UpSuccess", resourceCulture);
            }
        }
        
        internal static string lang_msg_UpTimeout {
            get {
                return ResourceManager.GetString("lang_msg_UpTimeout", resourceCulture);
            }
        }
        
        internal static string lang_Upgrade_Hint {
            get {
                return ResourceManager.GetString("lang_Upgrade_Hint", resourceCulture);
            }
        }
        
        internal static string LENGTH {
            get {
                return ResourceManager.GetString("LENGTH", resourceCulture);
            }
        }
        
        internal static string LowData {
            get {
                return ResourceManager.GetString("LowData", resourceCulture);
            }
        }
        
        internal static string LRwakeidleTime {
            get {
                return ResourceManager.GetString("LRwakeidleTime", resourceCulture);
            }
        }
        
        internal static string MODBUS_RTU_MASTER {
            get {
                return ResourceManager.GetString("MODBUS_RTU_MASTER", resourceCulture);
            }
        }
        
        internal static string MODBUS_RTU_SLAVE {
            get {
                return ResourceManager.GetString("MODBUS_RTU_SLAVE", resourceCulture);
            }
        }
        
        internal static string MODBUS_TCP_MASTER {
            get {
                return ResourceManager.GetString("MODBUS_TCP_MASTER", resourceCulture);
            }
        }
        
        internal static string MODBUS_TCP_SLAVE {
            get {
                return ResourceManager.GetString("MODBUS_TCP_SLAVE", resourceCulture);
            }
        }
        
        internal static string ModuleStaticIP {
            get {
                return ResourceManager.GetString("ModuleStaticIP", resourceCulture);
            }
        }
        
        internal static string MqttAccount {
            get {
                return ResourceManager.GetString("MqttAccount", resourceCulture);
            }
        }
        
        internal static string MqttDeviceID {
            get {
                return ResourceManager.GetString("MqttDeviceID", resourceCulture);
            }
        }
        
        internal static string MqttPwd {
            get {
                return ResourceManager.GetString("MqttPwd", resourceCulture);
            }
        }
        
        internal static string MQTTReg {
            get {
                return ResourceManager.GetString("MQTTReg", resourceCulture);
            }
        }
        
        internal static string MSG_CHECKED_FAILED {
            get {
                return ResourceManager.GetString("MSG_CHECKED_FAILED", resourceCulture);
            }
        }
        
        internal static string MSG_DATA_LENGTH {
            get {
                return ResourceManager.GetString("MSG_DATA_LENGTH", resourceCulture);
            }
        }
        
        internal static string MSG_EVEN {
            get {
                return ResourceManager.GetString("MSG_EVEN", resourceCulture);
            }
        }
        
        internal static string MSG_FWUP_FILE_NOT_EXISt {
            get {
                return ResourceManager.GetString("MSG_FWUP_FILE_NOT_EXISt", resourceCulture);
            }
        }
        
        internal static string MSG_FWUP_FILE_OPEN_FAILED {
            get {
                return ResourceManager.GetString("MSG_FWUP_FILE_OPEN_FAILED", resourceCulture);
            }
        }
        
        internal static string MSG_InputRange {
            get {
                return ResourceManager.GetString("MSG_InputRange", resourceCulture);
            }
        }
        
        internal static string MSG_LACK_ENVI {
            get {
                return ResourceManager.GetString("MSG_LACK_ENVI", resourceCulture);
            }
        }
        
        internal static string MSG_MODULE_DETECTED_FAILED {
            get {
                return ResourceManager.GetString("MSG_MODULE_DETECTED_FAILED", resourceCulture);
            }
        }
        
        internal static string MSG_NODE_NUM {
            get {
                return ResourceManager.GetString("MSG_NODE_NUM", resourceCulture);
            }
        }
        
        internal static string MSG_NUM_lET {
            get {
                return ResourceManager.GetString("MSG_NUM_lET", resourceCulture);
            }
        }
        
        internal static string MSG_REPORT_SLOT {
            get {
                return ResourceManager.GetString("MSG_REPORT_SLOT", resourceCulture);
            }
        }
        
        internal static string MSG_REPOWER {
            get {
                return ResourceManager.GetString("MSG_REPOWER", resourceCulture);
            }
        }
        
        internal static string MSG_SOFT_PARAM_FAILED {
            get {
                return ResourceManager.GetString("MSG_SOFT_PARAM_FAILED", resourceCulture);
            }
        }
        
        internal static string MSG_UNRECOGNIZED_MODULES {
            get {
                return ResourceManager.GetString("MSG_UNRECOGNIZED_MODULES", resourceCulture);
            }
        }
        
        internal static string MSG_UPGRADE_INTERRUPT {
            get {
                return ResourceManager.GetString("MSG_UPGRADE_INTERRUPT", resourceCulture);
            }
        }
        
        internal static string MSG_UPGRADE_SUCCESS {
            get {
                return ResourceManager.GetString("MSG_UPGRADE_SUCCESS", resourceCulture);
            }
        }
        
        internal static string MSG_WAKEUP_CYCLE {
            get {
                return ResourceManager.GetString("MSG_WAKEUP_CYCLE", resourceCulture);
            }
        }
        
        internal static string Net {
            get {
                return ResourceManager.GetString("Net", resourceCulture);
            }
        }
        
        internal static string NetConnect {
            get {
                return ResourceManager.GetString("NetConnect", resourceCulture);
            }
        }
        
        internal static string NetSegment_INFO {
            get {
                return ResourceManager.GetString("NetSegment_INFO", resourceCulture);
            }
        }
        
        internal static string NO {
            get {
                return ResourceManager.GetString("NO", resourceCulture);
            }
        }
        
        internal static string NoDataTimeoutRestart {
            get {
                return ResourceManager.GetString("NoDataTimeoutRestart", resourceCulture);
            }
        }
        
        internal static string NodeReportClose {
            get {
                return ResourceManager.GetString("NodeReportClose", resourceCulture);
            }
        }
        
        internal static string NodeReportHint {
            get {
                return ResourceManager.GetString("NodeReportHint", resourceCulture);
            }
        }
        
        internal static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        internal static string OpenedSerial {
            get {
                return ResourceManager.GetString("OpenedSerial", resourceCulture);
            }
        }
        
        internal static string OPERATION {
            get {
                return ResourceManager.GetString("OPERATION", resourceCulture);
            }
        }
        
        internal static string ParamsNoRead {
            get {
                return ResourceManager.GetString("ParamsNoRead", resourceCulture);
            }
        }
        
        internal static string PDO_ID {
            get {
                return ResourceManager.GetString("PDO_ID", resourceCulture);
            }
        }
        
        internal static string PDOPTId {
            get {
                return ResourceManager.GetString("PDOPTId", resourceCulture);
            }
        }
        
        internal static string PNum {
            get {
                return ResourceManager.GetString("PNum", resourceCulture);
            }
        }
        
        internal static string Power {
            get {
                return ResourceManager.GetString("Power", resourceCulture);
            }
        }
        
        internal static string Power1 {
            get {
                return ResourceManager.GetString("Power1", resourceCulture);
            }
        }
        
        internal static string Power2 {
            get {
                return ResourceManager.GetString("Power2", resourceCulture);
            }
        }
        
        internal static string Publish_SubcribeTopic {
            get {
                return ResourceManager.GetString("Publish-SubcribeTopic", resourceCulture);
            }
        }
        
        internal static string Rate {
            get {
                return ResourceManager.GetString("Rate", resourceCulture);
            }
        }
        
        internal static string Rate1 {
            get {
                return ResourceManager.GetString("Rate1", resourceCulture);
            }
        }
        
        internal static string Rate2 {
            get {
                return ResourceManager.GetString("Rate2", resourceCulture);
            }
        }
        
        internal static string RcTimeOut {
            get {
                return ResourceManager.GetString("RcTimeOut", resourceCulture);
            }
        }
        
        internal static string Receive_SubscribeTopic {
            get {
                return ResourceManager.GetString("Receive-SubscribeTopic", resourceCulture);
            }
        }
        
        internal static string REGISTER_ADDRESS {
            get {
                return ResourceManager.GetString("REGISTER_ADDRESS", resourceCulture);
            }
        }
        
        internal static string REGISTER_TYPE {
            get {
                return ResourceManager.GetString("REGISTER_TYPE", resourceCulture);
            }
        }
        
        internal static string RelayGroupNum {
            get {
                return ResourceManager.GetString("RelayGroupNum", resourceCulture);
            }
        }
        
        internal static string RelayRules {
            get {
                return ResourceManager.GetString("RelayRules", resourceCulture);
            }
        }
        
        internal static string RelaySendDelay {
            get {
                return ResourceManager.GetString("RelaySendDelay", resourceCulture);
            }
        }
        
        internal static string REMOTE_FRAME {
            get {
                return ResourceManager.GetString("REMOTE_FRAME", resourceCulture);
            }
        }
        
        internal static string RepeatInterval {
            get {
                return ResourceManager.GetString("RepeatInterval", resourceCulture);
            }
        }
        
        internal static string RepeatNo {
            get {
                return ResourceManager.GetString("RepeatNo", resourceCulture);
            }
        }
        
        internal static string RestoreFactoryHint {
            get {
                return ResourceManager.GetString("RestoreFactoryHint", resourceCulture);
            }
        }
        
        internal static string RFTimeoutRestart {
            get {
                return ResourceManager.GetString("RFTimeoutRestart", resourceCulture);
            }
        }
        
        internal static string SaveCurrentParams {
            get {
                return ResourceManager.GetString("SaveCurrentParams", resourceCulture);
            }
        }
        
        internal static string SaveSuc {
            get {
                return ResourceManager.GetString("SaveSuc", resourceCulture);
            }
        }
        
        internal static string Select_Dev_INFO {
            get {
                return ResourceManager.GetString("Select_Dev_INFO", resourceCulture);
            }
        }
        
        internal static string SelectFileNull {
            get {
                return ResourceManager.GetString("SelectFileNull", resourceCulture);
            }
        }
        
        internal static string Selectfirst {
            get {
                return ResourceManager.GetString("Selectfirst", resourceCulture);
            }
        }
        
        internal static string SelectParamPath {
            get {
                return ResourceManager.GetString("SelectParamPath", resourceCulture);
            }
        }
        
        internal static string SEND_RULES {
            get {
                return ResourceManager.GetString("SEND_RULES", resourceCulture);
            }
        }
        
        internal static string SendTimeout {
            get {
                return ResourceManager.GetString("SendTimeout", resourceCulture);
            }
        }
        
        internal static string SendWaitTime {
            get {
                return ResourceManager.GetString("SendWaitTime", resourceCulture);
            }
        }
        
        internal static string SerialCloseOrFile {
            get {
                return ResourceManager.GetString("SerialCloseOrFile", resourceCulture);
            }
        }
        
        internal static string SerialNotOpen {
            get {
                return ResourceManager.GetString("SerialNotOpen", resourceCulture);
            }
        }
        
        internal static string SerialParamNull {
            get {
                return ResourceManager.GetString("SerialParamNull", resourceCulture);
            }
        }
        
        internal static string SerialPort {
            get {
                return ResourceManager.GetString("SerialPort", resourceCulture);
            }
        }
        
        internal static string SerialPortClose {
            get {
                return ResourceManager.GetString("SerialPortClose", resourceCulture);
            }
        }
        
        internal static string SerialPortOpen {
            get {
                return ResourceManager.GetString("SerialPortOpen", resourceCulture);
            }
        }
        
        internal static string SerialReOpen {
            get {
                return ResourceManager.GetString("SerialReOpen", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_ALI_MQTT_HOST {
            get {
                return ResourceManager.GetString("SERVER_SET_ALI_MQTT_HOST", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_CANHeartbeatdata {
            get {
                return ResourceManager.GetString("SERVER_SET_CANHeartbeatdata", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_Heartbeatdata {
            get {
                return ResourceManager.GetString("SERVER_SET_Heartbeatdata", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_KeyWord {
            get {
                return ResourceManager.GetString("SERVER_SET_KeyWord", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_Localport {
            get {
                return ResourceManager.GetString("SERVER_SET_Localport", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_PackageData {
            get {
                return ResourceManager.GetString("SERVER_SET_PackageData", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_RCTIM {
            get {
                return ResourceManager.GetString("SERVER_SET_RCTIM", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_RegisterData {
            get {
                return ResourceManager.GetString("SERVER_SET_RegisterData", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_Remoteport {
            get {
                return ResourceManager.GetString("SERVER_SET_Remoteport", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_RSTIM {
            get {
                return ResourceManager.GetString("SERVER_SET_RSTIM", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_Searchport {
            get {
                return ResourceManager.GetString("SERVER_SET_Searchport", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_SERVER_IP {
            get {
                return ResourceManager.GetString("SERVER_SET_SERVER_IP", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_SOCKA_LOCAL_PORT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKA_LOCAL_PORT", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_SOCKB_LOCAL_PORT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKB_LOCAL_PORT", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_TCnumber {
            get {
                return ResourceManager.GetString("SERVER_SET_TCnumber", resourceCulture);
            }
        }
        
        internal static string SERVER_SET_TCshtime {
            get {
                return ResourceManager.GetString("SERVER_SET_TCshtime", resourceCulture);
            }
        }
        
        internal static string ServerIpAddress {
            get {
                return ResourceManager.GetString("ServerIpAddress", resourceCulture);
            }
        }
        
        internal static string ServerPort {
            get {
                return ResourceManager.GetString("ServerPort", resourceCulture);
            }
        }
        
        internal static string SET_CONNECT_TYPE {
            get {
                return ResourceManager.GetString("SET_CONNECT_TYPE", resourceCulture);
            }
        }
        
        internal static string SetandSaveParams {
            get {
                return ResourceManager.GetString("SetandSaveParams", resourceCulture);
            }
        }
        
        internal static string SetFail {
            get {
                return ResourceManager.GetString("SetFail", resourceCulture);
            }
        }
        
        internal static string SetSuc {
            get {
                return ResourceManager.GetString("SetSuc", resourceCulture);
            }
        }
        
        internal static string SINGLE_SEND {
            get {
                return ResourceManager.GetString("SINGLE_SEND", resourceCulture);
            }
        }
        
        internal static string SLAVE_ADDRESS {
            get {
                return ResourceManager.GetString("SLAVE_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SLAVE_ID {
            get {
                return ResourceManager.GetString("SLAVE_ID", resourceCulture);
            }
        }
        
        internal static string SMALL_END {
            get {
                return ResourceManager.GetString("SMALL_END", resourceCulture);
            }
        }
        
        internal static string SpByteInterval {
            get {
                return ResourceManager.GetString("SpByteInterval", resourceCulture);
            }
        }
        
        internal static string Specify_ID {
            get {
                return ResourceManager.GetString("Specify ID", resourceCulture);
            }
        }
        
        internal static string SPWaitTime {
            get {
                return ResourceManager.GetString("SPWaitTime", resourceCulture);
            }
        }
        
        internal static string StandardFrame {
            get {
                return ResourceManager.GetString("StandardFrame", resourceCulture);
            }
        }
        
        internal static string STATUS_CommErr {
            get {
                return ResourceManager.GetString("STATUS_CommErr", resourceCulture);
            }
        }
        
        internal static string STATUS_Fail {
            get {
                return ResourceManager.GetString("STATUS_Fail", resourceCulture);
            }
        }
        
        internal static string STATUS_NoStart {
            get {
                return ResourceManager.GetString("STATUS_NoStart", resourceCulture);
            }
        }
        
        internal static string STATUS_Retry {
            get {
                return ResourceManager.GetString("STATUS_Retry", resourceCulture);
            }
        }
        
        internal static string STATUS_Success {
            get {
                return ResourceManager.GetString("STATUS_Success", resourceCulture);
            }
        }
        
        internal static string STATUS_Wait {
            get {
                return ResourceManager.GetString("STATUS_Wait", resourceCulture);
            }
        }
        
        internal static string SubnetMask {
            get {
                return ResourceManager.GetString("SubnetMask", resourceCulture);
            }
        }
        
        internal static string SYNCHRONOUS_CYCLE {
            get {
                return ResourceManager.GetString("SYNCHRONOUS_CYCLE", resourceCulture);
            }
        }
        
        internal static string SYNCHRONOUS_MODE {
            get {
                return ResourceManager.GetString("SYNCHRONOUS_MODE", resourceCulture);
            }
        }
        
        internal static string TaAddress {
            get {
                return ResourceManager.GetString("TaAddress", resourceCulture);
            }
        }
        
        internal static string Timeout_INFO {
            get {
                return ResourceManager.GetString("Timeout_INFO", resourceCulture);
            }
        }
        
        internal static string ToolTipReportCycle {
            get {
                return ResourceManager.GetString("ToolTipReportCycle", resourceCulture);
            }
        }
        
        internal static string ToolTipResendTime {
            get {
                return ResourceManager.GetString("ToolTipResendTime", resourceCulture);
            }
        }
        
        internal static string TRIGGER_FRAME_ID {
            get {
                return ResourceManager.GetString("TRIGGER_FRAME_ID", resourceCulture);
            }
        }
        
        internal static string TRIGGER_FRAME_TYPE {
            get {
                return ResourceManager.GetString("TRIGGER_FRAME_TYPE", resourceCulture);
            }
        }
        
        internal static string txtProductTypeCan112 {
            get {
                return ResourceManager.GetString("txtProductTypeCan112", resourceCulture);
            }
        }
        
        internal static string txtProductTypeCan114 {
            get {
                return ResourceManager.GetString("txtProductTypeCan114", resourceCulture);
            }
        }
        
        internal static string txtProductTypeCan115 {
            get {
                return ResourceManager.GetString("txtProductTypeCan115", resourceCulture);
            }
        }
        
        internal static string txtProductTypeCan316 {
            get {
                return ResourceManager.GetString("txtProductTypeCan316", resourceCulture);
            }
        }
        
        internal static string txtProductTypeCan518 {
            get {
                return ResourceManager.GetString("txtProductTypeCan518", resourceCulture);
            }
        }
        
        internal static string UNIT {
            get {
                return ResourceManager.GetString("UNIT", resourceCulture);
            }
        }
        
        internal static string USRCLOUD_GATEWAY_CLOUD_HEARTED_CYCLE {
            get {
                return ResourceManager.GetString("USRCLOUD_GATEWAY_CLOUD_HEARTED_CYCLE", resourceCulture);
            }
        }
        
        internal static string USRCLOUD_NODE_CLOUD_HEARTED_CYCLE {
            get {
                return ResourceManager.GetString("USRCLOUD_NODE_CLOUD_HEARTED_CYCLE", resourceCulture);
            }
        }
        
        internal static string VARIABLE_ID {
            get {
                return ResourceManager.GetString("VARIABLE_ID", resourceCulture);
            }
        }
        
        internal static string VARIABLE_NAME {
            get {
                return ResourceManager.GetString("VARIABLE_NAME", resourceCulture);
            }
        }
        
        internal static string WaitReplyTime {
            get {
                return ResourceManager.GetString("WaitReplyTime", resourceCulture);
            }
        }
        
        internal static string WakeupData {
            get {
                return ResourceManager.GetString("WakeupData", resourceCulture);
            }
        }
        
        internal static string WakeupInterval {
            get {
                return ResourceManager.GetString("WakeupInterval", resourceCulture);
            }
        }
        
        internal static string WakeupTime {
            get {
                return ResourceManager.GetString("WakeupTime", resourceCulture);
            }
        }
        
        internal static string YES {
            get {
                return ResourceManager.GetString("YES", resourceCulture);
            }
        }
    }
}
