/*
 * Derives from INotification and adds three getters, an int code, a session id and a URL, each
 * read through its own DispId.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebBrowserNotification : INotification
    {
        [DispId(2547)]
        int GetCode();

        [DispId(2548)]
        string GetSessionID();

        [DispId(2549)]
        string GetURL();
    }
}
