// Stand-ins for the SDK's outbound-traffic settings (proxy and session header), the local session id sent
// with outbound calls, a process-wide cache of validated sessions, the identity header behaviors for WCF
// clients, and the comments DTOs the migration DTOs name.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Melnotro.AFSSDK.Clients;
using Melnotro.AFSSDK.Data.IDS;

namespace Melnotro.AFSSDK.OutboundTrafficControl
{
    public class OutboundTrafficControlConfiguration
    {
        public OutboundTrafficControlConfiguration(Uri proxyUri = null, bool addSessionIdHeader = false)
        {
            ProxyUri = proxyUri;
            AddSessionIdHeader = addSessionIdHeader;
        }

        /// <summary>Direct calls without the session header (the MCAD server layer, 025/041).</summary>
        public static readonly OutboundTrafficControlConfiguration None = new OutboundTrafficControlConfiguration();

        public Uri ProxyUri { get; }
        public bool AddSessionIdHeader { get; }

        /// <summary>The proxy outbound calls go through; null sends them directly.</summary>
        public IWebProxy GetProxy() => ProxyUri == null ? null : new WebProxy(ProxyUri);
    }

    public sealed class LocalSessionId
    {
        /// <summary>No local session: calls made for the signed-in user rather than for a sharing token (025/041).</summary>
        public static readonly LocalSessionId None = new LocalSessionId();

        private LocalSessionId()
        {
            Value = string.Empty;
        }

        public LocalSessionId(GTToken token)
        {
            Value = (token ?? throw new ArgumentNullException(nameof(token))).Name;
        }

        public string Value { get; }
    }
}

namespace Melnotro.AFSSDK.SessionManagement.Caching
{
    public interface ISessionCache
    {
        bool TryGetValidSession(string tenantId, string key, out IDSLoginResult loginResult);
        void AddValidSession(string tenantId, string key, IDSLoginResult loginResult, DateTime expirationUtc);
    }

    /// <summary>In-memory session cache shared by the process; entries are dropped once their UTC expiry passes.</summary>
    public sealed class SessionCacheManagerAdapter : ISessionCache
    {
        public static SessionCacheManagerAdapter Instance { get; } = new SessionCacheManagerAdapter();

        private readonly ConcurrentDictionary<(string, string), (IDSLoginResult Result, DateTime ExpirationUtc)> sessions =
            new ConcurrentDictionary<(string, string), (IDSLoginResult, DateTime)>();

        public bool TryGetValidSession(string tenantId, string key, out IDSLoginResult loginResult)
        {
            loginResult = null;
            if (!sessions.TryGetValue((tenantId, key), out var entry))
                return false;
            if (entry.ExpirationUtc <= DateTime.UtcNow)
            {
                sessions.TryRemove((tenantId, key), out _);
                return false;
            }
            loginResult = entry.Result;
            return true;
        }

        public void AddValidSession(string tenantId, string key, IDSLoginResult loginResult, DateTime expirationUtc) =>
            sessions[(tenantId, key)] = (loginResult, expirationUtc);
    }
}

namespace Melnotro.AFSSDK.Behaviors.Inspectors
{
    /// <summary>Adds the caller's identity as an HTTP header ("Identity") to each request of one proxy.</summary>
    public class IdentityMessageInspector : IClientMessageInspector
    {
        public const string HeaderName = "Identity";
        private string identity;

        public void SetIdentity(string identity) => this.identity = identity;

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            if (string.IsNullOrEmpty(identity))
                return null;
            if (!request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out var property) || !(property is HttpRequestMessageProperty http))
            {
                http = new HttpRequestMessageProperty();
                request.Properties[HttpRequestMessageProperty.Name] = http;
            }
            http.Headers[HeaderName] = identity;
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}

namespace Melnotro.AFSSDK.Behaviors
{
    using Melnotro.AFSSDK.Behaviors.Inspectors;

    public class IdentityBehavior : IEndpointBehavior
    {
        private readonly IdentityMessageInspector inspector;

        public IdentityBehavior(IdentityMessageInspector inspector)
        {
            this.inspector = inspector ?? throw new ArgumentNullException(nameof(inspector));
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) => clientRuntime.ClientMessageInspectors.Add(inspector);
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }

    /// <summary>Service-side fault formatting of the SDK; a client endpoint needs nothing from it, so it adds nothing.</summary>
    public class CynovioFaultFormattingBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }
}

namespace Melnotro.AFSSDK.Contracts.Comments.DTO
{
    public class DTOMentionOperation
    {
    }

    public class DTOProperties
    {
    }
}
