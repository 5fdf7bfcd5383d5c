/*
 * Extension that passes a typed IClockCoreTemplate to the generator's PreProcess as an object and
 * returns the Boolean it reports.
 */
using SCH;

namespace SCH
{
public static class IClockCoreTemplateGeneratorHelper
{
    public static System.Boolean PreProcess(this IClockCoreTemplateGenerator clockcoretemplategeneratorIntf, IClockCoreTemplate argClockCoreTemplate)
    {
        object i = argClockCoreTemplate;
        return clockcoretemplategeneratorIntf.PreProcess(i);
    }


}
}
