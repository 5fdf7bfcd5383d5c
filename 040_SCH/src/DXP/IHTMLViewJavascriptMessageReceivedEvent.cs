/*
 * Callback invoked with a message type string; it returns an integer action, a name and data to
 * the caller only through out parameters.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLViewJavascriptMessageReceivedEvent
    {
        [DispId(6123)][EditorBrowsable(EditorBrowsableState.Never)] void Invoke(string argType, out int argAction, out string argName, out string argData);
    }
}
