/*
 * Registers a timer handler, passed as object, with its interval and enabled flag, and returns the
 * manager's uint result unchanged.
 */
namespace DXP;

public static class ITimerManagerHelper
{
    public static uint AddHandler(this ITimerManager timermanagerIntf, ITimerHandler argHandler, uint argInterval, bool argEnabled)
    {
        object i = argHandler;
        return timermanagerIntf.AddHandler(i, argInterval, argEnabled);
    }
}
