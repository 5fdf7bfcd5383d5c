/*
 * Returns a window kind's server record, or null when the raw result is another type.
 */
namespace DXP;

public static class IServerWindowKindHelper
{
    public static IServerRecord GetServerRecord(this IServerWindowKind serverwindowkindIntf)
    {
        return serverwindowkindIntf.Internal_GetServerRecord() as IServerRecord;
    }
}
