// Update checks of the MCAD add-ins (IUpdateService: each add-in names itself with SetMcadAlias at its start; 059's UI
// service offers a newer version and downloads its installer; the settings windows turn automatic updates on). The
// update server (https://updates.example, the one 025 downloads from; a "UpdateServer" value under
// PortalConstants.EndpointPortal365Path in HKCU points it elsewhere) describes each add-in's latest version as JSON at
// <server>/<alias>/updates.json (Version, Installer: a path on the server, ReleaseNotes). Whether updates are on is kept
// for the user in "AutoUpdates" beside it (off until turned on). No part held the class; written from its callers.
using System;
using System.ComponentModel.Composition;
using System.Net;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Contracts.Updates;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic
{
    [Export(typeof(IUpdateService))]
    public class UpdateService : IUpdateService
    {
        private const string DefaultServer = "https://updates.example";

        [Import(AllowDefault = true)] private IErrorHandlingService errorHandlingService = null;

        private string mcadAlias;

        public bool IsEnabled
        {
            get => Convert.ToInt32(ReadValue("AutoUpdates") ?? 0) != 0;
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(PortalConstants.EndpointPortal365Path))
                    key.SetValue("AutoUpdates", value ? 1 : 0, RegistryValueKind.DWord);
            }
        }

        public void SetMcadAlias(string mcadAlias) => this.mcadAlias = mcadAlias;

        /// <summary>The latest version the server offers this add-in; null before SetMcadAlias or when the server has none.</summary>
        public UpdatesDescriptor GetUpdatesDescription()
        {
            if (string.IsNullOrEmpty(mcadAlias))
                return null;
            using (var client = CreateClient())
            {
                try
                {
                    return JsonConvert.DeserializeObject<UpdatesDescriptor>(client.DownloadString(ServerUri(mcadAlias + "/updates.json")));
                }
                catch (WebException ex)
                {
                    errorHandlingService?.Logger?.Warn(ex, "No updates description for " + mcadAlias);
                    return null;
                }
            }
        }

        public void DownloadFile(string serverPath, string localPath)
        {
            using (var client = CreateClient())
                client.DownloadFile(ServerUri(serverPath), localPath);
        }

        private WebClient CreateClient()
        {
            var client = new WebClient();
            if (errorHandlingService != null)
                client.Headers[HttpRequestHeader.UserAgent] = errorHandlingService.UserAgent;
            return client;
        }

        private static Uri ServerUri(string path) =>
            new Uri(((ReadValue("UpdateServer") as string) ?? DefaultServer).TrimEnd('/') + "/" + path.TrimStart('/'));

        private static object ReadValue(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(PortalConstants.EndpointPortal365Path))
                return key?.GetValue(name);
        }
    }
}
