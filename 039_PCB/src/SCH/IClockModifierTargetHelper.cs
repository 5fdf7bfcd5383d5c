/*
 * Uses the same conversion as for IClockModifierData, here for an IClockModifierTarget: the Int32
 * from Internal_GetModifierType becomes a TClockModifierType with no check that the value is a
 * named member.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IClockModifierTargetHelper
    {
        public static TClockModifierType GetModifierType(this IClockModifierTarget clockmodifiertargetIntf)
        {
            System.Int32 obj = clockmodifiertargetIntf.Internal_GetModifierType();
            return (TClockModifierType)obj;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
