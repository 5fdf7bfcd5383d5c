/*
 * Checks that the sign-in portal and the update server are read from the current user's registry
 * key at PortalConstants.EndpointPortal365Path. Compose builds a MEF container from the given
 * types plus every export of the server-connection assembly, and adds mocked error handling, PDM
 * and settings services. SetUserValue writes a value into that key or deletes it, and each test
 * deletes its values in finally so no later test sees them. The sign-in test reads the address
 * that was used from the AuthenticationException message. The update test serves a single JSON
 * reply from a local HttpListener and checks which path was requested.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Security.Authentication;
using System.Text;
using System.Threading.Tasks;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Pdm;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Microsoft.Win32;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// The addresses the add-ins' services reach, kept for the user under the portal key (Core.Windows): the portal the
    /// server connection signs in through and the update server the UI service asks. One class, so the two never
    /// change the key at the same time.
    /// </summary>
    [Collection(Collection)]
    public class ServerAddressTests
    {
        /// <summary>The classes that change the portal key or sign in (SignInTests), run one at a time.</summary>
        public const string Collection = "portal key";

        /// <summary>
        /// The TypeCatalog supplies only the listed parts, and the AssemblyCatalog adds whatever
        /// the PluginServerConnectionService assembly exports; the three exported values fill the
        /// imports that neither catalog supplies.
        /// </summary>
        private static CompositionContainer Compose(params Type[] parts)
        {
            var errors = new Mock<IErrorHandlingService>();
            // Logger and UserAgent are set up because a plain Moq mock returns null for them;
            // composed parts then receive a real NLog logger and a non-null agent string.
            errors.SetupGet(e => e.Logger).Returns(NLog.LogManager.GetLogger("test"));
            errors.SetupGet(e => e.UserAgent).Returns("test");
            var container = new CompositionContainer(new AggregateCatalog(new TypeCatalog(parts),
                new AssemblyCatalog(typeof(PluginServerConnectionService).Assembly)));
            container.ComposeExportedValue(errors.Object);
            container.ComposeExportedValue(new Mock<IPdmService>().Object);
            container.ComposeExportedValue(new Mock<ISettingsService>().Object);
            return container;
        }

        /// <summary>
        /// CreateSubKey opens the key, creating it if it is absent. A null value deletes the named
        /// value, and passing false makes deleting a value that is not there a no-op. The method is
        /// internal so SignInTests can point the portal at its local server.
        /// </summary>
        internal static void SetUserValue(string name, object value)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(PortalConstants.EndpointPortal365Path))
            {
                if (value == null)
                    key.DeleteValue(name, false);
                else
                    key.SetValue(name, value);
            }
        }

        [Fact]
        public void Password_sign_in_goes_to_the_portal_stored_for_the_user()
        {
            var container = Compose(typeof(PortalEndpointProvider), typeof(Services.SecurityService), typeof(Utils.LocalSettings),
                typeof(UiService), typeof(UiFactory));
            var password = new SecureString();
            password.AppendChar('p');
            var parameters = new ServerConnectionParameters { ConnectionType = AuthenticationTypes.CoDesigner, Login = "ann", Password = password };
            try
            {
                // The connection is resolved before the value is written, so the address shown in
                // the exception must be read when Connect runs, not at composition.
                var connection = container.GetExportedValue<IServerConnectionService>();

                SetUserValue(PortalConstants.EndpointPortal365Name, "http://portal.test/sign-in");
                // Connect fails against the test address and the AuthenticationException message
                // names the address it tried; here that is the stored URL.
                var stored = Assert.Throws<AuthenticationException>(() => connection.Connect(parameters, out _));
                SetUserValue(PortalConstants.EndpointPortal365Name, null);
                var global = Assert.Throws<AuthenticationException>(() => connection.Connect(parameters, out _));

                Assert.Contains("http://portal.test/sign-in", stored.Message);
                Assert.Contains(PortalConstants.GlobalUrl, global.Message);
            }
            finally
            {
                SetUserValue(PortalConstants.EndpointPortal365Name, null);
                container.Dispose();
            }
        }

        [Fact]
        public void Updates_are_asked_for_only_when_on_and_a_skipped_version_is_not_offered()
        {
            var listener = new HttpListener();
            // Binding to port 0 lets the OS pick a free loopback port; stopping the probe releases
            // it so the HttpListener prefix can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(url);
            listener.Start();
            // The task answers exactly one request and returns its path, so served.IsCompleted
            // stays false until the update service actually calls.
            var served = Task.Run(() =>
            {
                var context = listener.GetContext();
                // The reply's version 9.1.0 is the same string later passed as the skipped
                // version.
                var reply = Encoding.UTF8.GetBytes("{\"Version\":\"9.1.0\",\"Installer\":\"NX/setup.exe\"}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
                return context.Request.Url.AbsolutePath;
            });
            var container = Compose(typeof(UpdateService), typeof(UiService), typeof(UiFactory));
            try
            {
                // UpdateServer is written before IUpdateService is resolved, so the service finds
                // the local URL.
                SetUserValue("UpdateServer", url);
                var updates = container.GetExportedValue<IUpdateService>();
                var ui = container.GetExportedValue<IUiService>();
                updates.SetMcadAlias("NX");

                updates.IsEnabled = false;
                var skipped = "9.1.0";
                // With updates off, DownloadUpdateWithUI returns null and no request reaches the
                // listener.
                Assert.Null(ui.DownloadUpdateWithUI(ref skipped).Result);
                Assert.False(served.IsCompleted);

                updates.IsEnabled = true;
                // A second resolve returns an instance that reports the flag as on.
                Assert.True(container.GetExportedValue<IUpdateService>().IsEnabled);
                // Updates are on now, so the server is asked. Its version 9.1.0 equals the skipped
                // version, so nothing is offered and the result is still null.
                Assert.Null(ui.DownloadUpdateWithUI(ref skipped).Result);
                // served.Result blocks until the single request has been answered, then gives its
                // path.
                Assert.Equal("/NX/updates.json", served.Result);
            }
            finally
            {
                SetUserValue("UpdateServer", null);
                // AutoUpdates is deleted as well, so a value left in the key by toggling IsEnabled
                // does not carry into other tests.
                SetUserValue("AutoUpdates", null);
                listener.Close();
                container.Dispose();
            }
        }
    }
}
