namespace Repetrel.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection settings {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["settings"]));
            }
            set {
                this["settings"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BleHead0 {
            get {
                return ((string)(this["BleHead0"]));
            }
            set {
                this["BleHead0"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BleHead1 {
            get {
                return ((string)(this["BleHead1"]));
            }
            set {
                this["BleHead1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BleHead2 {
            get {
                return ((string)(this["BleHead2"]));
            }
            set {
                this["BleHead2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BleHead3 {
            get {
                return ((string)(this["BleHead3"]));
            }
            set {
                this["BleHead3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BleHead4 {
            get {
                return ((string)(this["BleHead4"]));
            }
            set {
                this["BleHead4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BleHead5 {
            get {
                return ((string)(this["BleHead5"]));
            }
            set {
                this["BleHead5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BleHead6 {
            get {
                return ((string)(this["BleHead6"]));
            }
            set {
                this["BleHead6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BleHead7 {
            get {
                return ((string)(this["BleHead7"]));
            }
            set {
                this["BleHead7"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BleHead8 {
            get {
                return ((string)(this["BleHead8"]));
            }
            set {
                this["BleHead8"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BleHead9 {
            get {
                return ((string)(this["BleHead9"]));
            }
            set {
                this["BleHead9"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string PrinterBaudRate {
            get {
                return ((string)(this["PrinterBaudRate"]));
            }
            set {
                this["PrinterBaudRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OFF")]
        public string ComportName {
            get {
                return ((string)(this["ComportName"]));
            }
            set {
                this["ComportName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AuxPrinterBaudRate {
            get {
                return ((string)(this["AuxPrinterBaudRate"]));
            }
            set {
                this["AuxPrinterBaudRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OFF")]
        public string AuxComportName {
            get {
                return ((string)(this["AuxComportName"]));
            }
            set {
                this["AuxComportName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NetworkAddress {
            get {
                return ((string)(this["NetworkAddress"]));
            }
            set {
                this["NetworkAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BinFolderAddress {
            get {
                return ((string)(this["BinFolderAddress"]));
            }
            set {
                this["BinFolderAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastGcodeFileOpened {
            get {
                return ((string)(this["lastGcodeFileOpened"]));
            }
            set {
                this["lastGcodeFileOpened"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastStlFileOpened {
            get {
                return ((string)(this["lastStlFileOpened"]));
            }
            set {
                this["lastStlFileOpened"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MyEmailAddress {
            get {
                return ((string)(this["MyEmailAddress"]));
            }
            set {
                this["MyEmailAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DxfDefaultDirectory {
            get {
                return ((string)(this["DxfDefaultDirectory"]));
            }
            set {
                this["DxfDefaultDirectory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RecentDxfFileNAMES {
            get {
                return ((string)(this["RecentDxfFileNAMES"]));
            }
            set {
                this["RecentDxfFileNAMES"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GcodeDictionaryPathName {
            get {
                return ((string)(this["GcodeDictionaryPathName"]));
            }
            set {
                this["GcodeDictionaryPathName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("slicr3")]
        public string defaultSlicer {
            get {
                return ((string)(this["defaultSlicer"]));
            }
            set {
                this["defaultSlicer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Cyan")]
        public global::System.Drawing.Color Extruder1Color {
            get {
                return ((global::System.Drawing.Color)(this["Extruder1Color"]));
            }
            set {
                this["Extruder1Color"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Lime")]
        public global::System.Drawing.Color Extruder2Color {
            get {
                return ((global::System.Drawing.Color)(this["Extruder2Color"]));
            }
            set {
                this["Extruder2Color"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Magenta")]
        public global::System.Drawing.Color Extruder3Color {
            get {
                return ((global::System.Drawing.Color)(this["Extruder3Color"]));
            }
            set {
                this["Extruder3Color"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ivory")]
        public global::System.Drawing.Color Extruder4Color {
            get {
                return ((global::System.Drawing.Color)(this["Extruder4Color"]));
            }
            set {
                this["Extruder4Color"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Lavender")]
        public global::System.Drawing.Color Extruder5Color {
            get {
                return ((global::System.Drawing.Color)(this["Extruder5Color"]));
            }
            set {
                this["Extruder5Color"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color Extruder21Color {
            get {
                return ((global::System.Drawing.Color)(this["Extruder21Color"]));
            }
            set {
                this["Extruder21Color"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Plum")]
        public global::System.Drawing.Color Extruder22Color {
            get {
                return ((global::System.Drawing.Color)(this["Extruder22Color"]));
            }
            set {
                this["Extruder22Color"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color Extruder23Color {
            get {
                return ((global::System.Drawing.Color)(this["Extruder23Color"]));
            }
            set {
                this["Extruder23Color"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WhiteSmoke")]
        public global::System.Drawing.Color Extruder24Color {
            get {
                return ((global::System.Drawing.Color)(this["Extruder24Color"]));
            }
            set {
                this["Extruder24Color"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Aqua")]
        public global::System.Drawing.Color Extruder25Color {
            get {
                return ((global::System.Drawing.Color)(this["Extruder25Color"]));
            }
            set {
                this["Extruder25Color"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CurrentRecipeName {
            get {
                return ((string)(this["CurrentRecipeName"]));
            }
            set {
                this["CurrentRecipeName"] = value;
            }
        }
    }
}
