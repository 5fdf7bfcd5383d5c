/*
 * Dispatch interface with three hidden factory-style calls: one builds a form from a session
 * manager object and an ITransportSet, one builds a pair of scenes, and one returns an untyped
 * object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebAppHostModule
    {
        [DispId(4669)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateSimpleBrowserForm(object argWebSessionManager, ITransportSet argOptions);

        /// <summary>
        /// The two forms come back through out parameters, so one dispatch call hands the caller
        /// both the scene and its header.
        /// </summary>
        [DispId(4698)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void CreateWebBrowserScene(string argSceneName, out IExternalForm argScene, out IExternalForm argSceneHeader, string argURL, string argCaption, string argSceneAddress);

        [DispId(4699)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateCookieManager();
    }
}
