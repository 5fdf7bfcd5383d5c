/*
 * Declares a dispatch-only COM contract that returns two identifiers as strings.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForEDM_Notification
{
    /// <summary>
    /// The value is text, not System.Guid, so callers parse it if they need one.
    /// </summary>
    [DispId(749)]
    string GetDItemGUID();

    [DispId(750)]
    string GetDItemRevisionGUID();
}
}
