/*
 * Exercises the quote and manufacturer services against a local HTTP service, taking the service
 * address and the portal session from the host test objects. The constructor writes the connection
 * options, starts the module, and builds on it a connection provider and a proxy factory whose
 * tokens come from that connection. Each test creates AmfQuoteService or
 * AmfManufacturerListProvider on those two and inspects the requests the local service recorded.
 * Signing in is modelled by changing the portal's session handle and sending a portal notification
 * to the module.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CSharpPlugin;
using DXP;
using Melnotro.ActiveManufacturing.Client.Tests;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.Plugin.App.Client;
using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
using Melnotro.Infrastructure.Composition.Unity;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Melnotro.ActiveManufacturing.Plugin.Tests
{
    /// <summary>
    /// The panel's services as the module's container joins them: the connection from the host's options and
    /// portal session, the service client it makes, and the manufacturing service (003's test service).
    /// </summary>
    public class QuoteTests : IDisposable
    {
        private readonly TestClient client = new TestClient();
        private readonly LocalAmfService service = new LocalAmfService();
        private readonly ConnectionProvider connection;
        private readonly AmfServiceProxyFactory proxyFactory;

        public QuoteTests()
        {
            foreach (var name in new[] { "ServerUrl", "IdsServiceUrl", "XLibServiceUrl" })
                client.Options.Values["ActiveManufacturing/Connection/" + name] = "http://127.0.0.1:9/" + name;
            // Only the manufacturing-service URL leads to the local service, whose recorded
            // requests the tests check.
            client.Options.Values["ActiveManufacturing/Connection/AmfServiceUrl"] = service.ServiceUri.ToString();
            // A non-empty handle makes TestPortal report LoggedIn, and the tests expect it as each
            // request's Authorization value.
            client.Portal.SessionHandle = "session-1";
            var module = (AmfDxpModule)new PluginFactory().InvokePluginFactory((IClient)client.Proxy);
            connection = new ConnectionProvider(module);
            proxyFactory = new AmfServiceProxyFactory(new UnityContainerAdapter(), new AuthTokenProvider(connection));
        }

        public void Dispose()
        {
            // Stops the local service before the host globals are cleared.
            service.Dispose();
            DXP.GlobalVars.CleanUp();
        }

        [Fact]
        public async Task A_quote_is_requested_from_the_service_the_options_name_with_the_portal_session()
        {
            var orderId = Guid.NewGuid();
            var manufacturerId = Guid.NewGuid();
            // Answers are keyed by HTTP method and path and give the status and the JSON body to
            // return.
            service.Answers["POST Orders/Melnotro.ActiveManufacturing.RequestQuote"] = (200, new JObject
            {
                ["Id"] = orderId, ["Csid"] = 0, ["Title"] = "Board", ["CreationDate"] = "2026-01-02T03:04:05Z", ["StateDate"] = "2026-01-02T03:04:05Z",
                ["State"] = "Quote", ["ManufacturerId"] = manufacturerId, ["Total"] = 99.5, ["Currency"] = "EUR", ["IsQuoteValid"] = true, ["Items"] = new JArray()
            }.ToString());

            var quote = await new AmfQuoteService(proxyFactory, connection).RequestQuote(new AmfQuoteRequestDto { ManufacturerId = manufacturerId, Title = "Board" });

            Assert.Equal(orderId, quote.Id);
            // 99.5 in the JSON arrives as the decimal Total.
            Assert.Equal(99.5m, quote.Total);
            var request = service.Requests.Single();
            Assert.Equal("session-1", request.Authorization);
            // The request body wraps the DTO under a "quoteRequest" member.
            Assert.Equal(manufacturerId, (Guid)JObject.Parse(request.Body)["quoteRequest"]["ManufacturerId"]);
        }

        [Fact]
        public async Task Signed_out_the_services_refuse_before_calling_and_signing_in_connects_them()
        {
            // An empty handle makes TestPortal.LoggedIn return false; ValidateConnection runs
            // before the services are built.
            client.Portal.SessionHandle = "";
            await connection.ValidateConnection();
            var quoteService = new AmfQuoteService(proxyFactory, connection);
            var changes = 0;
            quoteService.ConnectionChanged += (s, e) => changes++;

            Assert.False(quoteService.IsConnected);
            // ThrowsAsync requires exactly Exception, not a subtype, with the NotConnected
            // resource text; the manufacturer list only has to throw some exception.
            Assert.Equal(Melnotro.ActiveManufacturing.Properties.Resources.NotConnected, (await Assert.ThrowsAsync<Exception>(() => quoteService.RequestQuote(new AmfQuoteRequestDto()))).Message);
            await Assert.ThrowsAnyAsync<Exception>(() => new AmfManufacturerListProvider(proxyFactory, connection).Get());
            // Neither refusal reached the service.
            Assert.Empty(service.Requests);

            // The new handle is expected to take effect through the portal notification sent to
            // the module, raising ConnectionChanged exactly once.
            client.Portal.SessionHandle = "session-2";
            ((IServerModule)DXP.GlobalVars.Server).ReceiveNotification(new TestPortalNotification().Proxy);

            Assert.True(quoteService.IsConnected);
            Assert.Equal(1, changes);
        }

        [Fact]
        public async Task The_manufacturers_are_listed_from_the_service()
        {
            var manufacturerId = Guid.NewGuid();
            // The list arrives wrapped in a "value" array; LogoUrl is null and LibraryId is empty.
            service.Answers["GET ManufacturerInfos"] = (200, new JObject
            {
                ["value"] = new JArray(new JObject { ["Id"] = manufacturerId, ["Name"] = "Board House", ["DefaultUrl"] = "https://board.example", ["LogoUrl"] = null, ["LibraryId"] = Guid.Empty })
            }.ToString());

            var manufacturers = (await new AmfManufacturerListProvider(proxyFactory, connection).Get()).ToList();

            Assert.Equal("Board House", Assert.Single(manufacturers).Name);
            Assert.Equal("session-1", service.Requests.Single().Authorization);
        }

        /// <summary>
        /// Portal notification that the module receives in the sign-in test; it carries no data.
        /// </summary>
        private sealed class TestPortalNotification : PcbHost.HostObject
        {
            protected override Type[] Interfaces => new[] { typeof(INotification) };
            public string GetNotificationType() => "melnotro.dxp.portal";
            public int GetNotificationCode() => 1;
        }
    }
}
