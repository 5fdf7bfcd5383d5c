/*
 * Declares a one-method dispatch interface, hidden from IntelliSense, that delivers a notification
 * as an integer kind plus a string payload.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INotificationCallBackDotNet
    {
        [DispId(532428)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Notify(int argNotificationKind, string argData);
    }
}
