/*
 * Dispatch interface that reads a session id and moves it between the server and a cookie, either
 * for a given URL or without one.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebSessionManager
    {
        [DispId(4662)]
        string GetSessionID();

        [DispId(4663)]
        void SetSessionID_FromCookie(string argURL, bool argIsWebUILoginMode);

        /// <summary>
        /// Dispatch binds by name and DispId, not by parameter list, so the form without argURL
        /// carries the _1 suffix and its own DispId 4664.
        /// </summary>
        [DispId(4664)]
        void SetSessionID_FromCookie_1(bool argIsWebUILoginMode);

        [DispId(4665)]
        void SetSessionID_ToCookie();
    }
}
