/*
 * Does the same cast for a modifier target, turning its raw modifier type into a
 * TClockModifierType value.
 */
using SCH;

namespace SCH
{
public static class IClockModifierTargetHelper
{
    public static TClockModifierType GetModifierType(this IClockModifierTarget clockmodifiertargetIntf)
    {
        return (TClockModifierType)clockmodifiertargetIntf.Internal_GetModifierType();
    }


}
}
