/*
 * Casts the raw modifier type reported by the data object to the TClockModifierType enum.
 */
using SCH;

namespace SCH
{
public static class IClockModifierDataHelper
{
    public static TClockModifierType GetModifierType(this IClockModifierData clockmodifierdataIntf)
    {
        return (TClockModifierType)clockmodifierdataIntf.Internal_GetModifierType();
    }


}
}
