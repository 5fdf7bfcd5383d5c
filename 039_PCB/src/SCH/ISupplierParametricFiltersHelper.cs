/*
 * GetFilter returns the ISupplierParametricFilter at index argI, narrowing the Internal_ object
 * with as so that null or another type becomes null.
 */
namespace SCH
{
    public static class ISupplierParametricFiltersHelper
    {
        public static ISupplierParametricFilter GetFilter(this ISupplierParametricFilters supplierparametricfiltersIntf, int argI)
        {
            object TempObj0 = supplierparametricfiltersIntf.Internal_GetFilter(argI);
            return TempObj0 as ISupplierParametricFilter;
        }
    }
}
