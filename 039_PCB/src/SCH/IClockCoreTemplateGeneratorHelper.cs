/*
 * One extension method passes an IClockCoreTemplate to an IClockCoreTemplateGenerator's PreProcess
 * as a plain object reference and returns its Boolean verdict as is; no work happens here beyond
 * the upcast.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IClockCoreTemplateGeneratorHelper
    {
        public static System.Boolean PreProcess(this IClockCoreTemplateGenerator clockcoretemplategeneratorIntf, IClockCoreTemplate argClockCoreTemplate)
        {
            object _argClockCoreTemplate = (object)argClockCoreTemplate;
            System.Boolean Result = clockcoretemplategeneratorIntf.PreProcess(_argClockCoreTemplate);
            return Result;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
