namespace DXP;

/// <summary>
/// Packs the login option set into a mask over 6 members, so options outside those 6 are not sent.
/// </summary>
public static class IDXPMelnotroPortalHelper
{
    public static void Login(this IDXPMelnotroPortal dxpaltiumportalIntf, bool argWaitForResult, string argCaption, TLoginOptionSet argFlags)
    {
        //all set<-> int conversions are transport type conversions
        ITransportSet i = new TransportSet(SetHelper<TLoginOption>.GetSetMask(argFlags, 6));
        dxpaltiumportalIntf.Login(argWaitForResult, argCaption, i);
    }
    public static void LoginWithParams(this IDXPMelnotroPortal dxpaltiumportalIntf, bool argWaitForResult, string argCaption, TLoginOptionSet argFlags, string argParameters)
    {
        //all set<-> int conversions are transport type conversions
        ITransportSet i = new TransportSet(SetHelper<TLoginOption>.GetSetMask(argFlags, 6));
        dxpaltiumportalIntf.LoginWithParams(argWaitForResult, argCaption, i, argParameters);
    }
}
