/*
 * Typed accessors over a clock core template. Each one forwards an index to the matching Internal_
 * member and casts the returned object with as, so a wrongly typed result, like a null one, comes
 * back as null. Target inputs and outputs yield IClockModifierTarget, while output and internal
 * actuals yield IClockOutputActual.
 */
using SCH;

namespace SCH
{
public static class IClockCoreTemplateHelper
{
    public static IClockModifierTarget TargetInput(this IClockCoreTemplate clockcoretemplateIntf, System.Int32 argIndex)
    {
        return clockcoretemplateIntf.Internal_TargetInput(argIndex) as IClockModifierTarget;
    }

    public static IClockModifierTarget TargetOutput(this IClockCoreTemplate clockcoretemplateIntf, System.Int32 argIndex)
    {
        return clockcoretemplateIntf.Internal_TargetOutput(argIndex) as IClockModifierTarget;
    }

    public static IClockOutputActual OutputActual(this IClockCoreTemplate clockcoretemplateIntf, System.Int32 argIndex)
    {
        return clockcoretemplateIntf.Internal_OutputActual(argIndex) as IClockOutputActual;
    }

    public static IClockOutputActual InternalActual(this IClockCoreTemplate clockcoretemplateIntf, System.Int32 argIndex)
    {
        return clockcoretemplateIntf.Internal_InternalActual(argIndex) as IClockOutputActual;
    }


}
}
