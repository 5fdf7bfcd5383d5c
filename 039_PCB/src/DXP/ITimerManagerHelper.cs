/*
 * Adds a timer handler, passed as Object, together with its interval and enabled flag, and returns
 * the manager's uint result unchanged.
 */
using Melnotro;
using System;

namespace DXP
{
  public static class ITimerManagerHelper
  {
    public static uint AddHandler(this ITimerManager timermanagerIntf, ITimerHandler argHandler, uint argInterval, bool argEnabled)
    {
      Object argHandlerObject = ((Object) argHandler);
      uint result = timermanagerIntf.AddHandler(argHandlerObject,argInterval,argEnabled);

      return result;
    }
  }
}
