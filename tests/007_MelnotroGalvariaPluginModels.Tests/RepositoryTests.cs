/*
 * Tests the repository against the test quote service and host client. It checks that submitted
 * orders are listed newest first with their stage, price and ordering user, that the connection
 * state depends on sign-in and workspace, and that terms-of-service consent is kept in the host
 * options.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Plugin.Infrastructure;
using Melnotro.Galvaria.Plugin.Models;
using Xunit;

namespace Melnotro.Galvaria.Plugin.Tests
{
    public class RepositoryTests
    {
        private static IRepository BuildRepository() => Bootstrapper.Build().Resolve<IRepository>();

        [Fact]
        public async Task SubmittedOrdersComeFromTheServiceNewestFirstWithTheirStage()
        {
            using var service = new TestQuoteService();
            service.Answer("manGalvariaLogin", "{\"manGalvariaLogin\":\"token-orders\"}");
            service.Answer("manListProjectOrders", @"{""manListProjectOrders"":[
                {""reference"":""A-1"",""createdAt"":""2026-01-02T10:00:00Z"",""boardName"":""Board"",""status"":""MANUFACTURING"",
                 ""createdBy"":{""email"":""a@example.com""},""rapidQuote"":{""quoteRequest"":{""qty"":5},""selectedQuote"":{""total"":120.5}}},
                {""reference"":""A-2"",""createdAt"":""2026-03-04T10:00:00Z"",""status"":""PAYMENT_PROCESSING"",""checkoutURL"":""https://127.0.0.1/pay""}]}");
            TestSetup.SignedInClient(service, "gsid-orders");
            var project = new ProjectInfo { ManagedProjectGUID = "P-GUID" };

            var orders = await BuildRepository().LoadSubmittedOrdersInfo(project);

            // A-2 was created later, so it comes first even though the service lists it second.
            Assert.Equal(new[] { "A-2", "A-1" }, orders.Select(o => o.OrderNumber));
            // PAYMENT_PROCESSING maps to OrderVerification, and MANUFACTURING maps to Quality.
            Assert.Equal(ManufacturingStage.OrderVerification, orders[0].Stage);
            Assert.Equal(ManufacturingStage.Quality, orders[1].Stage);
            // The board count comes from the rapid quote's request qty, and the price comes from
            // the selected quote's total as a decimal.
            Assert.Equal(5, orders[1].BoardCount);
            Assert.Equal(120.5m, orders[1].Price);
            Assert.Equal("a@example.com", orders[1].OrderedBy);
            var request = service.Requests.Last();
            // The bearer token is the one the login answer returned.
            Assert.Equal("Bearer token-orders", request.Authorization);
            var projectId = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((string)request.Body["variables"]["projectId"]));
            // The project id variable is Base64-encoded text built from the managed project GUID.
            Assert.Equal("DesProject\nd/|P-GUID|0", projectId);
        }

        [Fact]
        public void ConnectionStateAsksForSignInFirst()
        {
            using var service = new TestQuoteService();
            var client = TestSetup.SignedInClient(service, "");
            var repository = BuildRepository();

            // Without a session, both a shared project and an own project need sign-in first.
            Assert.Equal(ConnectionState.LoginRequest, repository.GetConnectionState(new ProjectInfo { IsSharedWithMe = true }));
            Assert.Equal(ConnectionState.LoginRequest, repository.GetConnectionState(new ProjectInfo()));

            client.Portal.SessionHandle = "gsid-state";
            // A shared project is connected as soon as the user is signed in.
            Assert.Equal(ConnectionState.Connected, repository.GetConnectionState(new ProjectInfo { IsSharedWithMe = true }));
            // Signed in, no workspace server connected and none known: a workspace must be created first.
            Assert.Equal(ConnectionState.CreateWorkspace, repository.GetConnectionState(new ProjectInfo()));
        }

        [Fact]
        public void TermsOfServiceConsentIsKeptInTheHostOptions()
        {
            using var service = new TestQuoteService();
            var client = TestSetup.SignedInClient(service);
            var repository = BuildRepository();

            repository.SetUserAgreeWithTermsOfService(true);

            // Consent is stored as the string "true" under this options key and read back as a
            // bool.
            Assert.Equal("true", client.Options.Values["Galvaria/TermsOfService/Agreement"]);
            Assert.True(repository.GetUserAgreeWithTermsOfService());
        }
    }
}
