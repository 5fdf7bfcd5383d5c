namespace Melnotro.Designer.Mcad.InventorAddIn.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseDefaultPath {
            get {
                return ((bool)(this["UseDefaultPath"]));
            }
            set {
                this["UseDefaultPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExportImportPath {
            get {
                return ((string)(this["ExportImportPath"]));
            }
            set {
                this["ExportImportPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ImportedComponentsPath {
            get {
                return ((string)(this["ImportedComponentsPath"]));
            }
            set {
                this["ImportedComponentsPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableCopperCollaboration {
            get {
                return ((bool)(this["EnableCopperCollaboration"]));
            }
            set {
                this["EnableCopperCollaboration"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableViasCollaboration {
            get {
                return ((bool)(this["EnableViasCollaboration"]));
            }
            set {
                this["EnableViasCollaboration"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UpdateVersionToIgnore {
            get {
                return ((string)(this["UpdateVersionToIgnore"]));
            }
            set {
                this["UpdateVersionToIgnore"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal IgnoreComponentsSmallerThanHeight {
            get {
                return ((decimal)(this["IgnoreComponentsSmallerThanHeight"]));
            }
            set {
                this["IgnoreComponentsSmallerThanHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int IgnoreComponentsSmallerThanHeightType {
            get {
                return ((int)(this["IgnoreComponentsSmallerThanHeightType"]));
            }
            set {
                this["IgnoreComponentsSmallerThanHeightType"] = value;
            }
        }
    }
}
