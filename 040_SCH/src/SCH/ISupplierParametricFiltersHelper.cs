/*
 * Indexed access to parametric filters; a null or differently typed result comes back as null.
 */
namespace SCH;

public static class ISupplierParametricFiltersHelper
{
	public static ISupplierParametricFilter GetFilter(this ISupplierParametricFilters supplierparametricfiltersIntf, int argI)
	{
		return supplierparametricfiltersIntf.Internal_GetFilter(argI) as ISupplierParametricFilter;
	}
}
