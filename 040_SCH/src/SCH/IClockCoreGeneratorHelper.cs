/*
 * Extension that hands a typed IClockCore to the generator's ValidateConfig as a plain object and
 * returns the Boolean result.
 */
using SCH;

namespace SCH
{
public static class IClockCoreGeneratorHelper
{
    public static System.Boolean ValidateConfig(this IClockCoreGenerator clockcoregeneratorIntf, IClockCore argClockCore)
    {
        object i = argClockCore;
        return clockcoregeneratorIntf.ValidateConfig(i);
    }


}
}
