/*
 * Extension methods on ISupplierParameterKind add an ISupplierParameterValue, widened to object
 * for the interface's own AddValue, and read one back by index. The read narrows with as, so a
 * null or mismatched result is null.
 */
namespace SCH
{
    public static class ISupplierParameterKindHelper
    {
        public static void AddValue(this ISupplierParameterKind supplierparameterkindIntf, ISupplierParameterValue argValue)
        {
            object TempObj0 = argValue;
            supplierparameterkindIntf.AddValue(TempObj0);
        }
        public static ISupplierParameterValue GetValue(this ISupplierParameterKind supplierparameterkindIntf, int argI)
        {
            object TempObj1 = supplierparameterkindIntf.Internal_GetValue(argI);
            return TempObj1 as ISupplierParameterValue;
        }
    }
}
