/*
 * Makes the OData client and a plain HTTP client send the same auth token, transaction header,
 * unit-of-work header and cookies. ODataErrorSerializer turns an OData JSON error body into
 * ODataError objects, including nested inner errors. ODataClient hooks the container's send and
 * receive events. Before each request it reads the token provider, the current transaction scope
 * and the unit-of-work info through delegates given at construction. After each response it stores
 * the server's cookies in one CookieContainer. OperationContext lazily builds an HttpClient rooted
 * just above the "/odata" path, whose handler repeats the same header logic and shares that cookie
 * container.
 */
using System;
using System.Diagnostics;
using System.Net;

using Melnotro.Infrastructure.Transactions;
using Melnotro.Infrastructure.Security;
using Microsoft.OData.Client;
using Microsoft.OData;
using Melnotro.ActiveManufacturing.Client.Default;
using System.IO;
using Newtonsoft.Json.Linq;
using Melnotro.ActiveManufacturing.Contracts;
using Melnotro.Infrastructure.Operations;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;

namespace Melnotro.ActiveManufacturing.Client
{
    static class ODataErrorSerializer
    {
        /// <summary>
        /// The body must be JSON with a top-level "error" object; the optional "details" and
        /// "innererror" parts come back as null when absent.
        /// </summary>
        public static ODataError Deserialize(string s )
        {
            var jroot = JObject.Parse(s);
            var jerror = (JObject)jroot["error"];
            return new ODataError
            {
                Message = (string)jerror["message"],
                ErrorCode = (string)jerror["code"],
                Details = DeserializeDetails((JArray)jerror["details"]),
                InnerError = DeserializeInnerError((JObject)jerror["innererror"])
            };
        }

        /// <summary>
        /// Returns null rather than an empty list when "details" is missing; each element must be a
        /// JSON object or the cast throws.
        /// </summary>
        private static ICollection<ODataErrorDetail> DeserializeDetails( JArray jdetails )
        {
            if (jdetails == null)
                return null;

            var details = new List<ODataErrorDetail>();

            foreach (JToken jdetail in jdetails)
            {
                JObject jo = (JObject)jdetail;
                details.Add(DeserializeDetail(jo));
            }

            return details;
        }

        private static ODataErrorDetail DeserializeDetail(JObject jdetail)
        {
            return new ODataErrorDetail
            {
                Message = (string)jdetail["message"],
                Target = (string)jdetail["target"],
                ErrorCode = (string)jdetail["code"]
            };
        }

        /// <summary>
        /// Recurses through each nested "innererror" object until one is missing, so the result has
        /// the same depth as the JSON.
        /// </summary>
        private static ODataInnerError DeserializeInnerError(JObject jinnerError)
        {
            if (jinnerError == null)
                return null;

            return new ODataInnerError
            {
                Message = (string)jinnerError["message"],
                StackTrace = (string)jinnerError["stacktrace"],
                TypeName = (string)jinnerError["type"],
                InnerError = DeserializeInnerError((JObject)jinnerError["innererror"])
            };
        }
    }

    class ODataClient : Container
    {
        private readonly IAuthTokenProvider authTokenProvider;
        private readonly Func<IDataTransactionScope> transactionScopeProvider;
        private readonly Func<UnitOfWorkInfo> unitOfWorkInfoProvider;
        /// <summary>
        /// Shared with OperationContext's handler, so cookies set through either channel are sent
        /// on both.
        /// </summary>
        private readonly CookieContainer cookies = new CookieContainer();

        /// <summary>
        /// Each provider is optional; a null provider means the matching header is never added.
        /// </summary>
        public ODataClient(Uri baseUrl, IAuthTokenProvider authTokenProvider, Func<IDataTransactionScope> transactionScopeProvider = null, Func<UnitOfWorkInfo> unitOfWorkInfoProvider = null)
            : base(baseUrl)
        {
            this.authTokenProvider = authTokenProvider;
            this.transactionScopeProvider = transactionScopeProvider;
            this.unitOfWorkInfoProvider = unitOfWorkInfoProvider;

            this.SendingRequest2 += Client_SendingRequest2;
            this.ReceivingResponse += Client_ReceivingResponse;
        }

        public IAuthTokenProvider AuthTokenProvider => authTokenProvider;
        public Func<IDataTransactionScope> TransactionScopeProvider => transactionScopeProvider;
        public Func<UnitOfWorkInfo> UnitOfWorkInfoProvider => unitOfWorkInfoProvider;
        public CookieContainer Cookies => cookies;

        private void Client_ReceivingResponse(object sender, ReceivingResponseEventArgs e)
        {
            // Stores the server's cookies under BaseUri so that later requests send them back in
            // the Cookie header.
            var setCookieHeader = e.ResponseMessage?.GetHeader("Set-Cookie");
            if (string.IsNullOrEmpty(setCookieHeader) == false)
                cookies.SetCookies(this.BaseUri, setCookieHeader);
        }

