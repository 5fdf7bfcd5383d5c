/*
 * Adds values to a supplier parameter kind as object and reads them back by index, cast with as so
 * that a mismatch yields null.
 */
namespace SCH;

public static class ISupplierParameterKindHelper
{
	public static void AddValue(this ISupplierParameterKind supplierparameterkindIntf, ISupplierParameterValue argValue)
	{
		object i = argValue;
		supplierparameterkindIntf.AddValue(i);
	}

	public static ISupplierParameterValue GetValue(this ISupplierParameterKind supplierparameterkindIntf, int argI)
	{
		return supplierparameterkindIntf.Internal_GetValue(argI) as ISupplierParameterValue;
	}
}
