/*
 * Typed wrappers over ISupplier for carts, options pages and part searches. Searches run either
 * synchronously, returning a result, or in the background with a handle the caller supplies. Enum
 * flag sets go through SetHelper: supported filters are decoded into a TSupplierSearchFilterSet,
 * and outgoing filter and skip-option sets become masks wrapped in a TransportSet. Category and
 * parametric-filter objects are widened to object, and results are cast back with as, so a null or
 * mismatched result is null.
 */
using DXP;

namespace SCH;

public static class ISupplierHelper
{
	public static ISupplierCart CreateSupplierCart(this ISupplier supplierIntf)
	{
		return supplierIntf.Internal_CreateSupplierCart() as ISupplierCart;
	}

	public static IOptionsPage GetOptionsPage(this ISupplier supplierIntf)
	{
		return supplierIntf.Internal_GetOptionsPage() as IOptionsPage;
	}

	public static TSupplierSearchFilterSet SupportedSearchFilters(this ISupplier supplierIntf)
	{
		// SetHelper.GetEnumSet decodes the internal value with the constant 7, the same constant
		// the keyword searches pass to GetSetMask for this enum type.
		return new TSupplierSearchFilterSet(SetHelper<TSupplierSearchFilter>.GetEnumSet(supplierIntf.Internal_SupportedSearchFilters(), 7));
	}

	public static void BackgroundSearchByKeyword(this ISupplier supplierIntf, string argKeywords, int argRecordCount, int argStartRecord, TSupplierSearchFilterSet argSearchFilters, ISupplierCategory argCategory, ISupplierParametricFilters argParametricFilters, uint argHandle)
	{
		// Does the same conversion as SearchByKeyword. The background form returns nothing and
		// passes argHandle last, after the category and parametric filters.
		ITransportSet i = new TransportSet(SetHelper<TSupplierSearchFilter>.GetSetMask(argSearchFilters, 7));
		object j = argCategory;
		object q = argParametricFilters;
		supplierIntf.BackgroundSearchByKeyword(argKeywords, argRecordCount, argStartRecord, i, j, q, argHandle);
	}

	public static void BackgroundSearchBySupplierPartNumber(this ISupplier supplierIntf, string argSupplierPartNumber, TSkipOptionSet argSkipOptions, uint argHandle)
	{
		// TSkipOption sets use the constant 5 with GetSetMask, here and in
		// SearchBySupplierPartNumber.
		ITransportSet i = new TransportSet(SetHelper<TSkipOption>.GetSetMask(argSkipOptions, 5));
		supplierIntf.BackgroundSearchBySupplierPartNumber(argSupplierPartNumber, i, argHandle);
	}

	public static void BackgroundGetCategoryParameters(this ISupplier supplierIntf, ISupplierCategory argCategory, uint argHandle)
	{
		object i = argCategory;
		supplierIntf.BackgroundGetCategoryParameters(i, argHandle);
	}

	public static ISupplierSourceRelationship SearchBySupplierPartNumber(this ISupplier supplierIntf, string argSupplierPartNumber, TSkipOptionSet argSkipOptions)
	{
		// The skip-option mask is built as in the background variant, but here the result is cast
		// to ISupplierSourceRelationship.
		ITransportSet i = new TransportSet(SetHelper<TSkipOption>.GetSetMask(argSkipOptions, 5));
		return supplierIntf.Internal_SearchBySupplierPartNumber(argSupplierPartNumber, i) as ISupplierSourceRelationship;
	}

	public static ISupplierSearchResults SearchByManufacturerPartNumber(this ISupplier supplierIntf, string argManufacturerPartNumber)
	{
		// The only search here that takes no filter set or skip set.
		return supplierIntf.Internal_SearchByManufacturerPartNumber(argManufacturerPartNumber) as ISupplierSearchResults;
	}

	public static ISupplierSearchResults SearchByKeyword(this ISupplier supplierIntf, string argKeywords, int argRecordCount, int argStartRecord, TSupplierSearchFilterSet argSearchFilters, ISupplierCategory argCategory, ISupplierParametricFilters argParametricFilters)
	{
		ITransportSet i = new TransportSet(SetHelper<TSupplierSearchFilter>.GetSetMask(argSearchFilters, 7));
		object j = argCategory;
		object q = argParametricFilters;
		return supplierIntf.Internal_SearchByKeyword(argKeywords, argRecordCount, argStartRecord, i, j, q) as ISupplierSearchResults;
	}

	public static ISupplierCategoryParameters GetCategoryParameters(this ISupplier supplierIntf, ISupplierCategory argCategory)
	{
		// The category goes in as object; a result that is not ISupplierCategoryParameters comes
		// back as null.
		object i = argCategory;
		return supplierIntf.Internal_GetCategoryParameters(i) as ISupplierCategoryParameters;
	}
}
