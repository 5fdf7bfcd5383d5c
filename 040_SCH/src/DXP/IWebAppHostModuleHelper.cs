/*
 * Creates browser forms, web browser scenes and cookie managers through a web app host module.
 * CreateSimpleBrowserForm widens the session manager and packs its option set into a TransportSet,
 * while scene creation passes strings through and returns the scene and header forms as out
 * values.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IWebAppHostModuleHelper
{
    public static IExternalForm CreateSimpleBrowserForm(this IWebAppHostModule webapphostmoduleIntf, IWebSessionManager argWebSessionManager, TBrowserOptionsSet argOptions)
    {
        object
            inArgWebSessionManager = argWebSessionManager;
        // SetHelper builds a mask from the option set, which TransportSet wraps as the
        // ITransportSet the interface call takes.
        ITransportSet
            inArgOptions = new TransportSet(DXP.SetHelper<DXP.TBrowserOptions>.GetSetMask(argOptions, 2));
        return webapphostmoduleIntf.Internal_CreateSimpleBrowserForm(inArgWebSessionManager, inArgOptions) as IExternalForm;
    }

    /// <summary>
    /// argScene and argSceneHeader are out parameters, so both are assigned when the call returns.
    /// </summary>
    public static void CreateWebBrowserScene(this IWebAppHostModule webapphostmoduleIntf, string argSceneName, out IExternalForm argScene, out IExternalForm argSceneHeader, string argURL, string argCaption, string argSceneAddress)
    {
        webapphostmoduleIntf.CreateWebBrowserScene(argSceneName, out argScene, out argSceneHeader, argURL, argCaption, argSceneAddress);
    }

    public static IWebCookieManager CreateCookieManager(this IWebAppHostModule webapphostmoduleIntf)
    {
        return webapphostmoduleIntf.Internal_CreateCookieManager() as IWebCookieManager;
    }
}
}
