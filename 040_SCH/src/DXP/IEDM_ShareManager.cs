/*
 * Fetches tokens, service URLs and subject GUIDs through a late-bound COM dispatch interface.
 * Every argument and result crosses as a BSTR string, except the integer access level. Two of the
 * lookups also come in a WithError form that adds an error code and an error message as out
 * strings. The other members return only their string result.
 */
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_ShareManager
{
    /// <summary>
    /// Takes a global session ID, a server GUID and a subject GUID, all as strings, and returns the
    /// token as a string.
    /// </summary>
    [DispId(5677)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetToken([In][MarshalAs(UnmanagedType.BStr)] string argGlobalSessionID, [In][MarshalAs(UnmanagedType.BStr)] string argServerGUID, [In][MarshalAs(UnmanagedType.BStr)] string argSubjectGUID);

    [DispId(5678)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetServiceURL([In][MarshalAs(UnmanagedType.BStr)] string argServerGUID, [In][MarshalAs(UnmanagedType.BStr)] string argServiceType);

    [DispId(5686)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetSubjectGUIDByOriginalGUID([In][MarshalAs(UnmanagedType.BStr)] string argGlobalSessionID, [In][MarshalAs(UnmanagedType.BStr)] string argOriginalGUID);

    /// <summary>
    /// Same inputs as GetToken, plus an integer access level whose accepted values are set by the
    /// COM side.
    /// </summary>
    [DispId(5688)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetTokenByAccessLevel([In][MarshalAs(UnmanagedType.BStr)] string argGlobalSessionID, [In][MarshalAs(UnmanagedType.BStr)] string argServerGUID, [In][MarshalAs(UnmanagedType.BStr)] string argSubjectGUID, [In] int argAccessLevel);

    /// <summary>
    /// Same inputs as GetTokenByAccessLevel, but the error code and message also come back as out
    /// strings. The caller gets the server's error text alongside the returned token string.
    /// </summary>
    [DispId(5781)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetTokenByAccessLevelWithError([In][MarshalAs(UnmanagedType.BStr)] string argGlobalSessionID, [In][MarshalAs(UnmanagedType.BStr)] string argServerGUID, [In][MarshalAs(UnmanagedType.BStr)] string argSubjectGUID, [In] int argAccessLevel, [Out][MarshalAs(UnmanagedType.BStr)] out string argErrorCode, [Out][MarshalAs(UnmanagedType.BStr)] out string argErrorMsg);

    /// <summary>
    /// The WithError form of GetSubjectGUIDByOriginalGUID, with the same two out strings for the
    /// error code and message.
    /// </summary>
    [DispId(5782)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetSubjectGUIDByOriginalGUIDWithError([In][MarshalAs(UnmanagedType.BStr)] string argGlobalSessionID, [In][MarshalAs(UnmanagedType.BStr)] string argOriginalGUID, [Out][MarshalAs(UnmanagedType.BStr)] out string argErrorCode, [Out][MarshalAs(UnmanagedType.BStr)] out string argErrorMsg);
}
