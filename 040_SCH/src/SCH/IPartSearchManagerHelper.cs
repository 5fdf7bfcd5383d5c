/*
 * Typed wrappers over a part search manager: three methods narrow an untyped Internal_ result with
 * as, giving null on mismatch, while EditSupplierLinks upcasts the component to Object and returns
 * the untyped call's bool unchanged.
 */
using System;

using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IPartSearchManagerHelper
	{
		
		public static ISupplierPartsCollection BrowseSupplierLinks(this IPartSearchManager partsearchmanagerIntf, string argSuggestedKeywords)
		{
			return (partsearchmanagerIntf.Internal_BrowseSupplierLinks(argSuggestedKeywords) as ISupplierPartsCollection);
		}
		public static bool EditSupplierLinks(this IPartSearchManager partsearchmanagerIntf, ISch_Component argSchComponent)
		{
			Object i = argSchComponent;
			return partsearchmanagerIntf.EditSupplierLinks(i);
		}
		/// <summary>
		/// SelectPart yields a single part, whereas GetSelectedParts below yields a collection.
		/// </summary>
		public static IManufacturerPart SelectPart(this IPartSearchManager partsearchmanagerIntf)
		{
			return (partsearchmanagerIntf.Internal_SelectPart() as IManufacturerPart);
		}
		public static IManufacturerPartsCollection GetSelectedParts(this IPartSearchManager partsearchmanagerIntf)
		{
			return (partsearchmanagerIntf.Internal_GetSelectedParts() as IManufacturerPartsCollection);
		}
	}
}
