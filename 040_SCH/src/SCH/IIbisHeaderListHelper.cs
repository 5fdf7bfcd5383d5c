/*
 * Returns the header at the given index as IIbisHeader, or null if the stored object is not one.
 */
using SCH;

namespace SCH
{
public static class IIbisHeaderListHelper
{
    public static IIbisHeader GetHeader(this IIbisHeaderList ibisheaderlistIntf, System.Int32 argIndex)
    {
        return ibisheaderlistIntf.Internal_GetHeader(argIndex) as IIbisHeader;
    }


}
}
