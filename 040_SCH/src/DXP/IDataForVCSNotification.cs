/*
 * Declares a dispatch-only COM contract that returns a file-names string and a revision string.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForVCSNotification
{
    [DispId(740)]
    string GetFileNames();

    [DispId(741)]
    string GetVcsRevisionString();
}
}
