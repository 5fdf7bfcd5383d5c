/*
 * Declares a dispatch-only COM contract that returns board identifiers by index, their count, and
 * firmware version strings by index.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForSoftDesignNotification
{
    [DispId(745)]
    string GetBoardUniqueIds(int argIndex);

    [DispId(746)]
    int GetBoardUniqueIdCount();

    /// <summary>
    /// This takes an index just as GetBoardUniqueIds does, but it is a separate dispatch member
    /// with its own id.
    /// </summary>
    [DispId(747)]
    string GetFirmwareVersions(int argIndex);
}
}
