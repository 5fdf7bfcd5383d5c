/*
 * Passes the source view on as object and returns the provider's result. The two out views are
 * handed straight through, so the provider assigns them itself.
 */
namespace DXP;

public static class INavigationProviderHelper
{
    public static bool NavigateTo(this INavigationProvider navigationproviderIntf, string argProtocol, string argTarget, string argParameters, IExternalForm argSourceView, out IExternalForm argTargetView, out IExternalForm argTargetHeaderView)
    {
        object i = argSourceView;
        return navigationproviderIntf.NavigateTo(argProtocol, argTarget, argParameters, i, out argTargetView, out argTargetHeaderView);
    }
}
