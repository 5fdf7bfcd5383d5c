/*
 * Returns the model's delay block typed as IIbisDriverScheduleDelay, or null when the object is of
 * another type.
 */
using SCH;

namespace SCH
{
public static class IIbisDriverScheduleModelHelper
{
    public static IIbisDriverScheduleDelay GetDrvshDelay(this IIbisDriverScheduleModel ibisdriverschedulemodelIntf)
    {
        return ibisdriverschedulemodelIntf.Internal_GetDrvshDelay() as IIbisDriverScheduleDelay;
    }


}
}
