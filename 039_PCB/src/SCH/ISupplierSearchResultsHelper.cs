/*
 * Extension methods on ISupplierSearchResults fetch relationships by index and read and write the
 * results' error and statistics objects. Getters narrow the Internal_ result with as and yield
 * null for a null or mismatched object. Setters widen the typed value to object for the
 * interface's own setter.
 */
namespace SCH
{
    public static class ISupplierSearchResultsHelper
    {
        public static ISupplierSourceRelationship GetSourceRelationship(this ISupplierSearchResults suppliersearchresultsIntf, int argI)
        {
            object TempObj0 = suppliersearchresultsIntf.Internal_GetSourceRelationship(argI);
            return TempObj0 as ISupplierSourceRelationship;
        }
        public static ISupplierSearchError GetSearchError(this ISupplierSearchResults suppliersearchresultsIntf)
        {
            object TempObj1 = suppliersearchresultsIntf.Internal_GetSearchError();
            return TempObj1 as ISupplierSearchError;
        }
        public static ISupplierSearchStatistics GetSearchStatistics(this ISupplierSearchResults suppliersearchresultsIntf)
        {
            object TempObj2 = suppliersearchresultsIntf.Internal_GetSearchStatistics();
            return TempObj2 as ISupplierSearchStatistics;
        }
        /// <summary>
        /// The setters pass the value on as object without any check, so a null argument reaches
        /// the interface unchanged.
        /// </summary>
        public static void SetSearchError(this ISupplierSearchResults suppliersearchresultsIntf, ISupplierSearchError argValue)
        {
            object TempObj3 = argValue;
            suppliersearchresultsIntf.SetSearchError(TempObj3);
        }
        public static void SetSearchStatistics(this ISupplierSearchResults suppliersearchresultsIntf, ISupplierSearchStatistics argValue)
        {
            object TempObj4 = argValue;
            suppliersearchresultsIntf.SetSearchStatistics(TempObj4);
        }
    }
}
