/*
 * Runs a small HTTP settings server on a loopback port and composes IServerSettingsService over
 * the remoting assembly with mocked connection, hosting and error services. The connection mock
 * supplies the settings URL and a session ID. The settings service is expected to send that ID in
 * an Authorization header and to pick the company component ID setting by host application. With
 * an empty settings URL it is expected to fall back to defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Mechatronic.Remoting;
using Moq;
using NLog;
using Xunit;

public class ServerSettingsTests
{
    // A settings service on this machine answering GET settings/<name> with the value as text.
    private sealed class SettingsServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly List<string> Authorizations = new List<string>();
        public string Url { get; }

        public SettingsServer(Dictionary<string, string> settings)
        {
            // Binding to port 0 lets the system pick a free port, which is read and then released
            // so HttpListener can claim it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://localhost:{port}/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                // The loop ends when the listener closes, because GetContext then throws and the
                // thread returns.
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch { return; }
                    // Each request's Authorization header is recorded, and it is null when the
                    // header is absent.
                    lock (Authorizations) Authorizations.Add(context.Request.Headers["Authorization"]);
                    // The setting name is the URL path after "/settings/", unescaped; the path
                    // must start with that prefix.
                    var name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring("/settings/".Length));
                    // Known names answer 200 with the value as UTF-8 text, and unknown names
                    // answer 404 with an empty body.
                    context.Response.StatusCode = settings.ContainsKey(name) ? 200 : 404;
                    var body = Encoding.UTF8.GetBytes(settings.ContainsKey(name) ? settings[name] : "");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => listener.Close();
    }

    private static IServerSettingsService Compose(string settingsUrl, HostingApplicationType host)
    {
        // A new container on each call, so each composed settings service starts with no values
        // from an earlier one.
        var container = new CompositionContainer(new AssemblyCatalog(typeof(RemoteActionsServer).Assembly));
        var connection = new Mock<IServerConnectionService>();
        // Only CheckConnectionStatus(false, false) is set up; other arguments get null from the
        // loose mock.
        connection.Setup(c => c.CheckConnectionStatus(false, false))
            .Returns(new ServerConnectionData { SettingsServiceUrl = settingsUrl, VaultSessionID = "S-1" });
        var hosting = new Mock<IHostingEnvironmentService>();
        hosting.SetupGet(h => h.HostApp).Returns(host);
        var errors = new Mock<IErrorHandlingService>();
        errors.SetupGet(e => e.Logger).Returns(LogManager.GetLogger("test"));
        // The mocks are added before GetExportedValue so the service's imports of these contracts
        // can be satisfied.
        container.ComposeExportedValue(connection.Object);
        container.ComposeExportedValue(hosting.Object);
        container.ComposeExportedValue(errors.Object);
        return container.GetExportedValue<IServerSettingsService>();
    }

    [Fact]
    public void McadSettingsAreReadFromTheSettingsServiceWithTheSession()
    {
        using (var server = new SettingsServer(new Dictionary<string, string>
        {
            ["MCAD.EnableComponentsRecognition"] = "True",
            ["MCAD.MCompanyComponentID"] = "MCAD_CCID",
            ["MCAD.ECompanyComponentID"] = "ECAD_CCID",
        }))
        {
            var settings = Compose(server.Url, HostingApplicationType.SolidWorks);

            Assert.True(settings.EnableComponentsRecognition);
            Assert.Equal("MCAD_CCID", settings.CompanyComponentId);
            // The AD host reads MCAD.ECompanyComponentID, while SolidWorks reads
            // MCAD.MCompanyComponentID.
            Assert.Equal("ECAD_CCID", Compose(server.Url, HostingApplicationType.AD).CompanyComponentId);
            // The session ID from the connection data must arrive as "AFSSessionID S-1" on each
            // recorded request.
            Assert.All(server.Authorizations, a => Assert.Equal("AFSSessionID S-1", a));
        }
    }

    [Fact]
    public void ServerWithoutSettingsServiceGivesDefaults()
    {
        // An empty settings URL stands for a server without a settings service, so no
        // SettingsServer is started here.
        var settings = Compose("", HostingApplicationType.SolidWorks);

        Assert.False(settings.EnableComponentsRecognition);
        Assert.Null(settings.GetStringSettingValue("MCAD.MCompanyComponentID"));
    }
}
