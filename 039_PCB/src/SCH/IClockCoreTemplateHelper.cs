/*
 * Extension methods give typed, index-based access to an IClockCoreTemplate's input targets,
 * output targets and actual outputs. Each forwards the Int32 index untouched to the matching
 * Internal_ call and narrows the returned object with as. A caller therefore gets null, not an
 * exception, when the call yields nothing or an object of another type.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IClockCoreTemplateHelper
    {
        public static IClockModifierTarget TargetInput(this IClockCoreTemplate clockcoretemplateIntf, System.Int32 argIndex)
        {
            object obj = clockcoretemplateIntf.Internal_TargetInput(argIndex);
            return obj as IClockModifierTarget;
        }

        public static IClockModifierTarget TargetOutput(this IClockCoreTemplate clockcoretemplateIntf, System.Int32 argIndex)
        {
            object obj = clockcoretemplateIntf.Internal_TargetOutput(argIndex);
            return obj as IClockModifierTarget;
        }

        public static IClockOutputActual OutputActual(this IClockCoreTemplate clockcoretemplateIntf, System.Int32 argIndex)
        {
            object obj = clockcoretemplateIntf.Internal_OutputActual(argIndex);
            return obj as IClockOutputActual;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
