/*
 * Looks up a driver-schedule model by position or by name. Each overload forwards to its Internal_
 * member and casts the result with as, so callers get null for a null or wrongly typed result.
 */
using SCH;

namespace SCH
{
public static class IIbisDriverScheduleModelListHelper
{
    public static IIbisDriverScheduleModel GetDrvshModel(this IIbisDriverScheduleModelList ibisdriverschedulemodellistIntf, System.Int32 argIndex)
    {
        return ibisdriverschedulemodellistIntf.Internal_GetDrvshModel(argIndex) as IIbisDriverScheduleModel;
    }

    public static IIbisDriverScheduleModel GetDrvshModelByName(this IIbisDriverScheduleModelList ibisdriverschedulemodellistIntf, System.String argName)
    {
        return ibisdriverschedulemodellistIntf.Internal_GetDrvshModelByName(argName) as IIbisDriverScheduleModel;
    }


}
}
