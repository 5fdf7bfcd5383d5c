// Stand-in for the push-notification client of the public server SDK (Melnotro.AFSSDK.Clients, not served)
// (settings client: SettingsAndLicenses.cs). It sends the session id as "Authorization: AFSSessionID <id>" to the service url it was made for:
//   push notifications:  GET  <url>/channel                   -> the websocket url of the session's channel
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Data.IDS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melnotro.AFSSDK.Clients
{
    internal static class ServiceHttp
    {
        public static HttpClient Create(string serviceUrl, string sessionId)
        {
            var client = new HttpClient(new HttpClientHandler { Proxy = ClientUtils.GetClientWebProxy(serviceUrl) })
            {
                BaseAddress = new Uri(serviceUrl.TrimEnd('/') + "/")
            };
            if (!string.IsNullOrEmpty(sessionId))
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("AFSSessionID", sessionId);
            }
            return client;
        }

        public static async Task<string> GetText(string serviceUrl, string sessionId, string path)
        {
            using (var client = Create(serviceUrl, sessionId))
            using (var response = await client.GetAsync(path).ConfigureAwait(false))
            {
                var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(string.IsNullOrEmpty(text) ? response.ReasonPhrase : text);
                }
                return text;
            }
        }
    }

    public class PushNotificationsClient
    {
        private readonly string serviceUrl;

        public PushNotificationsClient(string serviceUrl)
        {
            this.serviceUrl = serviceUrl;
        }

        /// <summary>
        /// Websocket url of the session's notification channel on the push service.
        /// </summary>
        public async Task<string> GetChannelUrlAsync(string sessionId, string pushServiceUrl)
        {
            var text = await ServiceHttp.GetText(pushServiceUrl ?? serviceUrl, sessionId, "channel").ConfigureAwait(false);
            return text?.Trim().Trim('"');
        }

        public string GetSubscribeMessage(string projectGuid)
        {
            return new JObject { ["action"] = "subscribe", ["channel"] = projectGuid }.ToString(Formatting.None);
        }

        public string GetUnSubscribeMessage(string projectGuid)
        {
            return new JObject { ["action"] = "unsubscribe", ["channel"] = projectGuid }.ToString(Formatting.None);
        }
    }

    /// <summary>
    /// The synchronous session check and the constructors with a proxy (the push-notification service's) or a session
    /// provider (the project list's user query); the check answers as the rest of this client (IdsService.cs).
    /// </summary>
    public partial class IDSClient
    {
        public IDSClient(string serviceUrl, IWebProxy proxy) : this(serviceUrl)
        {
        }

        /// <summary>A client whose session is read from the given function at each call.</summary>
        public IDSClient(string serviceUrl, Func<string> sessionIdProvider, IWebProxy proxy = null) : this(serviceUrl)
        {
            this.sessionIdProvider = sessionIdProvider;
        }

        public IDSLoginResult ValidateSession(string sessionId, bool useLocalCache)
        {
            return ValidateSessionAsync(sessionId, useLocalCache).GetAwaiter().GetResult();
        }
    }
}
