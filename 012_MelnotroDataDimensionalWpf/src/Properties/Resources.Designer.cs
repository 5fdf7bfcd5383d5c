namespace Melnotro.Data.Dimensional.Wpf.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Melnotro.Data.Dimensional.Wpf.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        /// <summary>Looks up a localized string similar to Automatic.</summary>
        internal static string AutoUnit {
            get { return ResourceManager.GetString("AutoUnit", resourceCulture); }
        }
        
        /// <summary>Looks up a localized string similar to Automatic ({0}).</summary>
        internal static string AutoUnitBySystem {
            get { return ResourceManager.GetString("AutoUnitBySystem", resourceCulture); }
        }
        
        /// <summary>Looks up a localized string similar to No conversion.</summary>
        internal static string NoConversion {
            get { return ResourceManager.GetString("NoConversion", resourceCulture); }
        }
        
        /// <summary>Looks up a localized string similar to (no designator).</summary>
        internal static string NoUnitDesignator {
            get { return ResourceManager.GetString("NoUnitDesignator", resourceCulture); }
        }
    }
}
