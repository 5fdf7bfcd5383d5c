/*
 * Declares a late-bound dispatch contract for setting cookies for a URL in bulk or one at a time,
 * and for clearing them; each call reaches the host by its DispId.
 */
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ICookieSetter
{
    [DispId(2887)]
    void SetCookies(string argURL, string argCookies);

    [DispId(5072)]
    bool SetCookie(string argURL, string argName, string argValue, bool argIsSecure, bool argIsHttpOnly, bool argIsSession, long argExpiry);

    [DispId(6196)]
    void ClearCookies();
}
