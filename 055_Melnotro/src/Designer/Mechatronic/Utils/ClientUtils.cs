using System;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Melnotro.AFSSDK;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Utils
{
    /// <summary>
    /// Reusable class that can add an "Authorization" header to HTTP communications. The header value will be forged
    /// based on the server's current session ID.
    /// </summary>
    public static class AuthHttpHeaderSessionExtensions
    {
        /// <summary>
        /// AsyncLocal confines an override to the async flow that set it. Calls running
        /// concurrently on other flows keep using getSessionIdFunc.
        /// </summary>
        static readonly System.Threading.AsyncLocal<string> SessionIdOverride = new System.Threading.AsyncLocal<string>();

        /// <summary>
        /// Attaches the "Authorization" header to the endpoint of <paramref name="client"/>.
        /// </summary>
        public static void WithAuthHttpHeader<TChannel>(this ClientBase<TChannel> client,
            Func<string> getSessionIdFunc) where TChannel : class
        {
            if (client == null)
                throw new ArgumentNullException(nameof(client));

            client.Endpoint.WithAuthHttpHeader(getSessionIdFunc);
        }

        /// <summary>
        /// Attaches the "Authorization" header to <paramref name="endpoint"/>.
        /// </summary>
        public static void WithAuthHttpHeader(this System.ServiceModel.Description.ServiceEndpoint endpoint,
            Func<string> getSessionIdFunc)
        {
            if (endpoint == null)
                throw new ArgumentNullException(nameof(endpoint));

            // Only http and https endpoints get the header. Endpoints with any other scheme are
            // returned untouched.
            if (endpoint.Address.Uri.Scheme == Uri.UriSchemeHttps
                || endpoint.Address.Uri.Scheme == Uri.UriSchemeHttp)
            {
                var context = new DynamicHttpHeadersCtx();
                // The provider runs again for every outgoing request, so the session id is read at
                // send time rather than captured here. An override wins over getSessionIdFunc.
                // Null or empty means no header is sent; "abc" is sent as "AFSSessionID abc".
                context.HeaderNameToValueProviders["Authorization"] = () =>
                {
                    var sessionId = SessionIdOverride.Value ?? getSessionIdFunc?.Invoke();
                    if (!string.IsNullOrEmpty(sessionId))
                        return "AFSSessionID " + sessionId;
                    return null;
                };

                // If a behavior is already attached, this merges into it. A second call therefore
                // replaces the Authorization provider instead of adding another inspector.
                endpoint.AttachDynamicHttpHeaders(context);
            }
        }

        /// <summary>
        /// Overrides the sessionId for auth HTTP header. This way we can get the contents of a protected dppimage or dzpimage.
        /// The <paramref name="sessionIdOverride"/> usually belongs to a client generated dpp file.
        /// The override should be disposed ASAP after the service invocation!
        /// </summary>
        public static IDisposable WithAuthHttpHeaderSessionOverride(string sessionIdOverride)
        {
            // Keeping the previous value lets overrides nest. Disposing the inner override
            // restores the outer one, so scopes must be disposed in reverse order of creation.
            var previousSessionId = SessionIdOverride.Value;
            SessionIdOverride.Value = sessionIdOverride;
            return new RestoreSessionOverrideWhenDisposed(previousSessionId);
        }

        /// <summary>
        /// Dispose always writes back the value captured at creation, so disposing twice writes the
        /// same value twice.
        /// </summary>
        sealed class RestoreSessionOverrideWhenDisposed : IDisposable
        {
            readonly string previousSessionId;

            public RestoreSessionOverrideWhenDisposed(string previousSessionId)
            {
                this.previousSessionId = previousSessionId;
            }

            public void Dispose()
            {
                SessionIdOverride.Value = previousSessionId;
            }
        }
    }

    /// <summary>
    /// WCF end-point behaviour that can attach dynamic HTTP headers to messages. Supply the context object params.
    /// This class is only reusable in case one creates multiple end-point behaviors.
    /// </summary>
    public class DynamicHttpHeadersBehavior : System.ServiceModel.Description.IEndpointBehavior
    {
        public DynamicHttpHeadersCtx Context { get; }

        /// <param name="context">Context contains params that determine the behavior of dynamic HTTP header attachment.</param>
        public DynamicHttpHeadersBehavior(DynamicHttpHeadersCtx context = null)
        {
            // The context is shared by reference with every inspector created from this behavior.
            // Providers merged in later are therefore seen by inspectors that were already
            // applied.
            Context = context ?? new DynamicHttpHeadersCtx();
        }

        public void ApplyClientBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint,
            System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            // Only the client side is affected; binding parameters, dispatch and validation are
            // left as they are.
            clientRuntime.ClientMessageInspectors.Add(new DynamicHttpHeadersInspector(Context));
        }

        public void AddBindingParameters(System.ServiceModel.Description.ServiceEndpoint ep,
            BindingParameterCollection bp)
        {
        }

        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceEndpoint ep,
            System.ServiceModel.Dispatcher.EndpointDispatcher ed)
        {
        }

        public void Validate(System.ServiceModel.Description.ServiceEndpoint ep)
        {
        }
    }

    public static class DynamicHttpHeadersBehaviorExtensions
    {
        /// <summary>
        /// Attaches the <see cref="DynamicHttpHeadersBehavior"/> end-point behavior to <paramref name="endpoint"/>.
        /// </summary>
        /// <remarks>
        /// In case a <see cref="DynamicHttpHeadersBehavior"/> is already attached to the <paramref name="endpoint"/>,
        /// the <paramref name="context"/> will be merged into that end point's behavior context; value providers
        /// with the same header name are replaced.
        /// </remarks>
        public static void AttachDynamicHttpHeaders(this System.ServiceModel.Description.ServiceEndpoint endpoint,
            DynamicHttpHeadersCtx context)
        {
            if (endpoint == null)
                throw new ArgumentNullException(nameof(endpoint));

            if (context == null)
                throw new ArgumentNullException(nameof(context));

            // Only the first behavior of this type is merged into, so calls through this method
            // keep a single one per endpoint.
            var behavior = endpoint.EndpointBehaviors.OfType<DynamicHttpHeadersBehavior>().FirstOrDefault();
            if (behavior == null)
                endpoint.EndpointBehaviors.Add(new DynamicHttpHeadersBehavior(context));
            else
                behavior.Context.MergeFrom(context);

        }

        /// <summary>
        /// Attaches the <see cref="DynamicHttpHeadersBehavior"/> end-point behavior to <paramref name="client"/>.
        /// </summary>
        /// <remarks>
        /// See also <see cref="AttachDynamicHttpHeaders(System.ServiceModel.Description.ServiceEndpoint, DynamicHttpHeadersCtx)"/>
        /// for behavior when client's end point already has a <see cref="DynamicHttpHeadersBehavior"/> attached.
        /// </remarks>
        public static void AttachDynamicHttpHeaders<TChannel>(this System.ServiceModel.ClientBase<TChannel> client,
            DynamicHttpHeadersCtx context) where TChannel : class
        {
            if (client == null)
                throw new ArgumentNullException(nameof(client));

            client.Endpoint.AttachDynamicHttpHeaders(context);
        }
    }

    /// <summary>
    /// The context class for configuring the behavior of dynamic HTTP header attachments.
    /// </summary>
    public class DynamicHttpHeadersCtx
    {
        /// <summary>
        /// Header name to value provider delegate dictionary.
        /// </summary>
        /// <remarks>
        /// In case the value provider delegate returns <c>null</c> or empty string for a header,
        /// no HTTP header will be attached to the message.
        /// </remarks>
        public System.Collections.Generic.Dictionary<string, Func<string>> HeaderNameToValueProviders { get; } =
            new System.Collections.Generic.Dictionary<string, Func<string>>();

        public void MergeFrom(DynamicHttpHeadersCtx other)
        {
            // Keys from other overwrite existing ones. Keys use the default case-sensitive
            // comparer, so "authorization" and "Authorization" would both be sent.
            foreach (var kv in other.HeaderNameToValueProviders)
                this.HeaderNameToValueProviders[kv.Key] = kv.Value;
        }
    }

    /// <summary>
    /// WCF client message inspector that inserts dynamic HTTP headers if defined for the message.
    /// </summary>
    public class DynamicHttpHeadersInspector : System.ServiceModel.Dispatcher.IClientMessageInspector
    {
        readonly DynamicHttpHeadersCtx context;

        public DynamicHttpHeadersInspector(DynamicHttpHeadersCtx context)
        {
            this.context = context;
        }

        public object BeforeSendRequest(ref Message request,
            System.ServiceModel.IClientChannel channel)
        {
            // With no providers, the message is left untouched and no HTTP property is added.
            if (context.HeaderNameToValueProviders.Count == 0)
                return null;

            // An existing HttpRequestMessageProperty is reused so that headers set elsewhere are
            // kept. A new one is added only when none is found.
            if (!request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out var httpRequestProperty)
                || !(httpRequestProperty is HttpRequestMessageProperty http))
            {
                http = new HttpRequestMessageProperty();
                request.Properties.Add(HttpRequestMessageProperty.Name, http);
            }

            foreach (var kv in context.HeaderNameToValueProviders)
            {
                var headerName = kv.Key;
                // A null delegate is treated like an empty value. Set replaces any header of the
                // same name rather than appending to it.
                var headerValue = kv.Value?.Invoke();
                if (!string.IsNullOrEmpty(headerValue))
                    http.Headers.Set(headerName, headerValue);
            }

            // No correlation state is needed because AfterReceiveReply does nothing.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }

    /// <summary>
    /// A WCF client endpoint behavior that can be used to emulate certificate validation procedure of .net framework 4.5.2.
    /// This behavior attaches to the way HttpClient gets created since net 4.7.2 is also using HttpClient internally.
    /// </summary>
    public class LegacyServerCertificateValidationCallbackBehavior : System.ServiceModel.Description.IEndpointBehavior
    {
        public void AddBindingParameters(System.ServiceModel.Description.ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            System.Func<System.Net.Http.HttpClientHandler, System.Net.Http.HttpMessageHandler> hanlderCreator = GetHttpMessageHandler;
            // WCF on .NET Core looks for a Func<HttpClientHandler, HttpMessageHandler> in the
            // binding parameters. It uses the result as the message handler for its HttpClient.
            bindingParameters.Add(hanlderCreator);
        }

        private static System.Net.Http.HttpMessageHandler GetHttpMessageHandler(System.Net.Http.HttpClientHandler handler)
        {
            // Delegates built from the same static method compare equal, so a handler that already
            // has this callback is returned as is.
            if (handler.ServerCertificateCustomValidationCallback == Callback)
                return handler;
            try
            {
                // If setting the callback throws, the handler is returned unchanged and keeps
                // whatever validation it already had.
                handler.ServerCertificateCustomValidationCallback = Callback;
            }
            catch
            {
                // ok, handler is probably not completely initialized
                // but we can still use it to send requests
            }
            return handler;
        }

        public void ApplyClientBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(System.ServiceModel.Description.ServiceEndpoint endpoint)
        {
        }

        private static bool Callback(System.Net.Http.HttpRequestMessage request, System.Security.Cryptography.X509Certificates.X509Certificate2 certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // A globally registered ServicePointManager callback decides when there is one.
            // Otherwise a certificate is accepted only when there are no SSL policy errors.
            return System.Net.ServicePointManager.ServerCertificateValidationCallback?.Invoke(request, certificate, chain, sslPolicyErrors) ?? sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
    }

    public class WebUtils
    {
        /// <summary>
        /// Creates HTTPClient for rest communication with IIS.
        /// </summary>
        /// <param name="apiendpoint"> API endpoint of the REST service.</param>
        /// <param name="sessionId"> SessionID of login..</param>
        /// <param name="errorHandlingService"> Optional error handling </param>
        /// <returns></returns>
        public static HttpClient CreateRestClient(string apiendpoint, string sessionId,
            IErrorHandlingService errorHandlingService)
        {
            // The proxy is chosen per endpoint URL.
            var hch = new HttpClientHandler()
            {
                Proxy = ClientUtils.GetClientWebProxy(apiendpoint),
                ServerCertificateCustomValidationCallback = CertificateCheck.Callback,
            };

            // Passing true means disposing the HttpClient also disposes hch.
            var hc = new HttpClient(hch, true);
            // The header is skipped only for null; an empty string is still added.
            if (sessionId != null)
                hc.DefaultRequestHeaders.Add("SessionID", sessionId);

            // Commas are replaced with spaces before parsing. If parsing still fails, this is
            // logged at debug level only and the client is returned without a user agent.
            if (errorHandlingService != null
                    && !hc.DefaultRequestHeaders.UserAgent.TryParseAdd(errorHandlingService.UserAgent.Replace(',', ' ')))//fixing format problems
                errorHandlingService.Logger.Debug("Cannot attach header to '" + apiendpoint + "' request");

            return hc;
        }

        [Obsolete("Please use Melnotro.AFSSDK.ClientUtils.GetClientWebProxy")]
        public static System.Net.IWebProxy GetClientWebProxy(string url, System.Net.IWebProxy proxyOverride = null) =>
            ClientUtils.GetClientWebProxy(url);

        [Obsolete("Please use Melnotro.AFSSDK.ClientUtils.GetClientWebProxy")]
        public static System.Net.IWebProxy GetClientWebProxy(Uri url, System.Net.IWebProxy proxyOverride = null) =>
            ClientUtils.GetClientWebProxy(url);
    }
}
