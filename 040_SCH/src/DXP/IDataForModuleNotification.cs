/*
 * Declares a dispatch-only COM contract that returns a single module name string.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForModuleNotification
{
    [DispId(737)]
    string GetModuleName();
}
}
