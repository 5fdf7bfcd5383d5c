/*
 * Typed getters for a package's resistance, inductance and capacitance. Each value is returned as
 * an IIbisRange through an as cast, so a mismatched object gives null.
 */
using SCH;

namespace SCH
{
public static class IIbisPackageHelper
{
    public static IIbisRange GetResistance(this IIbisPackage ibispackageIntf)
    {
        return ibispackageIntf.Internal_GetResistance() as IIbisRange;
    }

    public static IIbisRange GetInductance(this IIbisPackage ibispackageIntf)
    {
        return ibispackageIntf.Internal_GetInductance() as IIbisRange;
    }

    public static IIbisRange GetCapacitance(this IIbisPackage ibispackageIntf)
    {
        return ibispackageIntf.Internal_GetCapacitance() as IIbisRange;
    }


}
}
