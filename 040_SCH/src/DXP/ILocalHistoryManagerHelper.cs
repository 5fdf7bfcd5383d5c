/*
 * Returns a file's local history as IDocumentBackups, or null when the raw result is another type.
 */
namespace DXP;

public static class ILocalHistoryManagerHelper
{
    public static IDocumentBackups GetHistory(this ILocalHistoryManager localhistorymanagerIntf, string argFileName)
    {
        return localhistorymanagerIntf.Internal_GetHistory(argFileName) as IDocumentBackups;
    }
}
