/*
 * Adds categories to supplier search statistics and reads them back by index or by name. Adding
 * widens the category to object, and lookups cast to ISupplierCategory with as, so a null or
 * mismatched result is null.
 */
namespace SCH;

public static class ISupplierSearchStatisticsHelper
{
	public static void AddCategory(this ISupplierSearchStatistics suppliersearchstatisticsIntf, ISupplierCategory argCategory)
	{
		object i = argCategory;
		suppliersearchstatisticsIntf.AddCategory(i);
	}

	public static ISupplierCategory GetState_Category(this ISupplierSearchStatistics suppliersearchstatisticsIntf, int argI)
	{
		return suppliersearchstatisticsIntf.Internal_GetState_Category(argI) as ISupplierCategory;
	}

	public static ISupplierCategory GetState_CategoryByName(this ISupplierSearchStatistics suppliersearchstatisticsIntf, string argCategoryName)
	{
		return suppliersearchstatisticsIntf.Internal_GetState_CategoryByName(argCategoryName) as ISupplierCategory;
	}
}
