/*
 * Declares a dispatch-only COM contract whose single member returns an untyped data object.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForNexusNotificationWithInterface
{
    [DispId(751)]
    object GetData();
}
}
