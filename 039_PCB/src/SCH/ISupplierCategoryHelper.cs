/*
 * Extension methods on ISupplierCategory add a category and read categories back by index or by
 * name. AddCategory widens its argument to object for the interface's own member. The two getters
 * narrow the Internal_ result to ISupplierCategory with as and return null for a null or
 * mismatched object.
 */
namespace SCH
{
    public static class ISupplierCategoryHelper
    {
        public static void AddCategory(this ISupplierCategory suppliercategoryIntf, ISupplierCategory argCategory)
        {
            object TempObj0 = argCategory;
            suppliercategoryIntf.AddCategory(TempObj0);
        }
        public static ISupplierCategory GetState_Category(this ISupplierCategory suppliercategoryIntf, int argI)
        {
            object TempObj1 = suppliercategoryIntf.Internal_GetState_Category(argI);
            return TempObj1 as ISupplierCategory;
        }
        public static ISupplierCategory GetState_CategoryByName(this ISupplierCategory suppliercategoryIntf, System.String argCategoryName)
        {
            object TempObj2 = suppliercategoryIntf.Internal_GetState_CategoryByName(argCategoryName);
            return TempObj2 as ISupplierCategory;
        }
    }
}
