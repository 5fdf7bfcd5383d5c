/*
 * Typed wrappers over ISupplierManager. They browse and edit supplier links, create painter,
 * links-frame and search-frame objects, and look up import preferences and supplier sources.
 * Results of Internal_ calls are cast with as, so a null or mismatched object comes back as null,
 * and schematic components are widened to object on the way in. Every method except
 * FindImportParameterPreferences carries the Obsolete attribute.
 */
using System;

namespace SCH;

public static class ISupplierManagerHelper
{
	[Obsolete]
	public static ISupplierSourceRelationshipList BrowseSupplierLinks(this ISupplierManager suppliermanagerIntf, string argSuggestedKeywords)
	{
		return suppliermanagerIntf.Internal_BrowseSupplierLinks(argSuggestedKeywords) as ISupplierSourceRelationshipList;
	}

	[Obsolete]
	public static bool EditSupplierLinks(this ISupplierManager suppliermanagerIntf, ISch_Component argSchComponent)
	{
		object i = argSchComponent;
		// The bool from the manager is returned unchanged.
		return suppliermanagerIntf.EditSupplierLinks(i);
	}

	[Obsolete]
	public static ISupplierItemPainter CreateSupplierItemPainter(this ISupplierManager suppliermanagerIntf)
	{
		return suppliermanagerIntf.Internal_CreateSupplierItemPainter() as ISupplierItemPainter;
	}

	[Obsolete]
	public static ISupplierLinksFrame CreateSupplierLinksFrame(this ISupplierManager suppliermanagerIntf, ISch_Component argSchComponent)
	{
		// The component is passed as object to build a links frame; a null or
		// non-ISupplierLinksFrame result is returned as null.
		object i = argSchComponent;
		return suppliermanagerIntf.Internal_CreateSupplierLinksFrame(i) as ISupplierLinksFrame;
	}

	[Obsolete]
	public static ISupplierSearchFrame CreateSupplierSearchFrame(this ISupplierManager suppliermanagerIntf)
	{
		return suppliermanagerIntf.Internal_CreateSupplierSearchFrame() as ISupplierSearchFrame;
	}

	[Obsolete]
	public static ISupplierImportParameterPref GetImportParameterPreferences(this ISupplierManager suppliermanagerIntf, int argIndex)
	{
		return suppliermanagerIntf.Internal_GetImportParameterPreferences(argIndex) as ISupplierImportParameterPref;
	}

	public static ISupplierImportParameterPref FindImportParameterPreferences(this ISupplierManager suppliermanagerIntf, string argParameterName)
	{
		// Looks preferences up by parameter name, unlike the index-based
		// GetImportParameterPreferences, and is the only member here not marked Obsolete.
		return suppliermanagerIntf.Internal_FindImportParameterPreferences(argParameterName) as ISupplierImportParameterPref;
	}

	[Obsolete]
	public static ISupplier GetSourceByName(this ISupplierManager suppliermanagerIntf, string argName)
	{
		// Looks a source up by name, while GetSupplierSource below works by index.
		return suppliermanagerIntf.Internal_GetSourceByName(argName) as ISupplier;
	}

	[Obsolete]
	public static ISupplier GetSupplierSource(this ISupplierManager suppliermanagerIntf, int argIndex)
	{
		return suppliermanagerIntf.Internal_GetSupplierSource(argIndex) as ISupplier;
	}
}
