/*
 * Extension methods on ISupplier convert between typed arguments and the object and
 * DXP.ITransportSet values the interface uses. Enum sets are packed into a transport set with
 * DXP.SetHelper.GetSetMask before a call and unpacked with GetEnumSet after one. Interface
 * arguments such as the category and the parametric filters are widened to object. Object results
 * are narrowed with as and come back null when null or of another type. Paired methods run a
 * search either synchronously, returning results, or in the background with a caller-given handle
 * and no return value.
 */
namespace SCH
{
    public static class ISupplierHelper
    {
        public static ISupplierCart CreateSupplierCart(this ISupplier supplierIntf)
        {
            object TempObj0 = supplierIntf.Internal_CreateSupplierCart();
            return TempObj0 as ISupplierCart;
        }
        public static DXP.IOptionsPage GetOptionsPage(this ISupplier supplierIntf)
        {
            object TempObj1 = supplierIntf.Internal_GetOptionsPage();
            return TempObj1 as DXP.IOptionsPage;
        }
        public static TSupplierSearchFilterSet SupportedSearchFilters(this ISupplier supplierIntf)
        {
            // The supported filters arrive as a transport set. GetEnumSet turns it back into
            // TSupplierSearchFilter values using the same 7 that the keyword searches below pass
            // to GetSetMask, and the result is wrapped in TSupplierSearchFilterSet.
            DXP.ITransportSet TempObj2 = supplierIntf.Internal_SupportedSearchFilters();
            return new TSupplierSearchFilterSet(DXP.SetHelper<TSupplierSearchFilter>.GetEnumSet(TempObj2, 7));
        }
        public static void BackgroundSearchByKeyword(this ISupplier supplierIntf, System.String argKeywords, int argRecordCount, int argStartRecord, TSupplierSearchFilterSet argSearchFilters, ISupplierCategory argCategory, ISupplierParametricFilters argParametricFilters, uint argHandle)
        {
            // The filter set is packed with GetSetMask using 7, matching SupportedSearchFilters,
            // then wrapped in a new TransportSet. Category and parametric filters are widened to
            // object, while keyword, record count, start record and handle pass through unchanged.
            DXP.ITransportSet TempObj3 = new DXP.TransportSet(DXP.SetHelper<TSupplierSearchFilter>.GetSetMask(argSearchFilters, 7));
            object TempObj4 = argCategory;
            object TempObj5 = argParametricFilters;
            supplierIntf.BackgroundSearchByKeyword(argKeywords, argRecordCount, argStartRecord, TempObj3, TempObj4, TempObj5, argHandle);
        }
        public static void BackgroundSearchBySupplierPartNumber(this ISupplier supplierIntf, System.String argSupplierPartNumber, TSkipOptionSet argSkipOptions, uint argHandle)
        {
            // Skip options are packed with 5 rather than the 7 used for search filters.
            // SearchBySupplierPartNumber uses the same 5, so both part-number searches encode the
            // set the same way.
            DXP.ITransportSet TempObj6 = new DXP.TransportSet(DXP.SetHelper<TSkipOption>.GetSetMask(argSkipOptions, 5));
            supplierIntf.BackgroundSearchBySupplierPartNumber(argSupplierPartNumber, TempObj6, argHandle);
        }
        public static void BackgroundGetCategoryParameters(this ISupplier supplierIntf, ISupplierCategory argCategory, uint argHandle)
        {
            // Only the category is widened, and argHandle passes through as given.
            object TempObj7 = argCategory;
            supplierIntf.BackgroundGetCategoryParameters(TempObj7, argHandle);
        }
        public static ISupplierSourceRelationship SearchBySupplierPartNumber(this ISupplier supplierIntf, System.String argSupplierPartNumber, TSkipOptionSet argSkipOptions)
        {
            // This is the synchronous form of BackgroundSearchBySupplierPartNumber. It packs the
            // skip options the same way, but returns one ISupplierSourceRelationship, or null when
            // the result is null or of another type.
            DXP.ITransportSet TempObj8 = new DXP.TransportSet(DXP.SetHelper<TSkipOption>.GetSetMask(argSkipOptions, 5));
            object TempObj9 = supplierIntf.Internal_SearchBySupplierPartNumber(argSupplierPartNumber, TempObj8);
            return TempObj9 as ISupplierSourceRelationship;
        }
        public static ISupplierSearchResults SearchByManufacturerPartNumber(this ISupplier supplierIntf, System.String argManufacturerPartNumber)
        {
            object TempObj10 = supplierIntf.Internal_SearchByManufacturerPartNumber(argManufacturerPartNumber);
            return TempObj10 as ISupplierSearchResults;
        }
        public static ISupplierSearchResults SearchByKeyword(this ISupplier supplierIntf, System.String argKeywords, int argRecordCount, int argStartRecord, TSupplierSearchFilterSet argSearchFilters, ISupplierCategory argCategory, ISupplierParametricFilters argParametricFilters)
        {
            // Same conversions as BackgroundSearchByKeyword, without the handle. The results come
            // back narrowed to ISupplierSearchResults.
            DXP.ITransportSet TempObj11 = new DXP.TransportSet(DXP.SetHelper<TSupplierSearchFilter>.GetSetMask(argSearchFilters, 7));
            object TempObj12 = argCategory;
            object TempObj13 = argParametricFilters;
            object TempObj14 = supplierIntf.Internal_SearchByKeyword(argKeywords, argRecordCount, argStartRecord, TempObj11, TempObj12, TempObj13);
            return TempObj14 as ISupplierSearchResults;
        }
        public static ISupplierCategoryParameters GetCategoryParameters(this ISupplier supplierIntf, ISupplierCategory argCategory)
        {
            // The category is widened to object for the Internal_ call, and the object result is
            // narrowed to ISupplierCategoryParameters.
            object TempObj15 = argCategory;
            object TempObj16 = supplierIntf.Internal_GetCategoryParameters(TempObj15);
            return TempObj16 as ISupplierCategoryParameters;
        }
        /// <summary>
        /// Pricing lookups return ISupplierSearchResults, the type the searches also use, while
        /// GetParametersBySupplierPartNumber below narrows to ISupplierPartPameters.
        /// </summary>
        public static ISupplierSearchResults GetPricingBySupplierPartNumber(this ISupplier supplierIntf, System.String argSupplierPartNumber)
        {
            object TempObj17 = supplierIntf.Internal_GetPricingBySupplierPartNumber(argSupplierPartNumber);
            return TempObj17 as ISupplierSearchResults;
        }
        public static ISupplierPartPameters GetParametersBySupplierPartNumber(this ISupplier supplierIntf, System.String argSupplierPartNumber)
        {
            object TempObj18 = supplierIntf.Internal_GetParametersBySupplierPartNumber(argSupplierPartNumber);
            return TempObj18 as ISupplierPartPameters;
        }
        /// <summary>
        /// The keyword is passed as is, and the suggestion list is narrowed to DXP.IStrings.
        /// </summary>
        public static DXP.IStrings GetAutoSuggestList(this ISupplier supplierIntf, System.String argKeyword)
        {
            object TempObj19 = supplierIntf.Internal_GetAutoSuggestList(argKeyword);
            return TempObj19 as DXP.IStrings;
        }
    }
}
