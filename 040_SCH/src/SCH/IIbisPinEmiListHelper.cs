/*
 * Returns the PinEmi at an index, or null if the stored object has another type.
 */
using SCH;

namespace SCH
{
public static class IIbisPinEmiListHelper
{
    public static IIbisPinEmi GetPinEmi(this IIbisPinEmiList ibispinemilistIntf, System.Int32 argIndex)
    {
        return ibispinemilistIntf.Internal_GetPinEmi(argIndex) as IIbisPinEmi;
    }


}
}
