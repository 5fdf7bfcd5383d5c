namespace Melnotro.Designer.Mechatronic.Plugin.Common.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LocalizedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings", typeof(LocalizedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string _0ofdevice1 {
            get {
                return ResourceManager.GetString("_0ofdevice1", resourceCulture);
            }
        }
        
        public static string _0Pullactions {
            get {
                return ResourceManager.GetString("_0Pullactions", resourceCulture);
            }
        }
        
        public static string ActiveDocNotLinkedWithPCB {
            get {
                return ResourceManager.GetString("ActiveDocNotLinkedWithPCB", resourceCulture);
            }
        }
        
        public static string ActPCBAssemblyLinkedAnother {
            get {
                return ResourceManager.GetString("ActPCBAssemblyLinkedAnother", resourceCulture);
            }
        }
        
        public static string AdditionalComments {
            get {
                return ResourceManager.GetString("AdditionalComments", resourceCulture);
            }
        }
        
        public static string AllChangesAccepted {
            get {
                return ResourceManager.GetString("AllChangesAccepted", resourceCulture);
            }
        }
        
        public static string AllLayers {
            get {
                return ResourceManager.GetString("AllLayers", resourceCulture);
            }
        }
        
        public static string MelnotroCoDesigner {
            get {
                return ResourceManager.GetString("MelnotroCoDesigner", resourceCulture);
            }
        }
        
        public static string MelnotroCodesignerSettings {
            get {
                return ResourceManager.GetString("MelnotroCodesignerSettings", resourceCulture);
            }
        }
        
        public static string MelnotroCoDesignerVariantSelection {
            get {
                return ResourceManager.GetString("MelnotroCoDesignerVariantSelection", resourceCulture);
            }
        }
        
        public static string ApplyButtonHeader {
            get {
                return ResourceManager.GetString("ApplyButtonHeader", resourceCulture);
            }
        }
        
        public static string AssemblyIsLinkedToDifferentServer {
            get {
                return ResourceManager.GetString("AssemblyIsLinkedToDifferentServer", resourceCulture);
            }
        }
        
        public static string BoardAreas__0_ {
            get {
                return ResourceManager.GetString("BoardAreas__0_", resourceCulture);
            }
        }
        
        public static string BoardAreasHeader {
            get {
                return ResourceManager.GetString("BoardAreasHeader", resourceCulture);
            }
        }
        
        public static string BoardAreasTooltip {
            get {
                return ResourceManager.GetString("BoardAreasTooltip", resourceCulture);
            }
        }
        
        public static string BoardTypeChanged {
            get {
                return ResourceManager.GetString("BoardTypeChanged", resourceCulture);
            }
        }
        
        public static string BottomFace {
            get {
                return ResourceManager.GetString("BottomFace", resourceCulture);
            }
        }
        
        public static string Build3dGeometryForCopper {
            get {
                return ResourceManager.GetString("Build3dGeometryForCopper", resourceCulture);
            }
        }
        
        public static string BuildViasGeometry {
            get {
                return ResourceManager.GetString("BuildViasGeometry", resourceCulture);
            }
        }
        
        public static string ButtonBuildAnyway {
            get {
                return ResourceManager.GetString("ButtonBuildAnyway", resourceCulture);
            }
        }
        
        public static string ButtonOpenSettings {
            get {
                return ResourceManager.GetString("ButtonOpenSettings", resourceCulture);
            }
        }
        
        public static string BySigningInYouAgreeWith {
            get {
                return ResourceManager.GetString("BySigningInYouAgreeWith", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string ChooseBoardVariant {
            get {
                return ResourceManager.GetString("ChooseBoardVariant", resourceCulture);
            }
        }
        
        public static string ClickToSeeWhatsNew {
            get {
                return ResourceManager.GetString("ClickToSeeWhatsNew", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string CombinationUsernamePasswordIncorrect {
            get {
                return ResourceManager.GetString("CombinationUsernamePasswordIncorrect", resourceCulture);
            }
        }
        
        public static string CommonFolderForModels {
            get {
                return ResourceManager.GetString("CommonFolderForModels", resourceCulture);
            }
        }
        
        public static string Component_0_located_out_of_board_in_negative_coordinates {
            get {
                return ResourceManager.GetString("Component_0_located_out_of_board_in_negative_coordinates", resourceCulture);
            }
        }
        
        public static string ComponentWasMovedHoweverThereAreConstraints {
            get {
                return ResourceManager.GetString("ComponentWasMovedHoweverThereAreConstraints", resourceCulture);
            }
        }
        
        public static string CopperGeometryTooltip {
            get {
                return ResourceManager.GetString("CopperGeometryTooltip", resourceCulture);
            }
        }
        
        public static string Creating_holes_cutouts_for_RF_requires_manual_acions {
            get {
                return ResourceManager.GetString("Creating_holes_cutouts_for_RF_requires_manual_acions", resourceCulture);
            }
        }
        
        public static string CustomCoordinateSystemForPlacementMcadComponents {
            get {
                return ResourceManager.GetString("CustomCoordinateSystemForPlacementMcadComponents", resourceCulture);
            }
        }
        
        public static string DesignsIdenticalHeader {
            get {
                return ResourceManager.GetString("DesignsIdenticalHeader", resourceCulture);
            }
        }
        
        public static string Disclaim {
            get {
                return ResourceManager.GetString("Disclaim", resourceCulture);
            }
        }
        
        public static string DoNotShowAgain {
            get {
                return ResourceManager.GetString("DoNotShowAgain", resourceCulture);
            }
        }
        
        public static string DontHaveAccount {
            get {
                return ResourceManager.GetString("DontHaveAccount", resourceCulture);
            }
        }
        
        public static string DoYouAgreeDownloadAndInstall {
            get {
                return ResourceManager.GetString("DoYouAgreeDownloadAndInstall", resourceCulture);
            }
        }
        
        public static string ElectricalEngineerTooltip {
            get {
                return ResourceManager.GetString("ElectricalEngineerTooltip", resourceCulture);
            }
        }
        
        public static string EmailWatermark {
            get {
                return ResourceManager.GetString("EmailWatermark", resourceCulture);
            }
        }
        
        public static string Enclosure_cant_be_resolved_0_ {
            get {
                return ResourceManager.GetString("Enclosure_cant_be_resolved_0_", resourceCulture);
            }
        }
        
        public static string EnclosureBodies__0_ {
            get {
                return ResourceManager.GetString("EnclosureBodies__0_", resourceCulture);
            }
        }
        
        public static string EnclosureBodiesHeader {
            get {
                return ResourceManager.GetString("EnclosureBodiesHeader", resourceCulture);
            }
        }
        
        public static string EnclosureTooltip {
            get {
                return ResourceManager.GetString("EnclosureTooltip", resourceCulture);
            }
        }
        
        public static string ErrorPcbWasNotPushedFromEcad {
            get {
                return ResourceManager.GetString("ErrorPcbWasNotPushedFromEcad", resourceCulture);
            }
        }
        
        public static string FacebookButtonHeader {
            get {
                return ResourceManager.GetString("FacebookButtonHeader", resourceCulture);
            }
        }
        
        public static string Failed_add_component__0_ {
            get {
                return ResourceManager.GetString("Failed_add_component__0_", resourceCulture);
            }
        }
        
        public static string FailedRevision01Tooltip {
            get {
                return ResourceManager.GetString("FailedRevision01Tooltip", resourceCulture);
            }
        }
        
        public static string FlatFolderStructure {
            get {
                return ResourceManager.GetString("FlatFolderStructure", resourceCulture);
            }
        }
        
        public static string ForgotPasswordButtonHeader {
            get {
                return ResourceManager.GetString("ForgotPasswordButtonHeader", resourceCulture);
            }
        }
        
        public static string GoogleButtonHeader {
            get {
                return ResourceManager.GetString("GoogleButtonHeader", resourceCulture);
            }
        }
        
        public static string History {
            get {
                return ResourceManager.GetString("History", resourceCulture);
            }
        }
        
        public static string History__0_ {
            get {
                return ResourceManager.GetString("History__0_", resourceCulture);
            }
        }
        
        public static string IgnoreComponentsSmallerThan {
            get {
                return ResourceManager.GetString("IgnoreComponentsSmallerThan", resourceCulture);
            }
        }
        
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        public static string InformationDefaultTemplates {
            get {
                return ResourceManager.GetString("InformationDefaultTemplates", resourceCulture);
            }
        }
        
        public static string IsAvailable {
            get {
                return ResourceManager.GetString("IsAvailable", resourceCulture);
            }
        }
        
        public static string LastPushedfromECAD {
            get {
                return ResourceManager.GetString("LastPushedfromECAD", resourceCulture);
            }
        }
        
        public static string LastsavedinECAD {
            get {
                return ResourceManager.GetString("LastsavedinECAD", resourceCulture);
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
        
        public static string LinkMultiboardButtonHeader {
            get {
                return ResourceManager.GetString("LinkMultiboardButtonHeader", resourceCulture);
            }
        }
        
        public static string Loadingapplications {
            get {
                return ResourceManager.GetString("Loadingapplications", resourceCulture);
            }
        }
        
        public static string Login3Symbols {
            get {
                return ResourceManager.GetString("Login3Symbols", resourceCulture);
            }
        }
        
        public static string Mechanical_entity_cant_be_resolved_0 {
            get {
                return ResourceManager.GetString("Mechanical_entity_cant_be_resolved_0", resourceCulture);
            }
        }
        
        public static string MechanicalEngineerTooltip {
            get {
                return ResourceManager.GetString("MechanicalEngineerTooltip", resourceCulture);
            }
        }
        
        public static string Message_adding__0_components_performance_issues {
            get {
                return ResourceManager.GetString("Message_adding__0_components_performance_issues", resourceCulture);
            }
        }
        
        public static string MessageActiveProjectPartsForEnclosureCannotBeSelected {
            get {
                return ResourceManager.GetString("MessageActiveProjectPartsForEnclosureCannotBeSelected", resourceCulture);
            }
        }
        
        public static string MessageCannotFindActiveDocument {
            get {
                return ResourceManager.GetString("MessageCannotFindActiveDocument", resourceCulture);
            }
        }
        
        public static string MessageCantAccessPngDecal {
            get {
                return ResourceManager.GetString("MessageCantAccessPngDecal", resourceCulture);
            }
        }
        
        public static string MessageCurrentDocumentIsPCBAssemblyCannotAddToEnclosure {
            get {
                return ResourceManager.GetString("MessageCurrentDocumentIsPCBAssemblyCannotAddToEnclosure", resourceCulture);
            }
        }
        
        public static string MessageDecalSizeIsTooLarge {
            get {
                return ResourceManager.GetString("MessageDecalSizeIsTooLarge", resourceCulture);
            }
        }
        
        public static string MessageEnclosureWasUpdatedForMultiboard {
            get {
                return ResourceManager.GetString("MessageEnclosureWasUpdatedForMultiboard", resourceCulture);
            }
        }
        
        public static string MessageEnclosureWasUpdatedForPcb {
            get {
                return ResourceManager.GetString("MessageEnclosureWasUpdatedForPcb", resourceCulture);
            }
        }
        
        public static string MessageItWillTakeFewMoments {
            get {
                return ResourceManager.GetString("MessageItWillTakeFewMoments", resourceCulture);
            }
        }
        
        public static string MessageModelWasNotProperlyImported {
            get {
                return ResourceManager.GetString("MessageModelWasNotProperlyImported", resourceCulture);
            }
        }
        
        public static string MessageModelWasNotProperlyImportedWhileReplacing {
            get {
                return ResourceManager.GetString("MessageModelWasNotProperlyImportedWhileReplacing", resourceCulture);
            }
        }
        
        public static string MessageNoDesignPushedFromECAD {
            get {
                return ResourceManager.GetString("MessageNoDesignPushedFromECAD", resourceCulture);
            }
        }
        
        public static string MessageNoRF10BackpushSupport {
            get {
                return ResourceManager.GetString("MessageNoRF10BackpushSupport", resourceCulture);
            }
        }
        
        public static string MessagePartsForEnclosureWereNotSelected {
            get {
                return ResourceManager.GetString("MessagePartsForEnclosureWereNotSelected", resourceCulture);
            }
        }
        
        public static string MessageRFnotSupported {
            get {
                return ResourceManager.GetString("MessageRFnotSupported", resourceCulture);
            }
        }
        
        public static string MessageThereIsNoActivePCB {
            get {
                return ResourceManager.GetString("MessageThereIsNoActivePCB", resourceCulture);
            }
        }
        
        public static string MessageThereIsNoPcbProjectOpenedInCoDesigner {
            get {
                return ResourceManager.GetString("MessageThereIsNoPcbProjectOpenedInCoDesigner", resourceCulture);
            }
        }
        
        public static string MessageUnableCreateOrUpdateBoardOriginPlanes {
            get {
                return ResourceManager.GetString("MessageUnableCreateOrUpdateBoardOriginPlanes", resourceCulture);
            }
        }
        
        public static string MessageWarnSVGIsCorrepted {
            get {
                return ResourceManager.GetString("MessageWarnSVGIsCorrepted", resourceCulture);
            }
        }
        
        public static string MultiboardDefinitionHeader {
            get {
                return ResourceManager.GetString("MultiboardDefinitionHeader", resourceCulture);
            }
        }
        
        public static string MyProfileButtonHeader {
            get {
                return ResourceManager.GetString("MyProfileButtonHeader", resourceCulture);
            }
        }
        
        public static string NewChangesDetectedHeader {
            get {
                return ResourceManager.GetString("NewChangesDetectedHeader", resourceCulture);
            }
        }
        
        public static string NexusLicenseNeeded {
            get {
                return ResourceManager.GetString("NexusLicenseNeeded", resourceCulture);
            }
        }
        
        public static string NexusLicenseNeededDetails {
            get {
                return ResourceManager.GetString("NexusLicenseNeededDetails", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoBoardAreasPlaceholder {
            get {
                return ResourceManager.GetString("NoBoardAreasPlaceholder", resourceCulture);
            }
        }
        
        public static string NoEnclosureItemsPlaceholder {
            get {
                return ResourceManager.GetString("NoEnclosureItemsPlaceholder", resourceCulture);
            }
        }
        
        public static string NoPcbToWorkWith {
            get {
                return ResourceManager.GetString("NoPcbToWorkWith", resourceCulture);
            }
        }
        
        public static string NoPullactionsECAD {
            get {
                return ResourceManager.GetString("NoPullactionsECAD", resourceCulture);
            }
        }
        
        public static string NoPullactionsMCAD {
            get {
                return ResourceManager.GetString("NoPullactionsMCAD", resourceCulture);
            }
        }
        
        public static string NoPushesPlaceholder {
            get {
                return ResourceManager.GetString("NoPushesPlaceholder", resourceCulture);
            }
        }
        
        public static string NotLatestVersion {
            get {
                return ResourceManager.GetString("NotLatestVersion", resourceCulture);
            }
        }
        
        public static string NoVariantSelectedHeader {
            get {
                return ResourceManager.GetString("NoVariantSelectedHeader", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string OkButtonHeader {
            get {
                return ResourceManager.GetString("OkButtonHeader", resourceCulture);
            }
        }
        
        public static string Only_part_can_be_chosed_as_enclosure {
            get {
                return ResourceManager.GetString("Only_part_can_be_chosed_as_enclosure", resourceCulture);
            }
        }
        
        public static string OpenMelnotroDemo {
            get {
                return ResourceManager.GetString("OpenMelnotroDemo", resourceCulture);
            }
        }
        
        public static string OpenAnotherOrSwitch {
            get {
                return ResourceManager.GetString("OpenAnotherOrSwitch", resourceCulture);
            }
        }
        
        public static string OpenExistingDocFromServer {
            get {
                return ResourceManager.GetString("OpenExistingDocFromServer", resourceCulture);
            }
        }
        
        public static string OpenExistingWithPCB {
            get {
                return ResourceManager.GetString("OpenExistingWithPCB", resourceCulture);
            }
        }
        
        public static string OpenPullExistingDocFromServer {
            get {
                return ResourceManager.GetString("OpenPullExistingDocFromServer", resourceCulture);
            }
        }
        
        public static string OptionIsNotAllowedByLicense {
            get {
                return ResourceManager.GetString("OptionIsNotAllowedByLicense", resourceCulture);
            }
        }
        
        public static string OrSignInWithHeader {
            get {
                return ResourceManager.GetString("OrSignInWithHeader", resourceCulture);
            }
        }
        
        public static string Part__0_not_sent_to_ecad_because_no_physical_geometry {
            get {
                return ResourceManager.GetString("Part__0_not_sent_to_ecad_because_no_physical_geometry", resourceCulture);
            }
        }
        
        public static string PartItemType {
            get {
                return ResourceManager.GetString("PartItemType", resourceCulture);
            }
        }
        
        public static string PasswordWatermark {
            get {
                return ResourceManager.GetString("PasswordWatermark", resourceCulture);
            }
        }
        
        public static string PcbDefinitionHeader {
            get {
                return ResourceManager.GetString("PcbDefinitionHeader", resourceCulture);
            }
        }
        
        public static string PcbHeader {
            get {
                return ResourceManager.GetString("PcbHeader", resourceCulture);
            }
        }
        
        public static string Personal {
            get {
                return ResourceManager.GetString("Personal", resourceCulture);
            }
        }
        
        public static string PleaseActApplication {
            get {
                return ResourceManager.GetString("PleaseActApplication", resourceCulture);
            }
        }
        
        public static string PullActions {
            get {
                return ResourceManager.GetString("PullActions", resourceCulture);
            }
        }
        
        public static string PullMelnotroDemo {
            get {
                return ResourceManager.GetString("PullMelnotroDemo", resourceCulture);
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
        
        public static string PullExistingOrDemo {
            get {
                return ResourceManager.GetString("PullExistingOrDemo", resourceCulture);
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
        
        public static string PushNotDoneResult {
            get {
                return ResourceManager.GetString("PushNotDoneResult", resourceCulture);
            }
        }
        
        public static string PushValidationIssues {
            get {
                return ResourceManager.GetString("PushValidationIssues", resourceCulture);
            }
        }
        
        public static string RefreshCoDesigner {
            get {
                return ResourceManager.GetString("RefreshCoDesigner", resourceCulture);
            }
        }
        
        public static string RegisterButtonHeader {
            get {
                return ResourceManager.GetString("RegisterButtonHeader", resourceCulture);
            }
        }
        
        public static string RememberMeHeader {
            get {
                return ResourceManager.GetString("RememberMeHeader", resourceCulture);
            }
        }
        
        public static string ReportId {
            get {
                return ResourceManager.GetString("ReportId", resourceCulture);
            }
        }
        
        public static string SelectEnclosureTooltip {
            get {
                return ResourceManager.GetString("SelectEnclosureTooltip", resourceCulture);
            }
        }
        
        public static string SelectProject {
            get {
                return ResourceManager.GetString("SelectProject", resourceCulture);
            }
        }
        
        public static string SelectProjectFrom0 {
            get {
                return ResourceManager.GetString("SelectProjectFrom0", resourceCulture);
            }
        }
        
        public static string SendandClose {
            get {
                return ResourceManager.GetString("SendandClose", resourceCulture);
            }
        }
        
        public static string SendingExceptionReport {
            get {
                return ResourceManager.GetString("SendingExceptionReport", resourceCulture);
            }
        }
        
        public static string SendManually {
            get {
                return ResourceManager.GetString("SendManually", resourceCulture);
            }
        }
        
        public static string ServerAddressWatermark {
            get {
                return ResourceManager.GetString("ServerAddressWatermark", resourceCulture);
            }
        }
        
        public static string ServerName3Symbols {
            get {
                return ResourceManager.GetString("ServerName3Symbols", resourceCulture);
            }
        }
        
        public static string SettingsButtonHeader {
            get {
                return ResourceManager.GetString("SettingsButtonHeader", resourceCulture);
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
        
        public static string SignInButtonHeader {
            get {
                return ResourceManager.GetString("SignInButtonHeader", resourceCulture);
            }
        }
        
        public static string SignInWithLegacyMethodHeader {
            get {
                return ResourceManager.GetString("SignInWithLegacyMethodHeader", resourceCulture);
            }
        }
        
        public static string UnifiedLoginFallbackErrorNote {
            get {
                return ResourceManager.GetString("UnifiedLoginFallbackErrorNote", resourceCulture);
            }
        }

        public static string SeeMoreSignInOptionsHeader {
            get {
                return ResourceManager.GetString("SeeMoreSignInOptionsHeader", resourceCulture);
            }
        }
        
        public static string SwitchToModernSignInHeader {
            get {
                return ResourceManager.GetString("SwitchToModernSignInHeader", resourceCulture);
            }
        }
        
        public static string SigningIn {
            get {
                return ResourceManager.GetString("SigningIn", resourceCulture);
            }
        }
        
        public static string UseBrowserToCompleteSignInProcess {
            get {
                return ResourceManager.GetString("UseBrowserToCompleteSignInProcess", resourceCulture);
            }
        }
        
        public static string NotSeeingSignInPage {
            get {
                return ResourceManager.GetString("NotSeeingSignInPage", resourceCulture);
            }
        }
        
        public static string PleaseTryAgain {
            get {
                return ResourceManager.GetString("PleaseTryAgain", resourceCulture);
            }
        }
        
        public static string SignOutButtonHeader {
            get {
                return ResourceManager.GetString("SignOutButtonHeader", resourceCulture);
            }
        }
        
        public static string SmallerThanInHeight {
            get {
                return ResourceManager.GetString("SmallerThanInHeight", resourceCulture);
            }
        }
        
        public static string SSOBusinessEmail {
            get {
                return ResourceManager.GetString("SSOBusinessEmail", resourceCulture);
            }
        }
        
        public static string SsoButtonHeader {
            get {
                return ResourceManager.GetString("SsoButtonHeader", resourceCulture);
            }
        }
        
        public static string SSODescription {
            get {
                return ResourceManager.GetString("SSODescription", resourceCulture);
            }
        }
        
        public static string TermsAndAgreementsButtonHeader {
            get {
                return ResourceManager.GetString("TermsAndAgreementsButtonHeader", resourceCulture);
            }
        }
        
        public static string TextAreaCustomRequirementsWatermark {
            get {
                return ResourceManager.GetString("TextAreaCustomRequirementsWatermark", resourceCulture);
            }
        }
        
        public static string TheFollowingCrash {
            get {
                return ResourceManager.GetString("TheFollowingCrash", resourceCulture);
            }
        }
        
        public static string TheNewVersion {
            get {
                return ResourceManager.GetString("TheNewVersion", resourceCulture);
            }
        }
        
        public static string ThereIsNgalbeVioOpened {
            get {
                return ResourceManager.GetString("ThereIsNgalbeVioOpened", resourceCulture);
            }
        }
        
        public static string This_functionality_is_not_supported_for_rigid_flex {
            get {
                return ResourceManager.GetString("This_functionality_is_not_supported_for_rigid_flex", resourceCulture);
            }
        }
        
        public static string ThisReferenceIsValidInContext0Only {
            get {
                return ResourceManager.GetString("ThisReferenceIsValidInContext0Only", resourceCulture);
            }
        }
        
        public static string ToEcadAsCutouts {
            get {
                return ResourceManager.GetString("ToEcadAsCutouts", resourceCulture);
            }
        }
        
        public static string ToolTipBuildCopperGeometry {
            get {
                return ResourceManager.GetString("ToolTipBuildCopperGeometry", resourceCulture);
            }
        }
        
        public static string ToolTipBuildViasGeometry {
            get {
                return ResourceManager.GetString("ToolTipBuildViasGeometry", resourceCulture);
            }
        }
        
        public static string TooltipCreatePCB {
            get {
                return ResourceManager.GetString("TooltipCreatePCB", resourceCulture);
            }
        }
        
        public static string ToolTipFlatFolderStructure {
            get {
                return ResourceManager.GetString("ToolTipFlatFolderStructure", resourceCulture);
            }
        }
        
        public static string TooltipLink {
            get {
                return ResourceManager.GetString("TooltipLink", resourceCulture);
            }
        }
        
        public static string TooltipMbaSpecifyPcbPath {
            get {
                return ResourceManager.GetString("TooltipMbaSpecifyPcbPath", resourceCulture);
            }
        }
        
        public static string TooltipPull {
            get {
                return ResourceManager.GetString("TooltipPull", resourceCulture);
            }
        }
        
        public static string TopFace {
            get {
                return ResourceManager.GetString("TopFace", resourceCulture);
            }
        }
        
        public static string TransferEcadFreeBodyIsNotSupported {
            get {
                return ResourceManager.GetString("TransferEcadFreeBodyIsNotSupported", resourceCulture);
            }
        }
        
        public static string TransferHolesBiggerThan {
            get {
                return ResourceManager.GetString("TransferHolesBiggerThan", resourceCulture);
            }
        }
        
        public static string TurnOnAutoUpdates {
            get {
                return ResourceManager.GetString("TurnOnAutoUpdates", resourceCulture);
            }
        }
        
        public static string Unable_create_or_update_placement_plane_0_ {
            get {
                return ResourceManager.GetString("Unable_create_or_update_placement_plane_0_", resourceCulture);
            }
        }
        
        public static string Unable_download_3d_model {
            get {
                return ResourceManager.GetString("Unable_download_3d_model", resourceCulture);
            }
        }
        
        public static string UnableFindPartInCurrentAssembly {
            get {
                return ResourceManager.GetString("UnableFindPartInCurrentAssembly", resourceCulture);
            }
        }
        
        public static string UseCustomServerHeader {
            get {
                return ResourceManager.GetString("UseCustomServerHeader", resourceCulture);
            }
        }
        
        public static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        public static string UsernameAndPasswordDoNotMatch {
            get {
                return ResourceManager.GetString("UsernameAndPasswordDoNotMatch", resourceCulture);
            }
        }
        
        public static string VariantHeader {
            get {
                return ResourceManager.GetString("VariantHeader", resourceCulture);
            }
        }
        
        public static string VariantOnMcadNoLongerExists {
            get {
                return ResourceManager.GetString("VariantOnMcadNoLongerExists", resourceCulture);
            }
        }
        
        public static string Warning_unable_read_hidden_components {
            get {
                return ResourceManager.GetString("Warning_unable_read_hidden_components", resourceCulture);
            }
        }
        
        public static string WarningConstraintViolationForMbaObject {
            get {
                return ResourceManager.GetString("WarningConstraintViolationForMbaObject", resourceCulture);
            }
        }
        
        public static string WarningCopperAndViasArePeresetButSettignsIsOff {
            get {
                return ResourceManager.GetString("WarningCopperAndViasArePeresetButSettignsIsOff", resourceCulture);
            }
        }
        
        public static string WarningCopperIsPresentButSettingsIsOff {
            get {
                return ResourceManager.GetString("WarningCopperIsPresentButSettingsIsOff", resourceCulture);
            }
        }
        
        public static string WarningOnlyEnclosureReferenceWillBeRemoved {
            get {
                return ResourceManager.GetString("WarningOnlyEnclosureReferenceWillBeRemoved", resourceCulture);
            }
        }
        
        public static string WarningPcbDoesNotCorrespondToMbProject {
            get {
                return ResourceManager.GetString("WarningPcbDoesNotCorrespondToMbProject", resourceCulture);
            }
        }
        
        public static string WarningViasIArePresentButSettingsIsOff {
            get {
                return ResourceManager.GetString("WarningViasIArePresentButSettingsIsOff", resourceCulture);
            }
        }
        
        public static string WithDemoCapabilitiesCopperRF {
            get {
                return ResourceManager.GetString("WithDemoCapabilitiesCopperRF", resourceCulture);
            }
        }
        
        public static string WithDemoCapabilitiesNoCopperRF {
            get {
                return ResourceManager.GetString("WithDemoCapabilitiesNoCopperRF", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string YouAreUsingOutdatedVersion {
            get {
                return ResourceManager.GetString("YouAreUsingOutdatedVersion", resourceCulture);
            }
        }
        
        public static string YouCanAlwaysDownloadManually {
            get {
                return ResourceManager.GetString("YouCanAlwaysDownloadManually", resourceCulture);
            }
        }
        
        public static string YouCanPlayDemoProject {
            get {
                return ResourceManager.GetString("YouCanPlayDemoProject", resourceCulture);
            }
        }
        
        public static string YourEmail {
            get {
                return ResourceManager.GetString("YourEmail", resourceCulture);
            }
        }
        
        public static string YourName {
            get {
                return ResourceManager.GetString("YourName", resourceCulture);
            }
        }
    }
}
