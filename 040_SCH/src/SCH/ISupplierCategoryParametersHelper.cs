/*
 * Indexed, typed access to a category's parameter kinds; a mismatched result comes back as null.
 */
namespace SCH;

public static class ISupplierCategoryParametersHelper
{
	public static ISupplierParameterKind GetParameterKind(this ISupplierCategoryParameters suppliercategoryparametersIntf, int argI)
	{
		return suppliercategoryparametersIntf.Internal_GetParameterKind(argI) as ISupplierParameterKind;
	}
}
