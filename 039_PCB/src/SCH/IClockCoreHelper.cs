/*
 * Looks up a clock constraint by name on an IClockCore and returns it as IClockModifierData. The
 * result is null when nothing comes back or the object does not implement that interface, because
 * the as cast never throws.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IClockCoreHelper
    {
        public static IClockModifierData FindClockConstraintByName(this IClockCore clockcoreIntf, System.String argName)
        {
            object obj = clockcoreIntf.Internal_FindClockConstraintByName(argName);
            return obj as IClockModifierData;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
