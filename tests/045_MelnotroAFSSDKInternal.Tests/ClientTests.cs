/*
 * Each test starts a LocalService that answers one request with canned text and points a client at
 * its Url. It makes one call and waits on Served so the recorded request is complete. It then
 * checks both the request the client sent and how the client parsed the reply.
 */
using System.Linq;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Internal.CloudOrchestratorService;
using Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO;
using Melnotro.AFSSDK.OutboundTrafficControl;
using Xunit;

namespace Melnotro.AFSSDK.Internal.Tests
{
    public class ClientTests
    {
        [Fact]
        public async Task SharingTokenIsValidatedByTheTokenServiceAndGivesItsUserAndAccount()
        {
            using (var tokenService = new LocalService("application/json",
                "{\"TenantId\":\"t1\",\"Expiration\":\"2030-01-01T00:00:00Z\",\"UserGuid\":\"u-7\",\"AccountId\":\"a-3\"}"))
            {
                var validator = new ClientSessionValidator("http://127.0.0.1:9/ids", tokenService.Url,
                    new OutboundTrafficControlConfiguration(addSessionIdHeader: true));

                var result = await validator.ValidateSessionAsync("GT.t1.s3cret", new[] { "subject-1" });
                // Method, Path, Headers and Body are set on the service's task. Awaiting Served
                // ensures they are set before they are read.
                await tokenService.Served;

                Assert.Equal("POST", tokenService.Method);
                Assert.Equal("/validate", tokenService.Path);
                // With addSessionIdHeader set, the validated token is also sent in this header.
                Assert.Equal("GT.t1.s3cret", tokenService.Headers["Afs-OutboundTrafficControl-SessionId"]);
                Assert.Contains("\"Token\":\"GT.t1.s3cret\"", tokenService.Body);
                Assert.Contains("subject-1", tokenService.Body);
                Assert.Equal("GT.t1.s3cret", result.SessionId);
                Assert.Equal("u-7", result.UserId);
                Assert.Equal("a-3", result.AccountId);
                // The reply carries no feature list, so AllowedFeatures is expected to be empty,
                // not null.
                Assert.Empty(result.AllowedFeatures);
            }
        }

        [Fact]
        public async Task OrchestratorBannerIsReadWithTheSessionSent()
        {
            using (var orchestrator = new LocalService("application/json", "{\"banner\":\"Join\"}"))
            {
                var client = new CloudOrchestratorClient(orchestrator.Url);

                var reply = await client.GetWorkspaceUserBanner("session-42");
                await orchestrator.Served;

                Assert.Equal("GET", orchestrator.Method);
                Assert.Equal("/" + Endpoints.UserWorkspaceBanner, orchestrator.Path);
                // The session is sent with an AFSSessionID scheme in the Authorization header.
                Assert.Equal("AFSSessionID session-42", orchestrator.Headers["Authorization"]);
                Assert.Equal(UserWorkspaceBanner.Join, reply.Banner);
            }
        }

        [Fact]
        public void SystemSessionIsAcquiredFromTheNodeServiceForTheTenant()
        {
            const string reply =
                "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                "<AcquireSystemSessionResponse xmlns=\"http://tempuri.org/\"><SessionID>node-session-1</SessionID></AcquireSystemSessionResponse>" +
                "</s:Body></s:Envelope>";
            using (var nodeService = new LocalService("text/xml; charset=utf-8", reply))
            {
                // Local calls skip the API-key header (Mono's client runtime has no message inspectors).
                var client = new IDSNodeService.IDSNodeClient(nodeService.Url, "key-1", "0123456789abcdef", "fedcba9876543210", skipAuthForLocalCalls: true);

                var session = client.AcquireSystemUserSession("tenant-5");
                // AcquireSystemUserSession is synchronous, so the recorded request is waited on
                // with Wait rather than await.
                nodeService.Served.Wait();

                Assert.Equal("/IDSNodeService.svc", nodeService.Path);
                Assert.Contains("tenant-5", nodeService.Body);
                // NameValueCollection's indexer returns null for an absent key, so this asserts
                // that the API-key header was not sent at all.
                Assert.Null(nodeService.Headers["X-CCV-API-KEY"]);
                // The session comes from the SessionID element inside the SOAP response body.
                Assert.Equal("node-session-1", session);
            }
        }
    }
}
