namespace Melnotro.CollaborationPanel.Business.Properties
{
    using System.Reflection;
   
    /// <summary>
    ///   Класс строгой типизации для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически с помощью такого средства, как ResGen 
    // или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LocalizedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Melnotro.CollaborationPanel.Business.Properties.LocalizedStrings", typeof(LocalizedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса привязки времени выполнения.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string _0pullactions {
            get {
                return ResourceManager.GetString("_0pullactions", resourceCulture);
            }
        }

        public static string AllChangesAccepted {
            get {
                return ResourceManager.GetString("AllChangesAccepted", resourceCulture);
            }
        }

        public static string ApplyButtonHeader {
            get {
                return ResourceManager.GetString("ApplyButtonHeader", resourceCulture);
            }
        }

        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        public static string DesignsIdenticalHeader {
            get {
                return ResourceManager.GetString("DesignsIdenticalHeader", resourceCulture);
            }
        }

        public static string ElectricalEngineerTooltip {
            get {
                return ResourceManager.GetString("ElectricalEngineerTooltip", resourceCulture);
            }
        }

        public static string HeaderShareWithMechanicalEngineer {
            get {
                return ResourceManager.GetString("HeaderShareWithMechanicalEngineer", resourceCulture);
            }
        }

        public static string History__0_ {
            get {
                return ResourceManager.GetString("History__0_", resourceCulture);
            }
        }

        public static string LatestFromEcadHeader {
            get {
                return ResourceManager.GetString("LatestFromEcadHeader", resourceCulture);
            }
        }

        public static string LatestFromMcadHeader {
            get {
                return ResourceManager.GetString("LatestFromMcadHeader", resourceCulture);
            }
        }

        public static string LearnMoreButtonHeader {
            get {
                return ResourceManager.GetString("LearnMoreButtonHeader", resourceCulture);
            }
        }

        public static string LicenseUnsupportsCollaboration_Description {
            get {
                return ResourceManager.GetString("LicenseUnsupportsCollaboration_Description", resourceCulture);
            }
        }

        public static string Loadingapplications {
            get {
                return ResourceManager.GetString("Loadingapplications", resourceCulture);
            }
        }

        public static string MechanicalEngineerTooltip {
            get {
                return ResourceManager.GetString("MechanicalEngineerTooltip", resourceCulture);
            }
        }

        public static string MesageCoDesignernoSupportSharedWithMe {
            get {
                return ResourceManager.GetString("MesageCoDesignernoSupportSharedWithMe", resourceCulture);
            }
        }

        public static string MessageConnectToWorkspace {
            get {
                return ResourceManager.GetString("MessageConnectToWorkspace", resourceCulture);
            }
        }

        public static string MessageCurrentLicenseNotIncludeFunctionality {
            get {
                return ResourceManager.GetString("MessageCurrentLicenseNotIncludeFunctionality", resourceCulture);
            }
        }

        public static string MessageItWillTakeFewMoments {
            get {
                return ResourceManager.GetString("MessageItWillTakeFewMoments", resourceCulture);
            }
        }

        public static string MessageMakeProjectOnline {
            get {
                return ResourceManager.GetString("MessageMakeProjectOnline", resourceCulture);
            }
        }

        public static string MessageManagedProjectMustBelongToActiveWorkspace {
            get {
                return ResourceManager.GetString("MessageManagedProjectMustBelongToActiveWorkspace", resourceCulture);
            }
        }

        public static string MessageOnlyPcbProjectsSupported {
            get {
                return ResourceManager.GetString("MessageOnlyPcbProjectsSupported", resourceCulture);
            }
        }

        public static string MessageStartCollaboration {
            get {
                return ResourceManager.GetString("MessageStartCollaboration", resourceCulture);
            }
        }

        public static string NewChangesDetectedHeader {
            get {
                return ResourceManager.GetString("NewChangesDetectedHeader", resourceCulture);
            }
        }

        public static string NoPullActionsECAD {
            get {
                return ResourceManager.GetString("NoPullActionsECAD", resourceCulture);
            }
        }

        public static string NoPullActionsMCAD {
            get {
                return ResourceManager.GetString("NoPullActionsMCAD", resourceCulture);
            }
        }

        public static string NoPushesPlaceholder {
            get {
                return ResourceManager.GetString("NoPushesPlaceholder", resourceCulture);
            }
        }

        public static string OkButtonHeader {
            get {
                return ResourceManager.GetString("OkButtonHeader", resourceCulture);
            }
        }

        public static string PullActions {
            get {
                return ResourceManager.GetString("PullActions", resourceCulture);
            }
        }

        public static string PulledResult {
            get {
                return ResourceManager.GetString("PulledResult", resourceCulture);
            }
        }

        public static string PulledWithWarningsResult {
            get {
                return ResourceManager.GetString("PulledWithWarningsResult", resourceCulture);
            }
        }

        public static string PullFailedResult {
            get {
                return ResourceManager.GetString("PullFailedResult", resourceCulture);
            }
        }

        public static string PushedResult {
            get {
                return ResourceManager.GetString("PushedResult", resourceCulture);
            }
        }

        public static string PushedWithWarningsResult {
            get {
                return ResourceManager.GetString("PushedWithWarningsResult", resourceCulture);
            }
        }

        public static string PushFailedResult {
            get {
                return ResourceManager.GetString("PushFailedResult", resourceCulture);
            }
        }

        public static string PushValidationIssues {
            get {
                return ResourceManager.GetString("PushValidationIssues", resourceCulture);
            }
        }

        public static string ShowAcceptedChanges__0_ {
            get {
                return ResourceManager.GetString("ShowAcceptedChanges__0_", resourceCulture);
            }
        }

        public static string ShowMoreButtonHeader {
            get {
                return ResourceManager.GetString("ShowMoreButtonHeader", resourceCulture);
            }
        }

        public static string UpgradeToProButtonHeader {
            get {
                return ResourceManager.GetString("UpgradeToProButtonHeader", resourceCulture);
            }
        }
    }
}
