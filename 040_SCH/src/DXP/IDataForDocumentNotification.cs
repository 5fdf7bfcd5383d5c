/*
 * Declares a dispatch-only COM contract for reading a server document object and a file name.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForDocumentNotification
{
    /// <summary>
    /// The result is an untyped object, and the caller must cast it before use.
    /// </summary>
    [DispId(735)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetServerDocument();

    [DispId(736)]
    string GetFileName();
}
}
