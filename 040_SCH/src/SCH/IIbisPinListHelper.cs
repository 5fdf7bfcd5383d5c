/*
 * Fetches a pin by index or by name. Both forward to Internal_ members and cast with as, returning
 * null for a result that is not an IIbisPin.
 */
using SCH;

namespace SCH
{
public static class IIbisPinListHelper
{
    public static IIbisPin GetPin(this IIbisPinList ibispinlistIntf, System.Int32 argIndex)
    {
        return ibispinlistIntf.Internal_GetPin(argIndex) as IIbisPin;
    }

    public static IIbisPin GetPinByName(this IIbisPinList ibispinlistIntf, System.String argName)
    {
        return ibispinlistIntf.Internal_GetPinByName(argName) as IIbisPin;
    }


}
}
