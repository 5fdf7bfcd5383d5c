/*
 * Builds and queries a supplier category tree. A child category is widened to object when it is
 * added. Lookups by index or by name cast the internal result back to ISupplierCategory with as,
 * giving null for a null or differently typed result.
 */
namespace SCH;

public static class ISupplierCategoryHelper
{
	public static void AddCategory(this ISupplierCategory suppliercategoryIntf, ISupplierCategory argCategory)
	{
		object i = argCategory;
		suppliercategoryIntf.AddCategory(i);
	}

	public static ISupplierCategory GetState_Category(this ISupplierCategory suppliercategoryIntf, int argI)
	{
		return suppliercategoryIntf.Internal_GetState_Category(argI) as ISupplierCategory;
	}

	public static ISupplierCategory GetState_CategoryByName(this ISupplierCategory suppliercategoryIntf, string argCategoryName)
	{
		return suppliercategoryIntf.Internal_GetState_CategoryByName(argCategoryName) as ISupplierCategory;
	}
}
