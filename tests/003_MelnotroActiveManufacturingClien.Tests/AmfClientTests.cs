/*
 * Runs the AMF client against a local HTTP service that answers canned OData JSON. The tests check
 * that manufacturers, invoices and saved addresses deserialize into their DTOs, and that a quote
 * request is posted as an action body with its derived item type read back. They also check that a
 * LINQ Contains filter becomes an OData $filter, and that the auth token and service errors travel
 * as expected. xUnit makes a new instance for each test, so each test has its own service and
 * manufacturer id, and Dispose closes that service.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Melnotro.ActiveManufacturing.Client.Tests
{
    public class AmfClientTests : IDisposable
    {
        private readonly LocalAmfService service = new LocalAmfService();
        private readonly Guid manufacturerId = Guid.NewGuid();

        /// <summary>
        /// Builds a client on the local service's root; the second argument is the token provider,
        /// null here, and the last argument is null too.
        /// </summary>
        private AmfClient Client() => new AmfClient(service.ServiceUri.ToString(), null, null);

        [Fact]
        public async Task Manufacturers_are_listed_from_the_service()
        {
            // OData wraps collections in a "value" array; the key is the entity set path without
            // any query.
            service.Answers["GET ManufacturerInfos"] = (200, new JObject
            {
                ["value"] = new JArray(new JObject { ["Id"] = manufacturerId, ["Name"] = "Board House", ["DefaultUrl"] = "https://board.example", ["LogoUrl"] = null, ["LibraryId"] = Guid.Empty })
            }.ToString());

            using (var unitOfWork = await Client().BeginUnitOfWork(isReadOnly: true))
            {
                var list = await unitOfWork.ManufacturerInfos.Items.ToListAsync();

                var manufacturer = Assert.Single(list);
                Assert.Equal(manufacturerId, manufacturer.Id);
                Assert.Equal("Board House", manufacturer.Name);
            }
        }

        [Fact]
        public async Task A_quote_is_requested_for_a_manufacturer()
        {
            var orderId = Guid.NewGuid();
            // A bound action on the Orders set. The reply's item carries an @odata.type
            // annotation, and the test expects the client to build the derived
            // AmfOrderItemPcbFabDto from it.
            service.Answers["POST Orders/Melnotro.ActiveManufacturing.RequestQuote"] = (200, new JObject
            {
                ["Id"] = orderId, ["Csid"] = 0, ["Title"] = "Quote 1", ["CreationDate"] = "2026-01-02T03:04:05Z", ["StateDate"] = "2026-01-02T03:04:05Z",
                ["State"] = "Quote", ["ManufacturerId"] = manufacturerId, ["Total"] = 12.5, ["Currency"] = "USD", ["IsQuoteValid"] = true,
                ["Items"] = new JArray(new JObject { ["@odata.type"] = "#Melnotro.ActiveManufacturing.AmfOrderItemPcbFabDto", ["Id"] = Guid.NewGuid(), ["OrderId"] = orderId,
                    ["Position"] = 1, ["Quantity"] = 5, ["Date"] = "2026-01-02T03:04:05Z", ["Name"] = "PCB" })
            }.ToString());

            using (var unitOfWork = await Client().BeginUnitOfWork(isReadOnly: false))
            {
                var quote = await unitOfWork.Orders.RequestQuote(new AmfQuoteRequestDto { ManufacturerId = manufacturerId, Title = "Quote 1", SaveQuote = false });

                Assert.Equal(orderId, quote.Id);
                // The JSON number 12.5 becomes the decimal total, and the string "USD" becomes the
                // Currency enum value.
                Assert.Equal(12.5m, quote.Total);
                Assert.Equal(global::Melnotro.Infrastructure.Globalization.Currency.USD, quote.Currency);
                Assert.Equal(5, Assert.IsType<AmfOrderItemPcbFabDto>(Assert.Single(quote.Items)).Quantity);
            }
            var request = service.Requests.Single(r => r.Method == "POST");
            // The action's parameters arrive as a JSON object whose "quoteRequest" member holds
            // the request DTO.
            var sent = (JObject)JObject.Parse(request.Body)["quoteRequest"];
            Assert.Equal(manufacturerId, (Guid)sent["ManufacturerId"]);
            Assert.False((bool)sent["SaveQuote"]);
        }

        [Fact]
        public async Task Invoices_are_read_from_the_service()
        {
            var invoiceId = Guid.NewGuid();
            service.Answers["GET Invoices"] = (200, new JObject
            {
                ["value"] = new JArray(new JObject { ["Id"] = invoiceId, ["Csid"] = 0, ["Number"] = "INV-7", ["OrderId"] = Guid.NewGuid(), ["CreationDate"] = "2026-01-02T03:04:05Z",
                    ["StatusDate"] = "2026-01-03T00:00:00Z", ["Total"] = 99, ["Currency"] = "EUR", ["Status"] = "Paid", ["Items"] = new JArray() })
            }.ToString());

            using (var unitOfWork = await Client().BeginUnitOfWork(isReadOnly: true))
            {
                var invoice = Assert.Single(await unitOfWork.Invoices.Items.ToListAsync());

                Assert.Equal(invoiceId, invoice.Id);
                Assert.Equal("INV-7", invoice.Number);
                Assert.Equal(AmfInvoiceStatus.Paid, invoice.Status);
            }
        }

        [Fact]
        public async Task An_invoice_with_items_is_read_through_a_filter_on_a_nullable_member()
        {
            var invoiceId = Guid.NewGuid();
            service.Answers["GET Invoices"] = (200, new JObject
            {
                ["value"] = new JArray(new JObject { ["Id"] = invoiceId, ["Csid"] = 0, ["Number"] = "INV-8", ["OrderId"] = Guid.NewGuid(), ["CreationDate"] = "2026-01-02T03:04:05Z",
                    ["StatusDate"] = "2026-01-03T00:00:00Z", ["Total"] = 105, ["Tax"] = 5, ["Currency"] = "EUR", ["Status"] = "Created",
                    ["Items"] = new JArray(new JObject { ["Id"] = Guid.NewGuid(), ["Csid"] = 0, ["InvoiceId"] = invoiceId, ["Position"] = 1, ["Name"] = "PCB",
                        ["UnitCost"] = 20, ["Quantity"] = 5, ["Amount"] = 100 }) })
            }.ToString());
            // A nullable-decimal array, so Contains compares decimal? values against the nullable
            // Tax member.
            var taxes = new decimal?[] { 5m };

            using (var unitOfWork = await Client().BeginUnitOfWork(isReadOnly: true))
            {
                var invoice = Assert.Single(await unitOfWork.Invoices.Items.Where(x => taxes.Contains(x.Tax)).ToListAsync());

                var item = Assert.Single(invoice.Items);
                Assert.Equal("PCB", item.Name);
                Assert.Equal(100m, item.Amount);
                Assert.Equal(invoiceId, item.InvoiceId);
            }
            // Contains over one value is sent as an OR chain seeded with false: ((false or (Tax eq
            // 5))). Single() also shows that the invoice items came in the same reply with no
            // second request, and that beginning the unit of work sent nothing.
            Assert.Equal("Invoices?$filter=((false or (Tax eq 5)))", service.Requests.Single().PathAndQuery);
        }

        [Fact]
        public async Task Saved_delivery_addresses_are_read_from_the_service()
        {
            // The Id here is an integer, and "DE" is read into the Country enum.
            service.Answers["GET SavedDeliveryAddresses"] = (200, new JObject
            {
                ["value"] = new JArray(new JObject { ["Id"] = 3, ["Csid"] = 0, ["Country"] = "DE", ["IsBusiness"] = true, ["City"] = "Berlin", ["Address"] = "Hauptstr. 1" })
            }.ToString());

            using (var unitOfWork = await Client().BeginUnitOfWork(isReadOnly: true))
            {
                var address = Assert.Single(await unitOfWork.SavedDeliveryAddresses.Items.ToListAsync());

                Assert.Equal(3, address.Id);
                Assert.Equal("Berlin", address.City);
                Assert.Equal(global::Melnotro.Infrastructure.Globalization.Country.DE, address.Country);
            }
        }

        /// <summary>
        /// Gives the same fixed token from both the synchronous call and the asynchronous one.
        /// </summary>
        private sealed class FixedToken : global::Melnotro.Infrastructure.Security.IAuthTokenProvider
        {
            public string GetAuthToken() => "token-1";
            public System.Threading.Tasks.Task<string> GetAuthTokenAsync() => Task.FromResult(GetAuthToken());
        }

        [Fact]
        public async Task Requests_carry_the_token_and_an_error_reply_gives_the_services_message()
        {
            // A 400 reply with an OData error object; the client is expected to raise
            // AmfServiceException carrying its code and message.
            service.Answers["POST Orders/Melnotro.ActiveManufacturing.RequestQuote"] = (400,
                "{\"error\":{\"code\":\"QuoteRejected\",\"message\":\"Board too large\"}}");

            using (var unitOfWork = await new AmfClient(service.ServiceUri.ToString(), new FixedToken(), null).BeginUnitOfWork(isReadOnly: false))
            {
                var error = await Assert.ThrowsAsync<AmfServiceException>(() =>
                    unitOfWork.Orders.RequestQuote(new AmfQuoteRequestDto { ManufacturerId = manufacturerId }));

                Assert.Equal("Board too large", error.Message);
                Assert.Equal("QuoteRejected", error.ErrorCode);
            }
            // The header holds the token exactly as given, with no scheme prefix; Single() also
            // shows that the failed action was sent only once.
            Assert.Equal("token-1", service.Requests.Single().Authorization);
        }

        /// <summary>
        /// Closes the listener, which frees its port and ends the serving loop.
        /// </summary>
        public void Dispose() => service.Dispose();
    }
}
