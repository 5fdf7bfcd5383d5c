/*
 * Returns a window kind's server record, narrowing the internal result to IServerRecord with as.
 */
using System;
using ILocalization;

namespace DXP
{
  public static class IServerWindowKindHelper
  {
    public static IServerRecord GetServerRecord(this IServerWindowKind serverwindowkindIntf)
    {
      Object result = serverwindowkindIntf.Internal_GetServerRecord();

      return ((result) as IServerRecord);
    }
  }
}
