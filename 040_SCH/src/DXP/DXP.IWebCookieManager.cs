/*
 * Dispatch interface over a cookie store held by the server: AddCookie writes one cookie from its
 * parts, GetCookie looks one up by domain, path and name, and Clear takes no arguments.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebCookieManager
    {
        /// <summary>
        /// The cookie is passed as eight separate arguments, with the expiry as a 64-bit long.
        /// </summary>
        [DispId(4666)]
        void AddCookie(string argDomain, string argPath, string argName, string argValue, bool argIsSecure, bool argIsHttpOnly, bool argIsSession, long argExpiry);

        [DispId(4667)]
        string GetCookie(string argDomain, string argPath, string argName);

        [DispId(4668)]
        void Clear();
    }
}