        private void Client_SendingRequest2( object sender, SendingRequest2EventArgs e )
        {
            // The token is fetched on every request, so a refreshed token is used without
            // rebuilding the client; a null or empty token adds no Authorization header.
            var authToken = authTokenProvider?.GetAuthToken();
            if (string.IsNullOrEmpty( authToken ) == false)
            {
                e.RequestMessage.SetHeader( "Authorization", authToken );
            }

            // The scope is read when the request is sent, not when the client was built, so the
            // header follows whatever scope is current at that moment; the timeout comes from the
            // top-level scope rather than the nested one.
            var externalTransactionScope = transactionScopeProvider?.Invoke();
            if (externalTransactionScope != null)
            {
                var transactionInfo = new AmfExternalTransactionInfo
                {
                    TransactionId = TransactionScopeManager.GetGlobalTransactionId( externalTransactionScope ),
                    Timeout = externalTransactionScope.GetTopLevelScope().Timeout
                };

                e.RequestMessage.SetHeader( "X-Amf-Transaction", AmfHttpHeaders.SerializeTransactionHeader( transactionInfo ) );
            }

            var unitOfWorkInfo = unitOfWorkInfoProvider?.Invoke();
            if (unitOfWorkInfo != null)
            {
                e.RequestMessage.SetHeader( "X-Amf-UnitOfWork", AmfHttpHeaders.SerializeUnitOfWorkHeader( unitOfWorkInfo ) );
            }

            // Returns the cookies stored by Client_ReceivingResponse or by OperationContext's
            // handler.
            var cookieHeader = cookies.GetCookieHeader(this.BaseUri);
            if (string.IsNullOrEmpty(cookieHeader) == false)
            {
                e.RequestMessage.SetHeader("Cookie", cookieHeader);
            }
        }
    }

    class OperationContext : IRepositoryOperationContext, IDisposable
    {
        private readonly Lazy<HttpClient> httpClient;

        public OperationContext(IUnitOfWork unitOfWork, Container client, IncludeHierarchy dataIncludeHierarchy)
        {
            this.UnitOfWork = unitOfWork;
            this.ODataClient = client;
            this.DataIncludeHierarchy = dataIncludeHierarchy;
            // The HttpClient and its handler are only built when HttpClient is first read.
            httpClient = new Lazy<HttpClient>(CreateHttpClient);
        }

        public void Dispose()
        {
        }

        public IUnitOfWork UnitOfWork { get; }

        public IncludeHierarchy DataIncludeHierarchy { get; }

        public virtual IRepositoryOperationEntitiesTracker EntitiesTracker => null;

        public Container ODataClient { get; }

        public HttpClient HttpClient => httpClient.Value;

        private HttpClient CreateHttpClient()
        {
            var urlBuilder = new UriBuilder(this.ODataClient.BaseUri);
            // For a base path "/amf/odata/", "/odata" is found at index 4 and Remove(5) keeps
            // "/amf/". If "/odata" is absent, the index is -1 and Remove(0) empties the path,
            // leaving the host root.
            urlBuilder.Path = urlBuilder.Path.Remove(urlBuilder.Path.LastIndexOf("/odata", StringComparison.OrdinalIgnoreCase) + 1);

            return new HttpClient( new HttpMessageHandler( this, urlBuilder.Uri))
            {
                BaseAddress = urlBuilder.Uri,
                Timeout = TimeSpan.FromSeconds( ODataClient.Timeout)
            };
        }

        private class HttpMessageHandler : HttpClientHandler
        {
            private readonly OperationContext operationContext;
            private readonly Uri baseUri;

            public HttpMessageHandler(OperationContext operationContext, Uri baseUri)
            {
                this.operationContext = operationContext;
                this.baseUri = baseUri;
            }

            /// <summary>
            /// Assumes the context was built with an ODataClient; any other Container makes this
            /// cast throw on the first request.
            /// </summary>
            private ODataClient ODataClient => (ODataClient)this.operationContext.ODataClient;

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // Repeats the header logic of ODataClient.Client_SendingRequest2 for raw HTTP
                // calls, reading the same providers at send time.
                var authToken = this.ODataClient.AuthTokenProvider?.GetAuthToken();
                if (string.IsNullOrEmpty(authToken) == false)
                {
                    request.Headers.Add("Authorization", authToken);
                }

                var externalTransactionScope = this.ODataClient.TransactionScopeProvider?.Invoke();
                if (externalTransactionScope != null)
                {
                    var transactionInfo = new AmfExternalTransactionInfo
                    {
                        TransactionId = TransactionScopeManager.GetGlobalTransactionId(externalTransactionScope),
                        Timeout = externalTransactionScope.GetTopLevelScope().Timeout
                    };

                    request.Headers.Add("X-Amf-Transaction", AmfHttpHeaders.SerializeTransactionHeader(transactionInfo));
                }

                var unitOfWorkInfo = this.ODataClient.UnitOfWorkInfoProvider?.Invoke();
                if (unitOfWorkInfo != null)
                {
                    request.Headers.Add("X-Amf-UnitOfWork", AmfHttpHeaders.SerializeUnitOfWorkHeader(unitOfWorkInfo));
                }

                // Cookies are looked up for the trimmed base address rather than the OData
                // BaseUri, so only cookies whose path covers that address are sent.
                var cookieHeader = this.ODataClient.Cookies.GetCookieHeader(this.baseUri);
                if (string.IsNullOrEmpty(cookieHeader) == false)
                {
                    request.Headers.Add("Cookie", cookieHeader );
                }

                var response = await base.SendAsync(request, cancellationToken);

                // Each Set-Cookie value is stored separately into the shared container, so cookies
                // set here are also sent on later OData requests.
                if (response.Headers.TryGetValues("Set-Cookie", out var cookieValues))
                {
                    foreach (var cookieValue in cookieValues)
                    {
                        this.ODataClient.Cookies.SetCookies(this.baseUri, cookieValue);
                    }
                }

                // The response goes back to the caller whatever its status code; error statuses
                // are not turned into exceptions here.
                return response;
            }
        }
    }
}
