/*
 * Narrows a server record's commands, window kinds and panel infos from Object to their typed
 * interfaces.
 */
using System;

namespace DXP
{
  public static class IServerRecordHelper
  {
    public static IServerProcess GetCommand(this IServerRecord serverrecordIntf, int argIndex)
    {
      // The indexed getters forward the index unchecked, and a result that is null or of the wrong
      // type comes back as null.
      Object result = serverrecordIntf.Internal_GetCommand(argIndex);

      return ((result) as IServerProcess);
    }

    public static IServerWindowKind GetWindowKind(this IServerRecord serverrecordIntf, int argIndex)
    {
      Object result = serverrecordIntf.Internal_GetWindowKind(argIndex);

      return ((result) as IServerWindowKind);
    }

    /// <summary>
    /// The ByName variants look up by name instead of by index and narrow to the same types as
    /// their indexed counterparts.
    /// </summary>
    public static IServerWindowKind GetWindowKindByName(this IServerRecord serverrecordIntf, String argName)
    {
      Object result = serverrecordIntf.Internal_GetWindowKindByName(argName);

      return ((result) as IServerWindowKind);
    }

    /// <summary>
    /// The panel info pair works the same way as the window kind pair above.
    /// </summary>
    public static IServerPanelInfo GetPanelInfo(this IServerRecord serverrecordIntf, int argIndex)
    {
      Object result = serverrecordIntf.Internal_GetPanelInfo(argIndex);

      return ((result) as IServerPanelInfo);
    }

    public static IServerPanelInfo GetPanelInfoByName(this IServerRecord serverrecordIntf, String argName)
    {
      Object result = serverrecordIntf.Internal_GetPanelInfoByName(argName);

      return ((result) as IServerPanelInfo);
    }
  }
}
