/*
 * Extension methods on ISupplierManager turn its object-typed members into typed calls. They cover
 * browsing and editing supplier links, creating painters and frames, reading import-parameter
 * preferences, and looking up supplier sources. Schematic components passed in are widened to
 * object. Object results are narrowed with as, so a null or mismatched result comes back as null.
 * EditSupplierLinks returns the manager's boolean unchanged.
 */
namespace SCH
{
    public static class ISupplierManagerHelper
    {
        public static ISupplierSourceRelationshipList BrowseSupplierLinks(this ISupplierManager suppliermanagerIntf, System.String argSuggestedKeywords)
        {
            // The suggested keywords string is forwarded unchanged, and the returned list is
            // narrowed to ISupplierSourceRelationshipList.
            object TempObj0 = suppliermanagerIntf.Internal_BrowseSupplierLinks(argSuggestedKeywords);
            return TempObj0 as ISupplierSourceRelationshipList;
        }
        public static bool EditSupplierLinks(this ISupplierManager suppliermanagerIntf, ISch_Component argSchComponent)
        {
            object TempObj1 = argSchComponent;
            System.Boolean result = suppliermanagerIntf.EditSupplierLinks(TempObj1);
            return result;
        }
        public static ISupplierItemPainter CreateSupplierItemPainter(this ISupplierManager suppliermanagerIntf)
        {
            object TempObj2 = suppliermanagerIntf.Internal_CreateSupplierItemPainter();
            return TempObj2 as ISupplierItemPainter;
        }
        /// <summary>
        /// CreateSupplierLinksFrame needs the component up front, while CreateSupplierSearchFrame
        /// takes no argument.
        /// </summary>
        public static ISupplierLinksFrame CreateSupplierLinksFrame(this ISupplierManager suppliermanagerIntf, ISch_Component argSchComponent)
        {
            object TempObj3 = argSchComponent;
            object TempObj4 = suppliermanagerIntf.Internal_CreateSupplierLinksFrame(TempObj3);
            return TempObj4 as ISupplierLinksFrame;
        }
        public static ISupplierSearchFrame CreateSupplierSearchFrame(this ISupplierManager suppliermanagerIntf)
        {
            object TempObj5 = suppliermanagerIntf.Internal_CreateSupplierSearchFrame();
            return TempObj5 as ISupplierSearchFrame;
        }
        /// <summary>
        /// Import-parameter preferences can be read by index or found by parameter name, and both
        /// ways narrow to ISupplierImportParameterPref.
        /// </summary>
        public static ISupplierImportParameterPref GetImportParameterPreferences(this ISupplierManager suppliermanagerIntf, int argIndex)
        {
            object TempObj6 = suppliermanagerIntf.Internal_GetImportParameterPreferences(argIndex);
            return TempObj6 as ISupplierImportParameterPref;
        }
        public static ISupplierImportParameterPref FindImportParameterPreferences(this ISupplierManager suppliermanagerIntf, System.String argParameterName)
        {
            object TempObj7 = suppliermanagerIntf.Internal_FindImportParameterPreferences(argParameterName);
            return TempObj7 as ISupplierImportParameterPref;
        }
        /// <summary>
        /// Supplier sources can likewise be reached by name or by index, narrowed to ISupplier,
        /// whose own helper methods run the searches.
        /// </summary>
        public static ISupplier GetSourceByName(this ISupplierManager suppliermanagerIntf, System.String argName)
        {
            object TempObj8 = suppliermanagerIntf.Internal_GetSourceByName(argName);
            return TempObj8 as ISupplier;
        }
        public static ISupplier GetSupplierSource(this ISupplierManager suppliermanagerIntf, int argIndex)
        {
            object TempObj9 = suppliermanagerIntf.Internal_GetSupplierSource(argIndex);
            return TempObj9 as ISupplier;
        }
    }
}
