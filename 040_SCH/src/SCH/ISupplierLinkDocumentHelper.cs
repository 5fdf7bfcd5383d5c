/*
 * Obsolete-marked typed wrappers for a supplier link document, in two groups. The GetState_
 * methods pass four ref arguments through to the document: enabled, checked and visible flags plus
 * a caption. The action methods take the same kind of drag-drop argument without them. Every
 * method widens its drag-drop argument (source relationships, parameters or datasheets) to object
 * before handing it on.
 */
using System;

namespace SCH;

public static class ISupplierLinkDocumentHelper
{
	[Obsolete]
	public static void GetState_AddSupplierLinks(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption)
	{
		object i = argSourceRelationships;
		// Because the four values are ref, the caller must assign them before the call, and
		// whatever the document stores in them is visible to the caller afterwards.
		supplierlinkdocumentIntf.GetState_AddSupplierLinks(i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
	}

	[Obsolete]
	public static void GetState_AddSupplierLinksAndParameters(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption)
	{
		object i = argSourceRelationships;
		// Same pattern as above, for adding links together with parameters.
		supplierlinkdocumentIntf.GetState_AddSupplierLinksAndParameters(i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
	}

	[Obsolete]
	public static void GetState_ImportSupplierSourceRelationships(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption)
	{
		object i = argSourceRelationships;
		// Same ref pattern, used before importing source relationships.
		supplierlinkdocumentIntf.GetState_ImportSupplierSourceRelationships(i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
	}

	[Obsolete]
	public static void GetState_AddSupplierParameters(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropParameters argSupplierParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption)
	{
		object i = argSupplierParameters;
		// Takes IDragDropParameters rather than source relationships; otherwise it uses the same
		// ref pattern as the methods above.
		supplierlinkdocumentIntf.GetState_AddSupplierParameters(i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
	}

	[Obsolete]
	public static void GetState_AddSupplierDataSheetLinks(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropDataSheets argSupplierDataSheets, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption)
	{
		object i = argSupplierDataSheets;
		// Datasheet variant; the IDragDropDataSheets value goes in as object.
		supplierlinkdocumentIntf.GetState_AddSupplierDataSheetLinks(i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
	}

	[Obsolete]
	public static void AddSupplierLinks(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships)
	{
		object i = argSourceRelationships;
		// Action counterpart of GetState_AddSupplierLinks; it takes the same source relationships
		// without the state arguments.
		supplierlinkdocumentIntf.AddSupplierLinks(i);
	}

	[Obsolete]
	public static void AddSupplierLinksAndParameters(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships)
	{
		object i = argSourceRelationships;
		// Action counterpart of GetState_AddSupplierLinksAndParameters.
		supplierlinkdocumentIntf.AddSupplierLinksAndParameters(i);
	}

	[Obsolete]
	public static void ImportSupplierSourceRelationships(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropSupplierSourceRelationships argSourceRelationships)
	{
		object i = argSourceRelationships;
		// Action counterpart of GetState_ImportSupplierSourceRelationships.
		supplierlinkdocumentIntf.ImportSupplierSourceRelationships(i);
	}

	[Obsolete]
	public static void AddSupplierParameters(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropParameters argSupplierParameters)
	{
		object i = argSupplierParameters;
		// Action counterpart of GetState_AddSupplierParameters; the parameters go in as object.
		supplierlinkdocumentIntf.AddSupplierParameters(i);
	}

	[Obsolete]
	public static void AddSupplierDataSheetLinks(this ISupplierLinkDocument supplierlinkdocumentIntf, IDragDropDataSheets argSupplierDataSheets)
	{
		object i = argSupplierDataSheets;
		// Action counterpart of GetState_AddSupplierDataSheetLinks.
		supplierlinkdocumentIntf.AddSupplierDataSheetLinks(i);
	}
}
