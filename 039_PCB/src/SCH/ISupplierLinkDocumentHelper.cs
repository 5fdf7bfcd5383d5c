/*
 * Extension methods on ISupplierLinkDocument pair a GetState_ query with an action for each kind
 * of dropped supplier data: source relationships, relationships with parameters, imported
 * relationships, parameters, and datasheet links. Every method widens its drag-drop argument to
 * object, so the call binds to the interface's own member. The GetState_ methods pass argEnabled,
 * argChecked, argVisible and argCaption by ref, so the caller's values go in and whatever the
 * document writes comes back in the same variables. The action methods return nothing.
 */
namespace SCH
{
    public static class ISupplierLinkDocumentHelper
    {
        /// <summary>
        /// C# requires each ref variable to be assigned before this call, and the document's
        /// changes to the flags and caption are visible in those same variables afterwards.
        /// </summary>
        public static void GetState_AddSupplierLinks(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref System.String argCaption)
        {
            object TempObj0 = argSourceRelationships;
            supplierlinkdocumentIntf.GetState_AddSupplierLinks(TempObj0, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
        }
        public static void GetState_AddSupplierLinksAndParameters(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref System.String argCaption)
        {
            object TempObj1 = argSourceRelationships;
            supplierlinkdocumentIntf.GetState_AddSupplierLinksAndParameters(TempObj1, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
        }
        public static void GetState_ImportSupplierSourceRelationships(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref System.String argCaption)
        {
            object TempObj2 = argSourceRelationships;
            supplierlinkdocumentIntf.GetState_ImportSupplierSourceRelationships(TempObj2, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
        }
        /// <summary>
        /// GetState_AddSupplierParameters takes IDragDropParameters instead of the relationship
        /// list, matching AddSupplierParameters below.
        /// </summary>
        public static void GetState_AddSupplierParameters(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropParameters argSupplierParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref System.String argCaption)
        {
            object TempObj3 = argSupplierParameters;
            supplierlinkdocumentIntf.GetState_AddSupplierParameters(TempObj3, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
        }
        /// <summary>
        /// The datasheet pair takes IDragDropDataSheets, the third argument type used among these
        /// methods.
        /// </summary>
        public static void GetState_AddSupplierDataSheetLinks(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropDataSheets argSupplierDataSheets, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref System.String argCaption)
        {
            object TempObj4 = argSupplierDataSheets;
            supplierlinkdocumentIntf.GetState_AddSupplierDataSheetLinks(TempObj4, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
        }
        /// <summary>
        /// This is the action counterpart of GetState_AddSupplierLinks and takes the same
        /// IDragDropSupplierSourceRelationships argument.
        /// </summary>
        public static void AddSupplierLinks(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships)
        {
            object TempObj5 = argSourceRelationships;
            supplierlinkdocumentIntf.AddSupplierLinks(TempObj5);
        }
        public static void AddSupplierLinksAndParameters(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships)
        {
            object TempObj6 = argSourceRelationships;
            supplierlinkdocumentIntf.AddSupplierLinksAndParameters(TempObj6);
        }
        /// <summary>
        /// ImportSupplierSourceRelationships takes the same argument type as the two Add methods
        /// above and differs only in the interface member it calls.
        /// </summary>
        public static void ImportSupplierSourceRelationships(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships)
        {
            object TempObj7 = argSourceRelationships;
            supplierlinkdocumentIntf.ImportSupplierSourceRelationships(TempObj7);
        }
        public static void AddSupplierParameters(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropParameters argSupplierParameters)
        {
            object TempObj8 = argSupplierParameters;
            supplierlinkdocumentIntf.AddSupplierParameters(TempObj8);
        }
        public static void AddSupplierDataSheetLinks(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropDataSheets argSupplierDataSheets)
        {
            object TempObj9 = argSupplierDataSheets;
            supplierlinkdocumentIntf.AddSupplierDataSheetLinks(TempObj9);
        }
    }
}
