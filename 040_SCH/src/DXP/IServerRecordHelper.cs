/*
 * Typed lookups into a server record: commands by index, and window kinds and panel infos by index
 * or by name. Each forwards its index or name unchanged and casts the raw result with as, so a
 * result of another type comes back as null. A window kind can lead back to its record through
 * IServerWindowKindHelper.GetServerRecord.
 */
namespace DXP;

public static class IServerRecordHelper
{
    public static IServerProcess GetCommand(this IServerRecord serverrecordIntf, int argIndex)
    {
        return serverrecordIntf.Internal_GetCommand(argIndex) as IServerProcess;
    }
    public static IServerWindowKind GetWindowKind(this IServerRecord serverrecordIntf, int argIndex)
    {
        return serverrecordIntf.Internal_GetWindowKind(argIndex) as IServerWindowKind;
    }
    public static IServerWindowKind GetWindowKindByName(this IServerRecord serverrecordIntf, string argName)
    {
        return serverrecordIntf.Internal_GetWindowKindByName(argName) as IServerWindowKind;
    }
    public static IServerPanelInfo GetPanelInfo(this IServerRecord serverrecordIntf, int argIndex)
    {
        return serverrecordIntf.Internal_GetPanelInfo(argIndex) as IServerPanelInfo;
    }
    public static IServerPanelInfo GetPanelInfoByName(this IServerRecord serverrecordIntf, string argName)
    {
        return serverrecordIntf.Internal_GetPanelInfoByName(argName) as IServerPanelInfo;
    }
}
