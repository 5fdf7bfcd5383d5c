/*
 * Finds a differential pin by index or by name. Both paths cast the result with as, so a null or
 * wrongly typed result comes back as null.
 */
using SCH;

namespace SCH
{
public static class IIbisDiffPinListHelper
{
    public static IIbisDiffPin GetDiffPin(this IIbisDiffPinList ibisdiffpinlistIntf, System.Int32 argIndex)
    {
        return ibisdiffpinlistIntf.Internal_GetDiffPin(argIndex) as IIbisDiffPin;
    }

    public static IIbisDiffPin GetDiffPinByName(this IIbisDiffPinList ibisdiffpinlistIntf, System.String argName)
    {
        return ibisdiffpinlistIntf.Internal_GetDiffPinByName(argName) as IIbisDiffPin;
    }


}
}
