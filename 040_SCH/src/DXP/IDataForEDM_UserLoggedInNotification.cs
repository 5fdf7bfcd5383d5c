/*
 * Declares a dispatch-only COM contract through which a receiver reads login details and can
 * change both whether login is allowed and the reason given for a denial.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForEDM_UserLoggedInNotification
{
    [DispId(3223)]
    bool GetCanLogin();

    [DispId(3224)]
    string GetDenyReason();

    [DispId(3225)]
    string GetUserName();

    [DispId(3226)]
    string GetSessionID();

    [DispId(3227)]
    void SetCanLogin(bool argData);

    [DispId(3228)]
    void SetDenyReason(string argData);

    /// <summary>
    /// 3363 lies outside the 3223–3228 run of ids; dispatch matches on that exact number, so it
    /// must not be renumbered.
    /// </summary>
    [DispId(3363)]
    string GetHost();
}
}
