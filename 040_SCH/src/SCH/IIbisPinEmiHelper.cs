/*
 * Reports the pin's ClockDiv status as a TIbisNumStatus enum value.
 */
using SCH;

namespace SCH
{
public static class IIbisPinEmiHelper
{
    public static TIbisNumStatus GetClockDivStatus(this IIbisPinEmi ibispinemiIntf)
    {
        return (TIbisNumStatus)ibispinemiIntf.Internal_GetClockDivStatus();
    }


}
}
