namespace VxCAN_Utility_V1._0.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string COM_SearchCOMPorts {
            get {
                return ((string)(this["COM_SearchCOMPorts"]));
            }
            set {
                this["COM_SearchCOMPorts"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("115200;")]
        public string COM_SearchBaudRate {
            get {
                return ((string)(this["COM_SearchBaudRate"]));
            }
            set {
                this["COM_SearchBaudRate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8;")]
        public string COM_SearchDataBit {
            get {
                return ((string)(this["COM_SearchDataBit"]));
            }
            set {
                this["COM_SearchDataBit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1;")]
        public string COM_SearchStopBit {
            get {
                return ((string)(this["COM_SearchStopBit"]));
            }
            set {
                this["COM_SearchStopBit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0;")]
        public string COM_SearchParity {
            get {
                return ((string)(this["COM_SearchParity"]));
            }
            set {
                this["COM_SearchParity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0;")]
        public string COM_SearchCheckSum {
            get {
                return ((string)(this["COM_SearchCheckSum"]));
            }
            set {
                this["COM_SearchCheckSum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsSearchUARTCAN {
            get {
                return ((bool)(this["IsSearchUARTCAN"]));
            }
            set {
                this["IsSearchUARTCAN"] = value;
            }
        }
    }
}
