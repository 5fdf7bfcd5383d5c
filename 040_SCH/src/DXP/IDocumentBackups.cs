/*
 * Declares a dispatch-only COM contract for listing backups: callers read the count, then fetch
 * each backup as a string by index.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDocumentBackups
{
    [DispId(402)]
    int GetBackupCount();

    [DispId(403)]
    string GetBackup(int argIndex);
}
}
