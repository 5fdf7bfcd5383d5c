// Galvaria panel texts (Melnotro.Galvaria.UI.Properties.Resources, in an assembly no part holds): the strings
// the plug-in's repository and services show, written from their names and the places that show them.
namespace Melnotro.Galvaria.UI.Properties
{
    /// <summary>
    /// Fixed English texts in get-only properties; each returns the same literal on every read, and
    /// nothing here looks up a culture.
    /// </summary>
    public static class Resources
    {
        public static string ErrorMessageBoxTitle => "Galvaria";
        public static string UnableToProvideQuoteMessage => "Unable to provide a quote for this design.";
        /// <summary>
        /// This text is phrased as a yes/no question, so it suits a prompt whose answer decides
        /// whether the copy happens.
        /// </summary>
        public static string UnableToProvideQuoteCopyDetailMessage => "Copy the request details to the clipboard?";
        /// <summary>
        /// The text ends with a colon and a space so an id can follow directly: appending "42"
        /// gives "Galvaria rapid quote request id: 42".
        /// </summary>
        public static string UnableToProvideQuoteSendDetailMessage => "Galvaria rapid quote request id: ";
        public static string GeneralLimitationsGroup => "General limitations";
        public static string BomIssues => "BOM issues";
        public static string BomIssueName => "BOM has issues";
        /// <summary>
        /// This differs from BomIssueName: that one names a BOM that has issues, while this one
        /// says no BOM document was found.
        /// </summary>
        public static string BomDocumentNotFound => "BOM document not found";
        public static string CheckAndFixAction => "Check and fix";
        public static string ViewAction => "View";
        public static string LayerCountViolationCaption => "Copper layer count";
        public static string MaxBoardThicknessViolationCaption => "Max board thickness";
        public static string CopperWeightViolationCaption => "Copper weight";
        public static string SurfaceFinishViolationCaption => "Surface finish";
        public static string RigidFlexViolationCaption => "Rigid-flex boards";
        public static string MaxBoardWidthViolationCaption => "Max board width";
        public static string MaxBoardHeightViolationCaption => "Max board height";
        public static string MinComponentPitchViolationCaption => "Min component pitch";
        /// <summary>
        /// These two names drop the ViolationCaption suffix that the other limit captions carry,
        /// yet they return the same short-label style.
        /// </summary>
        public static string MaxBOMLineCountExceeded => "Max unique components";
        public static string MaxTotalPlacementsExceeded => "Max total placements";
        public static string BlindViasViolationCaption => "Blind vias";
        public static string BuriedViasViolationCaption => "Buried vias";
        public static string MinTraceWidthViolationCaption => "Min trace width";
        public static string MinHoleSizeViolationCaption => "Min hole size";
        public static string ViaUnderSMDPadViolationCaption => "Via under SMD pad";
    }
}
