/*
 * A single extension method lets an IClockCoreGenerator check an IClockCore: it upcasts the core
 * to object, which keeps the same reference (null included), and returns the generator's Boolean
 * result unchanged.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IClockCoreGeneratorHelper
    {
        public static System.Boolean ValidateConfig(this IClockCoreGenerator clockcoregeneratorIntf, IClockCore argClockCore)
        {
            object _argClockCore = (object)argClockCore;
            System.Boolean Result = clockcoregeneratorIntf.ValidateConfig(_argClockCore);
            return Result;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
