namespace Melnotro.Designer.Mechatronic.Contracts.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the strings in LocalizedStrings.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalizedStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal LocalizedStrings() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Melnotro.Designer.Mechatronic.Contracts.Properties.LocalizedStrings", typeof(LocalizedStrings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string MultiboardDisplayType {
            get {
                return ResourceManager.GetString("MultiboardDisplayType", resourceCulture);
            }
        }

        internal static string HarnessDisplayType {
            get {
                return ResourceManager.GetString("HarnessDisplayType", resourceCulture);
            }
        }

        internal static string PcbDisplayType {
            get {
                return ResourceManager.GetString("PcbDisplayType", resourceCulture);
            }
        }

        internal static string MassPerLengthParameterIgnoredWarning01 {
            get {
                return ResourceManager.GetString("MassPerLengthParameterIgnoredWarning01", resourceCulture);
            }
        }

        internal static string ParameterValueNotReadableWarning {
            get {
                return ResourceManager.GetString("ParameterValueNotReadableWarning", resourceCulture);
            }
        }

        internal static string LengthUnitNotReadableWarning {
            get {
                return ResourceManager.GetString("LengthUnitNotReadableWarning", resourceCulture);
            }
        }
    }
}
