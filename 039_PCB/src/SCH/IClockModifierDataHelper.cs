/*
 * Reads the modifier type of an IClockModifierData as an Int32 and casts it to TClockModifierType;
 * the cast does not check that the number matches a named member.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IClockModifierDataHelper
    {
        public static TClockModifierType GetModifierType(this IClockModifierData clockmodifierdataIntf)
        {
            System.Int32 obj = clockmodifierdataIntf.Internal_GetModifierType();
            return (TClockModifierType)obj;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
