/*
 * Extension methods on ISupplierSearchStatistics work like those on ISupplierCategory. AddCategory
 * widens an ISupplierCategory to object for the interface's own member. Categories are read back
 * by index or by name and narrowed with as, so a null or mismatched result is null.
 */
namespace SCH
{
    public static class ISupplierSearchStatisticsHelper
    {
        public static void AddCategory(this ISupplierSearchStatistics suppliersearchstatisticsIntf, ISupplierCategory argCategory)
        {
            object TempObj0 = argCategory;
            suppliersearchstatisticsIntf.AddCategory(TempObj0);
        }
        public static ISupplierCategory GetState_Category(this ISupplierSearchStatistics suppliersearchstatisticsIntf, int argI)
        {
            object TempObj1 = suppliersearchstatisticsIntf.Internal_GetState_Category(argI);
            return TempObj1 as ISupplierCategory;
        }
        public static ISupplierCategory GetState_CategoryByName(this ISupplierSearchStatistics suppliersearchstatisticsIntf, System.String argCategoryName)
        {
            object TempObj2 = suppliersearchstatisticsIntf.Internal_GetState_CategoryByName(argCategoryName);
            return TempObj2 as ISupplierCategory;
        }
    }
}
