/*
 * Typed wrappers for a document that accepts dragged supplier data. Each action comes as a pair: a
 * GetState_ query that fills enabled, checked, visible and caption through ref parameters, and a
 * matching method that performs the action. Both upcast the dragged items to Object for the
 * untyped interface. Supplier parts, parameters and datasheets arrive as different drag-drop
 * types.
 */
using System;

using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISupplyChainSupplierLinkDocumentHelper
	{
		
		/// <summary>
		/// The four ref arguments are passed straight through, so whatever the untyped call writes
		/// lands in the caller's variables; any it leaves untouched keep the values the caller set
		/// beforehand.
		/// </summary>
		public static void GetState_AddSupplierLinks(this ISupplyChainSupplierLinkDocument supplychainsupplierlinkdocumentIntf, IDragDropSupplierParts argItems, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption)
		{
			Object i = argItems;
			supplychainsupplierlinkdocumentIntf.GetState_AddSupplierLinks(i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
		}
		public static void GetState_AddSupplierLinksAndParameters(this ISupplyChainSupplierLinkDocument supplychainsupplierlinkdocumentIntf, IDragDropSupplierParts argItems, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption)
		{
			Object i = argItems;
			supplychainsupplierlinkdocumentIntf.GetState_AddSupplierLinksAndParameters(i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
		}
		public static void GetState_ImportSupplierSourceRelationships(this ISupplyChainSupplierLinkDocument supplychainsupplierlinkdocumentIntf, IDragDropSupplierParts argItems, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption)
		{
			Object i = argItems;
			supplychainsupplierlinkdocumentIntf.GetState_ImportSupplierSourceRelationships(i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
		}
		/// <summary>
		/// No GetState_ query runs here; the action is forwarded directly.
		/// </summary>
		public static void AddSupplierLinks(this ISupplyChainSupplierLinkDocument supplychainsupplierlinkdocumentIntf, IDragDropSupplierParts argItems)
		{
			Object i = argItems;
			supplychainsupplierlinkdocumentIntf.AddSupplierLinks(i);
		}
		public static void AddSupplierLinksAndParameters(this ISupplyChainSupplierLinkDocument supplychainsupplierlinkdocumentIntf, IDragDropSupplierParts argItems)
		{
			Object i = argItems;
			supplychainsupplierlinkdocumentIntf.AddSupplierLinksAndParameters(i);
		}
		public static void ImportSupplierSourceRelationships(this ISupplyChainSupplierLinkDocument supplychainsupplierlinkdocumentIntf, IDragDropSupplierParts argItems)
		{
			Object i = argItems;
			supplychainsupplierlinkdocumentIntf.ImportSupplierSourceRelationships(i);
		}
		/// <summary>
		/// Parameters use IDragDropParameters rather than IDragDropSupplierParts, but the ref
		/// outputs follow the same pattern as the part-based queries.
		/// </summary>
		public static void GetState_AddSupplierParameters(this ISupplyChainSupplierLinkDocument supplychainsupplierlinkdocumentIntf, IDragDropParameters argItems, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption)
		{
			Object i = argItems;
			supplychainsupplierlinkdocumentIntf.GetState_AddSupplierParameters(i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
		}
		/// <summary>
		/// Datasheet links take IDragDropDataSheets; otherwise the query works like the others.
		/// </summary>
		public static void GetState_AddSupplierDataSheetLinks(this ISupplyChainSupplierLinkDocument supplychainsupplierlinkdocumentIntf, IDragDropDataSheets argItems, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption)
		{
			Object i = argItems;
			supplychainsupplierlinkdocumentIntf.GetState_AddSupplierDataSheetLinks(i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption);
		}
		public static void AddSupplierParameters(this ISupplyChainSupplierLinkDocument supplychainsupplierlinkdocumentIntf, IDragDropParameters argItems)
		{
			Object i = argItems;
			supplychainsupplierlinkdocumentIntf.AddSupplierParameters(i);
		}
		/// <summary>
		/// Forwards the datasheet items as Object; nothing is returned to the caller.
		/// </summary>
		public static void AddSupplierDataSheetLinks(this ISupplyChainSupplierLinkDocument supplychainsupplierlinkdocumentIntf, IDragDropDataSheets argItems)
		{
			Object i = argItems;
			supplychainsupplierlinkdocumentIntf.AddSupplierDataSheetLinks(i);
		}
	}
}
