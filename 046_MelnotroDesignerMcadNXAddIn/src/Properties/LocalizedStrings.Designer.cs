namespace Melnotro.Designer.Mcad.NXAddIn.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalizedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Melnotro.Designer.Mcad.NXAddIn.Properties.LocalizedStrings", typeof(LocalizedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BoardArea0 {
            get {
                return ResourceManager.GetString("BoardArea0", resourceCulture);
            }
        }
        
        internal static string BoardOutline {
            get {
                return ResourceManager.GetString("BoardOutline", resourceCulture);
            }
        }
        
        internal static string BoardRegion0 {
            get {
                return ResourceManager.GetString("BoardRegion0", resourceCulture);
            }
        }
        
        internal static string CannotCreateBoardBody {
            get {
                return ResourceManager.GetString("CannotCreateBoardBody", resourceCulture);
            }
        }
        
        internal static string CloseActiveSketch {
            get {
                return ResourceManager.GetString("CloseActiveSketch", resourceCulture);
            }
        }
        
        internal static string CoDesigner {
            get {
                return ResourceManager.GetString("CoDesigner", resourceCulture);
            }
        }
        
        internal static string Cutout0 {
            get {
                return ResourceManager.GetString("Cutout0", resourceCulture);
            }
        }
        
        internal static string FoldUnfoldRootAssembly {
            get {
                return ResourceManager.GetString("FoldUnfoldRootAssembly", resourceCulture);
            }
        }
        
        internal static string MessageBoardPartIsNotActiveToCreateCutout {
            get {
                return ResourceManager.GetString("MessageBoardPartIsNotActiveToCreateCutout", resourceCulture);
            }
        }
        
        internal static string MessageBoardPartIsNotActiveToCreateHole {
            get {
                return ResourceManager.GetString("MessageBoardPartIsNotActiveToCreateHole", resourceCulture);
            }
        }
        
        internal static string MessageBoardPartIsNotActiveToCreateKeepout {
            get {
                return ResourceManager.GetString("MessageBoardPartIsNotActiveToCreateKeepout", resourceCulture);
            }
        }
        
        internal static string MessageBoardPartIsNotActiveToCreateTextnote {
            get {
                return ResourceManager.GetString("MessageBoardPartIsNotActiveToCreateTextnote", resourceCulture);
            }
        }
        
        internal static string MessageBoardPartIsNotActiveToFoldUnfold {
            get {
                return ResourceManager.GetString("MessageBoardPartIsNotActiveToFoldUnfold", resourceCulture);
            }
        }
        
        internal static string MessageCannotAddBoardPartToAssembly {
            get {
                return ResourceManager.GetString("MessageCannotAddBoardPartToAssembly", resourceCulture);
            }
        }
        
        internal static string MessageCannotAddComponentPartToAssembly {
            get {
                return ResourceManager.GetString("MessageCannotAddComponentPartToAssembly", resourceCulture);
            }
        }
        
        internal static string MessageCannotApplyPropertiesChangeForComponent0 {
            get {
                return ResourceManager.GetString("MessageCannotApplyPropertiesChangeForComponent0", resourceCulture);
            }
        }
        
        internal static string MessageCannotCreateBoardPart {
            get {
                return ResourceManager.GetString("MessageCannotCreateBoardPart", resourceCulture);
            }
        }
        
        internal static string MessageCannotCreateComponentPart {
            get {
                return ResourceManager.GetString("MessageCannotCreateComponentPart", resourceCulture);
            }
        }
        
        internal static string MessageCannotCreateCopperFeature {
            get {
                return ResourceManager.GetString("MessageCannotCreateCopperFeature", resourceCulture);
            }
        }
        
        internal static string MessageCannotGetPropertiesAndPlacementForBoardArea0 {
            get {
                return ResourceManager.GetString("MessageCannotGetPropertiesAndPlacementForBoardArea0", resourceCulture);
            }
        }
        
        internal static string MessageCantAddCopperPart {
            get {
                return ResourceManager.GetString("MessageCantAddCopperPart", resourceCulture);
            }
        }
        
        internal static string MessageCantCreateBoardCutoutFeature {
            get {
                return ResourceManager.GetString("MessageCantCreateBoardCutoutFeature", resourceCulture);
            }
        }
        
        internal static string MessageCantCreateBoardOutlineExtrudeFeature {
            get {
                return ResourceManager.GetString("MessageCantCreateBoardOutlineExtrudeFeature", resourceCulture);
            }
        }
        
        internal static string MessageCantCreateHoleFeature {
            get {
                return ResourceManager.GetString("MessageCantCreateHoleFeature", resourceCulture);
            }
        }
        
        internal static string MessageCantCreateKeepoutFeature {
            get {
                return ResourceManager.GetString("MessageCantCreateKeepoutFeature", resourceCulture);
            }
        }
        
        internal static string MessageCantEditBoardThickness {
            get {
                return ResourceManager.GetString("MessageCantEditBoardThickness", resourceCulture);
            }
        }
        
        internal static string MessageCantFindBoardOutlineFeature {
            get {
                return ResourceManager.GetString("MessageCantFindBoardOutlineFeature", resourceCulture);
            }
        }
        
        internal static string MessageCantFindWorkingPart {
            get {
                return ResourceManager.GetString("MessageCantFindWorkingPart", resourceCulture);
            }
        }
        
        internal static string MessageCavityIgnoredNoIntersectionWithBoard {
            get {
                return ResourceManager.GetString("MessageCavityIgnoredNoIntersectionWithBoard", resourceCulture);
            }
        }
        
        internal static string MessageFailedToImportComponentFromParasolid0 {
            get {
                return ResourceManager.GetString("MessageFailedToImportComponentFromParasolid0", resourceCulture);
            }
        }
        
        internal static string MessageFailedToUpdateComponentParameters0 {
            get {
                return ResourceManager.GetString("MessageFailedToUpdateComponentParameters0", resourceCulture);
            }
        }
        
        internal static string MessageFolderIsNotValid {
            get {
                return ResourceManager.GetString("MessageFolderIsNotValid", resourceCulture);
            }
        }
        
        internal static string MessageMicroSegmentsFixed {
            get {
                return ResourceManager.GetString("MessageMicroSegmentsFixed", resourceCulture);
            }
        }
        
        internal static string MessageNoActivePartToAddEnclosure {
            get {
                return ResourceManager.GetString("MessageNoActivePartToAddEnclosure", resourceCulture);
            }
        }
        
        internal static string MessageNoWorkingPartForBoard {
            get {
                return ResourceManager.GetString("MessageNoWorkingPartForBoard", resourceCulture);
            }
        }
        
        internal static string MessageSplinesAreNotSupported0 {
            get {
                return ResourceManager.GetString("MessageSplinesAreNotSupported0", resourceCulture);
            }
        }
        
        internal static string MessageTitleActivateBoardPartToAddPcbFeature {
            get {
                return ResourceManager.GetString("MessageTitleActivateBoardPartToAddPcbFeature", resourceCulture);
            }
        }
        
        internal static string MessageTitleActivatePartToAddEnclosure {
            get {
                return ResourceManager.GetString("MessageTitleActivatePartToAddEnclosure", resourceCulture);
            }
        }
        
        internal static string MessageUnableToCreateSketch {
            get {
                return ResourceManager.GetString("MessageUnableToCreateSketch", resourceCulture);
            }
        }
        
        internal static string MessageWrongParametersMappingFileFormatNoAttribute012 {
            get {
                return ResourceManager.GetString("MessageWrongParametersMappingFileFormatNoAttribute012", resourceCulture);
            }
        }
        
        internal static string NX {
            get {
                return ResourceManager.GetString("NX", resourceCulture);
            }
        }
        
        internal static string Pcb0NotSent {
            get {
                return ResourceManager.GetString("Pcb0NotSent", resourceCulture);
            }
        }
        
        internal static string TheFollowingFeaturesNotSupported0 {
            get {
                return ResourceManager.GetString("TheFollowingFeaturesNotSupported0", resourceCulture);
            }
        }
        
        internal static string WarningAattributeNotDefinedParametersMapping01 {
            get {
                return ResourceManager.GetString("WarningAattributeNotDefinedParametersMapping01", resourceCulture);
            }
        }
        
        internal static string WarningSaveTeamcenterMixedMode {
            get {
                return ResourceManager.GetString("WarningSaveTeamcenterMixedMode", resourceCulture);
            }
        }
    }
}
