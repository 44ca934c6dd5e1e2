namespace PrisaZa.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files (x86)\\Microsoft Office\\Office14\\PPTVIEW.EXE")]
        public string PPTPath1 {
            get {
                return ((string)(this["PPTPath1"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\Microsoft Office\\Office14\\PPTVIEW.EXE")]
        public string PPTPath2 {
            get {
                return ((string)(this["PPTPath2"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files (x86)\\Microsoft Office\\Office12\\PPTVIEW.EXE")]
        public string PPTPath3 {
            get {
                return ((string)(this["PPTPath3"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\Microsoft Office\\Office12\\PPTVIEW.EXE")]
        public string PPTPath4 {
            get {
                return ((string)(this["PPTPath4"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files (x86)\\Microsoft Office\\Office15\\PPTVIEW.EXE")]
        public string PPTPath5 {
            get {
                return ((string)(this["PPTPath5"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\Microsoft Office\\Office15\\PPTVIEW.EXE")]
        public string PPTPath6 {
            get {
                return ((string)(this["PPTPath6"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files (x86)\\Microsoft Office\\Office10\\PPTVIEW.EXE")]
        public string PPTPath7 {
            get {
                return ((string)(this["PPTPath7"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\Microsoft Office\\Office10\\PPTVIEW.EXE")]
        public string PPTPath8 {
            get {
                return ((string)(this["PPTPath8"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("D:\\Program Files (x86)\\Microsoft Office\\Office14\\PPTVIEW.EXE")]
        public string PPTPath9 {
            get {
                return ((string)(this["PPTPath9"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("D:\\Program Files\\Microsoft Office\\Office14\\PPTVIEW.EXE")]
        public string PPTPath10 {
            get {
                return ((string)(this["PPTPath10"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("D:\\Program Files (x86)\\Microsoft Office\\Office12\\PPTVIEW.EXE")]
        public string PPTPath11 {
            get {
                return ((string)(this["PPTPath11"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("D:\\Program Files\\Microsoft Office\\Office12\\PPTVIEW.EXE")]
        public string PPTPath12 {
            get {
                return ((string)(this["PPTPath12"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("D:\\Program Files (x86)\\Microsoft Office\\Office15\\PPTVIEW.EXE")]
        public string PPTPath13 {
            get {
                return ((string)(this["PPTPath13"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("D:\\Program Files\\Microsoft Office\\Office15\\PPTVIEW.EXE")]
        public string PPTPath14 {
            get {
                return ((string)(this["PPTPath14"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("D:\\Program Files (x86)\\Microsoft Office\\Office10\\PPTVIEW.EXE")]
        public string PPTPath15 {
            get {
                return ((string)(this["PPTPath15"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("D:\\Program Files\\Microsoft Office\\Office10\\PPTVIEW.EXE")]
        public string PPTPath16 {
            get {
                return ((string)(this["PPTPath16"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("17")]
        public string ybar {
            get {
                return ((string)(this["ybar"]));
            }
        }
    }
}
