/*
 * Looks up a clock constraint by name and casts it with as, so a null or non-IClockModifierData
 * result comes back as null.
 */
using SCH;

namespace SCH
{
public static class IClockCoreHelper
{
    public static IClockModifierData FindClockConstraintByName(this IClockCore clockcoreIntf, System.String argName)
    {
        return clockcoreIntf.Internal_FindClockConstraintByName(argName) as IClockModifierData;
    }


}
}
