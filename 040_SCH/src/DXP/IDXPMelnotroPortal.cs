/*
 * Drives a Melnotro portal session through DispId-bound calls: three login variants, two logout
 * variants, password reset, an event hook, and queries for the current user, operator, session
 * handle, busy state and per-service URLs.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPMelnotroPortal
{
    /// <summary>
    /// Hidden from IntelliSense; the flags travel as an ITransportSet dispatch object, and
    /// LoginWithParams takes these same arguments plus a free-form parameter string.
    /// </summary>
    [DispId(303)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Login(bool argWaitForResult, string argCaption, ITransportSet argFlags);

    [DispId(304)]
    void ResetPassWord();

    [DispId(305)]
    bool Logout();

    [DispId(306)]
    bool LoggedIn();

    [DispId(307)]
    bool LoggingIn();

    [DispId(308)]
    string FullName();

    [DispId(309)]
    string UserName();

    [DispId(310)]
    string Password();

    [DispId(311)]
    string PortalSessionHandle();

    [DispId(312)]
    bool IsBusy();

    [DispId(313)]
    void AddMelnotroPortalEvent(string argEventType);

    [DispId(314)]
    void GetOperatorDetails();

    [DispId(2523)]
    void LoginBySessionID(bool argWaitForResult, string argSessionHandle);

    [DispId(2901)]
    string OperatorAccountName();

    [DispId(2902)]
    string GetPRT_GlobalServiceUrl(string argServiceName);

    [DispId(6569)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void LoginWithParams(bool argWaitForResult, string argCaption, ITransportSet argFlags, string argParameters);

    [DispId(6570)]
    bool LogoutWithParams(string argParameters);
}
