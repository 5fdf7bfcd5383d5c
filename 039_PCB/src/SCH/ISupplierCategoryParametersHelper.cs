/*
 * GetParameterKind turns the object that ISupplierCategoryParameters returns for index argI into
 * an ISupplierParameterKind, or into null when that object is null or of another type.
 */
namespace SCH
{
    public static class ISupplierCategoryParametersHelper
    {
        public static ISupplierParameterKind GetParameterKind(this ISupplierCategoryParameters suppliercategoryparametersIntf, int argI)
        {
            object TempObj0 = suppliercategoryparametersIntf.Internal_GetParameterKind(argI);
            return TempObj0 as ISupplierParameterKind;
        }
    }
}
