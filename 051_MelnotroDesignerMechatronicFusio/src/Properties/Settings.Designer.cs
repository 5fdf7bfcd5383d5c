namespace Melnotro.Designer.Mechatronic.FusionAddIn.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.7.0.0")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultComponentsDirectory {
            get {
                return ((string)(this["DefaultComponentsDirectory"]));
            }
            set {
                this["DefaultComponentsDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IdDefaultComponentsDirectory {
            get {
                return ((string)(this["IdDefaultComponentsDirectory"]));
            }
            set {
                this["IdDefaultComponentsDirectory"] = value;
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
