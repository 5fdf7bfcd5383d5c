// Stand-in for the SDK's REST client base classes (Melnotro.Rest.Http and Melnotro.AFSSDK.Clients.RestClient):
// builds requests against ServiceUrl, sends the session as "Authorization: AFSSessionID <id>" (the form the
// plug-in server code uses), posts JSON bodies (Newtonsoft JTokens) and reads JSON replies with System.Text.Json (web defaults, so the
// reply DTOs' System.Text.Json converters apply) over HttpClient.
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melnotro.Rest.Http
{
    public class RestHttpClientSettings
    {
        public string ServiceUrl { get; set; }
        public string ApiVersion { get; set; }
        public TimeSpan? DefaultRequestTimeout { get; set; }
        public IWebProxy ProxyOverride { get; set; }
    }

    public class RestHttpClient
    {
        private readonly HttpClient httpClient;
        private readonly ILogger logger;

        public string ServiceUrl { get; }
        public string ApiVersion { get; }

        public RestHttpClient(string serviceUrl, string apiVersion, IWebProxy proxy = null, TimeSpan? defaultTimeout = null)
            : this(new RestHttpClientSettings { ServiceUrl = serviceUrl, ApiVersion = apiVersion, ProxyOverride = proxy, DefaultRequestTimeout = defaultTimeout })
        {
        }

        public RestHttpClient(RestHttpClientSettings settings, HttpClient httpClient = null, ILogger logger = null)
        {
            if (settings == null) throw new ArgumentNullException(nameof(settings));
            if (string.IsNullOrEmpty(settings.ServiceUrl)) throw new ArgumentException("Service URL can not be null or empty", nameof(settings));
            ServiceUrl = settings.ServiceUrl;
            ApiVersion = settings.ApiVersion;
            this.logger = logger;
            if (httpClient == null)
            {
                var handler = new HttpClientHandler();
                if (settings.ProxyOverride != null)
                {
                    handler.Proxy = settings.ProxyOverride;
                    handler.UseProxy = true;
                }
                httpClient = new HttpClient(handler);
                if (settings.DefaultRequestTimeout.HasValue)
                    httpClient.Timeout = settings.DefaultRequestTimeout.Value;
            }
            this.httpClient = httpClient;
        }

        protected Uri BuildUri(string path) => new Uri(ServiceUrl.TrimEnd('/') + "/" + (path ?? string.Empty).TrimStart('/'));

        protected HttpRequestMessage BuildGetRequestMessage(string path, string sessionId = null) =>
            BuildRequestMessage(HttpMethod.Get, path, sessionId, null);

        protected HttpRequestMessage BuildGetRequestMessage(string path, string sessionId, string accept)
        {
            var message = BuildGetRequestMessage(path, sessionId);
            message.Headers.Accept.ParseAdd(accept);
            return message;
        }

        protected HttpRequestMessage BuildPostRequestMessage(string path, string sessionId = null, JToken content = null) =>
            BuildRequestMessage(HttpMethod.Post, path, sessionId, content);

        protected HttpRequestMessage BuildRequestMessage(HttpMethod method, string path, string sessionId, JToken content)
        {
            var message = new HttpRequestMessage(method, BuildUri(path));
            if (!string.IsNullOrEmpty(sessionId))
                message.Headers.TryAddWithoutValidation("Authorization", "AFSSessionID " + sessionId);
            if (content != null)
                message.Content = new StringContent(content.ToString(Formatting.None), Encoding.UTF8, "application/json");
            return message;
        }

        protected async Task<string> ExecuteHttpCallAsync(HttpRequestMessage message, CancellationToken cancellationToken = default)
        {
            logger?.LogDebug("{Method} {Uri}", message.Method, message.RequestUri);
            using (var response = await httpClient.SendAsync(message, cancellationToken).ConfigureAwait(false))
            {
                var body = response.Content == null ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException($"{message.Method} {message.RequestUri} failed with {(int)response.StatusCode} {response.ReasonPhrase}: {body}");
                return body;
            }
        }

        private static readonly System.Text.Json.JsonSerializerOptions ReplyOptions = new System.Text.Json.JsonSerializerOptions(System.Text.Json.JsonSerializerDefaults.Web);

        protected async Task<T> ExecuteHttpCallAsync<T>(HttpRequestMessage message, CancellationToken cancellationToken = default, System.Text.Json.JsonSerializerOptions serializerOptions = null)
        {
            var body = await ExecuteHttpCallAsync(message, cancellationToken).ConfigureAwait(false);
            return string.IsNullOrEmpty(body) ? default : System.Text.Json.JsonSerializer.Deserialize<T>(body, serializerOptions ?? ReplyOptions);
        }

        protected Task<T> GetAsync<T>(string path, string sessionId = null, CancellationToken cancellationToken = default) =>
            ExecuteHttpCallAsync<T>(BuildGetRequestMessage(path, sessionId), cancellationToken);
    }
}

namespace Melnotro.AFSSDK.Clients.RestClient
{
    public class RestHttpClientSettings : Melnotro.Rest.Http.RestHttpClientSettings
    {
    }

    public class RestHttpClient : Melnotro.Rest.Http.RestHttpClient
    {
        public RestHttpClient(string serviceUrl, string apiVersion) : base(serviceUrl, apiVersion)
        {
        }

        public RestHttpClient(string serviceUrl, string apiVersion, TimeSpan? defaultTimeout, IWebProxy proxy) : base(serviceUrl, apiVersion, proxy, defaultTimeout)
        {
        }

        public RestHttpClient(HttpClient httpClient, RestHttpClientSettings settings) : base(settings, httpClient)
        {
        }
    }
}
