/*
 * Hosts a browser form from the DXP client inside a WPF WindowsFormsHost and forwards navigation
 * and cookie calls to it. The constructor builds the browser once; every later member casts that
 * same object to the interface it needs.
 */
using DXP;
using Melnotro.Galvaria.Contracts.Model;
using System.Windows.Forms.Integration;

namespace Melnotro.Galvaria.Plugin.Models
{
    /// <summary>
    /// Provides data and interactions for an embedded web browser control.
    /// </summary>
    public class WebBrowserModel : IWebBrowserModel
    {
        private readonly IExternalForm browserControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="WebBrowserModel"/> class and sets up the embedded browser control.
        /// </summary>
        public WebBrowserModel(WindowsFormsHost host)
        {
            // The browser comes from the server module named WebAppHost with the context menu
            // disabled; if that module is missing or is not an IWebAppHostModule, browserControl
            // stays null.
            browserControl = GlobalVars.Client.GetServerModuleByName("WebAppHost") is IWebAppHostModule hostModule
                            ? hostModule.CreateSimpleBrowserForm(null, new TBrowserOptionsSet(new[] { TBrowserOptions.boDisableContextMenu }))
                            : null;

            var extForm = new ExternalFormComponent(host.Child);
            extForm.SetExternalForm(browserControl);
        }

        /// <summary>
        /// These casts run on every access; with a null browserControl they give null, so each call
        /// below throws NullReferenceException, and an object lacking the interface throws
        /// InvalidCastException.
        /// </summary>
        private IHTMLViewExternalForm HtmlViewer => (IHTMLViewExternalForm)browserControl;
        private ICookieSetter Cookie => (ICookieSetter)browserControl;
        private INavigatorView Navigator => (INavigatorView)browserControl;

        /// <inheritdoc />
        public void NavigateTo(string url) => HtmlViewer.NavigateTo(url);
        /// <inheritdoc />
        public string GetAddress() => Navigator.GetAddress();
        /// <inheritdoc />
        public void Refresh() => Navigator.Refresh();
        /// <inheritdoc />
        public void Stop() => Navigator.Stop();
        /// <inheritdoc />
        public void SetCookies(string argURL, string argCookies) => Cookie.SetCookies(argURL, argCookies);
        /// <inheritdoc />
        public bool SetCookie(string argURL, string argName, string argValue, bool argIsSecure, bool argIsHttpOnly, bool argIsSession, long argExpiry)
            => Cookie.SetCookie(argURL, argName, argValue, argIsSecure, argIsHttpOnly, argIsSession, argExpiry);
    }
}
