/*
 * Status getters for the four driver-schedule delay fields: Ron, Roff, Fon and Foff. Each forwards
 * to its Internal_ member and casts the raw result to TIbisNumStatus with no check, so callers see
 * exactly what the underlying object reports.
 */
using SCH;

namespace SCH
{
public static class IIbisDriverScheduleDelayHelper
{
    public static TIbisNumStatus GetRonStatus(this IIbisDriverScheduleDelay ibisdriverscheduledelayIntf)
    {
        return (TIbisNumStatus)ibisdriverscheduledelayIntf.Internal_GetRonStatus();
    }

    public static TIbisNumStatus GetRoffStatus(this IIbisDriverScheduleDelay ibisdriverscheduledelayIntf)
    {
        return (TIbisNumStatus)ibisdriverscheduledelayIntf.Internal_GetRoffStatus();
    }

    public static TIbisNumStatus GetFonStatus(this IIbisDriverScheduleDelay ibisdriverscheduledelayIntf)
    {
        return (TIbisNumStatus)ibisdriverscheduledelayIntf.Internal_GetFonStatus();
    }

    public static TIbisNumStatus GetFoffStatus(this IIbisDriverScheduleDelay ibisdriverscheduledelayIntf)
    {
        return (TIbisNumStatus)ibisdriverscheduledelayIntf.Internal_GetFoffStatus();
    }


}
}
