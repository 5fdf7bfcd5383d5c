/*
 * Declares a dispatch-only COM contract that returns a server document and lets the receiver read
 * and overwrite an integer request result.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForDocumentRequest
{
    /// <summary>
    /// EditorBrowsable only hides this from completion lists; it can still be called.
    /// </summary>
    [DispId(742)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetServerDocument();

    [DispId(743)]
    int GetRequestResult();

    [DispId(744)]
    void SetRequestResult(int argResult);
}
}
