/*
 * Registers and unregisters navigation providers and runs navigation through the system. Provider
 * and view arguments are passed as object, and handles cross as nuint through UIntPtrHelper. The
 * destination string travels by ref, so the system can rewrite the string the caller holds.
 */
namespace DXP;

public static class INavigationSystemHelper
{
    public static nuint RegisterNavigationProvider(this INavigationSystem navigationsystemIntf, string argProtocolName, INavigationProvider argNavigationProvider)
    {
        object i = argNavigationProvider;
        // The nuint returned here is in the same form that UnregisterNavigationProtocol accepts as
        // its handle.
        return UIntPtrHelper.FromObject(navigationsystemIntf.Internal_RegisterNavigationProvider(argProtocolName, i));
    }
    public static void UnregisterNavigationProtocol(this INavigationSystem navigationsystemIntf, string argProtocol, nuint argHandle)
    {
        object i = UIntPtrHelper.ToObject(argHandle);
        navigationsystemIntf.UnregisterNavigationProtocol(argProtocol, i);
    }
    public static bool NavigateTo(this INavigationSystem navigationsystemIntf, IExternalForm argCurrentView, ref string argDestination, out IExternalForm argTargetView)
    {
        object i = argCurrentView;
        return navigationsystemIntf.NavigateTo(i, ref argDestination, out argTargetView);
    }
    public static bool NavigateToScene(this INavigationSystem navigationsystemIntf, IExternalForm argCurrentView, ref string argDestination, out IExternalForm argTargetView, out IExternalForm argTargetHeaderView)
    {
        object i = argCurrentView;
        // Works like NavigateTo, but adds a second out view for the header.
        return navigationsystemIntf.NavigateToScene(i, ref argDestination, out argTargetView, out argTargetHeaderView);
    }
}
