/*
 * Registers the four HTML view callbacks shown in the neighbouring files. Each setter takes its
 * handler as plain object, so nothing checks at compile time that the object passed matches the
 * expected Invoke signature.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLViewWithEvents
    {
        [DispId(4568)][EditorBrowsable(EditorBrowsableState.Never)] void SetOnLocationChange(object argValue);
        [DispId(5946)][EditorBrowsable(EditorBrowsableState.Never)] void SetOnLoadingStateChanged(object argValue);
        [DispId(5947)][EditorBrowsable(EditorBrowsableState.Never)] void SetOnResourceResponse(object argValue);
        [DispId(6124)][EditorBrowsable(EditorBrowsableState.Never)] void SetOnJavascriptMessageReceived(object argValue);

    }
}
