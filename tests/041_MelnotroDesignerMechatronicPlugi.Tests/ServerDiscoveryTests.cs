/*
 * Tests that the discovery service exported from the server assembly's MEF catalog asks a local
 * HTTP server for its endpoints and turns the SOAP reply into connection URLs, or refuses a server
 * that lacks one. Each test starts a OneReplyServer with a canned envelope from Reply and calls
 * DiscoverServices with its URL. It then checks the recorded request path and the mapped URLs, or
 * the refusal message. The server's background task answers one request per queued reply and
 * records what it received.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Melnotro.Designer.Mechatronic.Contracts;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.Tests
{
    /// <summary>
    /// The server layer's discovery service, taken from the assembly's MEF exports as the hosts compose it, asks a
    /// server on 127.0.0.1 for its service endpoints.
    /// </summary>
    public class ServerDiscoveryTests
    {
        /// <summary>
        /// A new container is composed on each call; GetExportedValue throws unless exactly one
        /// IServerDiscoveryService export is found.
        /// </summary>
        private static IServerDiscoveryService Discovery()
        {
            var container = new CompositionContainer(new AssemblyCatalog(typeof(Plugin.Server.Server.ProjectServiceAbstact).Assembly));
            return container.GetExportedValue<IServerDiscoveryService>();
        }

        private static string Reply(params string[] kinds)
        {
            var endpoints = new StringBuilder();
            foreach (var kind in kinds)
                endpoints.Append($"<EndPointInfo><ServiceKind>{kind}</ServiceKind><ServiceUrl>http://vault.test/{kind.ToLowerInvariant()}?cls=soap</ServiceUrl></EndPointInfo>");
            return "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                   "<GetServicesEndPointsResponse xmlns=\"http://melnotro.com/\"><GetServicesEndPointsResult>" + endpoints +
                   "</GetServicesEndPointsResult></GetServicesEndPointsResponse></s:Body></s:Envelope>";
        }

        [Fact]
        public void ServerEndpointsAreReadFromItsDiscoveryService()
        {
            using (var server = new OneReplyServer(Reply("IDS", "PROJECTS", "VCSSERVICE", "VAULT", "MCADCS", "DSS", "PUSH")))
            {
                var connection = Discovery().DiscoverServices(server.Url);
                // Waiting for the served task ensures Path has been recorded before it is
                // asserted; with one reply, the task ends after the first request is answered.
                server.Served.Wait();

                Assert.Equal("/servicediscovery/servicediscovery.asmx", server.Path);
                Assert.Equal("http://vault.test/ids?cls=soap", connection.IdentityServiceUrl);
                // The expected NTLM URL is the IDS URL with its query dropped and
                // IdsNtlmService.svc appended.
                Assert.Equal("http://vault.test/idsIdsNtlmService.svc", connection.IdentityNtlmServiceUrl);
                Assert.Equal("http://vault.test/projects?cls=soap", connection.ProjectsServiceUrl);
                Assert.Equal("http://vault.test/vault?cls=soap", connection.VaultServiceUrl);
                Assert.Equal("http://vault.test/mcadcs?cls=soap", connection.McadCollaborationServiceUrl);
                Assert.Equal("http://vault.test/push?cls=soap", connection.PushServiceUrl);
            }
        }

        [Fact]
        public void ServerWithoutMcadCollaborationIsRefusedWithAMessage()
        {
            using (var server = new OneReplyServer(Reply("IDS", "PROJECTS", "VAULT")))
            {
                // The reply has no MCADCS endpoint, and the URL is given without its trailing
                // slash.
                var ex = Assert.Throws<InformationMessageException>(() => Discovery().DiscoverServices(server.Url.TrimEnd('/')));
                Assert.Contains("MCAD Collaboration", ex.Message);
            }
        }

        /// <summary>SOAP service on 127.0.0.1 that answers one request with each reply in turn and records the last
        /// request's path and body.</summary>
        internal sealed class OneReplyServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();

            public OneReplyServer(params string[] replies)
            {
                // Binding to port 0 lets the OS pick a free port, which is read and released so
                // HttpListener can take it under the same prefix.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = $"http://127.0.0.1:{port}/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // Answers requests in order, one reply each; if fewer requests arrive, the task
                // stays pending until Dispose closes the listener.
                Served = Task.Run(async () =>
                {
                    foreach (var reply in replies)
                    {
                        var context = await listener.GetContextAsync().ConfigureAwait(false);
                        Path = context.Request.Url.AbsolutePath;
                        using (var reader = new StreamReader(context.Request.InputStream))
                            Body = await reader.ReadToEndAsync().ConfigureAwait(false);
                        var bytes = Encoding.UTF8.GetBytes(reply);
                        context.Response.ContentType = "text/xml; charset=utf-8";
                        // The length header is set before any body bytes are written, and Close
                        // ends the response so the client's read completes.
                        context.Response.ContentLength64 = bytes.Length;
                        await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
                        context.Response.Close();
                    }
                });
            }

            public string Url { get; }
            public Task Served { get; }
            public string Path { get; private set; }
            public string Body { get; private set; }

            /// <summary>
            /// Closing the listener also ends a GetContextAsync that is still waiting.
            /// </summary>
            public void Dispose() => listener.Close();
        }
    }
}
