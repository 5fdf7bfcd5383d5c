// Plain stand-in for the older namespaces of the server SDK (Melnotro.Sdk.DxpAppServer), which the MCAD server
// layer (025/041) names and no registry serves: WCF binding and proxy helpers, the discovery service client, the identity (IDS) client with its user and login records, the
// IDS proxy's login options and fault, the caller context, and the portal licence-manager clients. Like the IDSClient and licence
// stand-ins in Melnotro.AFSSDK they hold no sign-in and no licence: every sign-in, session, user query and
// portal lookup is refused, naming the service it would have gone to. Only the members 025/041 call.
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.ServiceModel;
using Melnotro.Sdk.DxpAppServer.Ids.Enums;

namespace Melnotro.Sdk.DxpAppServer
{
    /// <summary>WCF binding helper of the older SDK namespace: the same binding as Melnotro.AFSSDK.WcfUtils.</summary>
    public static class WcfUtils
    {
        public static System.ServiceModel.Channels.Binding CreateBindingByUrl(string url) => Melnotro.AFSSDK.WcfUtils.CreateBindingByUrl(url);
    }

    /// <summary>Proxy and endpoint helpers of the older SDK namespace, over Melnotro.AFSSDK.ClientUtils.</summary>
    public static class ClientUtils
    {
        /// <summary>The proxy a request to the url goes through; the override when given, else the system proxy.</summary>
        public static System.Net.IWebProxy GetClientWebProxy(string url, System.Net.IWebProxy proxyOverride = null) =>
            proxyOverride ?? Melnotro.AFSSDK.ClientUtils.GetClientWebProxy(url);

        /// <summary>Points the binding at a custom proxy (with its credentials on the client) when one is set up for the url.</summary>
        public static Melnotro.AFSSDK.ProxyInfo SetupClientProxy(ICommunicationObject client, HttpBindingBase binding, Uri serviceUrl)
        {
            var info = Melnotro.AFSSDK.ClientUtils.GetProxyInfo(serviceUrl);
            if (info.Mode == Melnotro.AFSSDK.WebProxyMode.UseCustom)
            {
                binding.UseDefaultWebProxy = false;
                binding.ProxyAddress = info.Address;
                var credentials = client.GetType().GetProperty("ClientCredentials")?.GetValue(client) as System.ServiceModel.Description.ClientCredentials;
                if (credentials != null)
                    Melnotro.AFSSDK.ClientUtils.SetClientBaseCredentials(credentials, info.User, info.Password);
            }
            return info;
        }

        public static void SetDefaultBehaviours(System.ServiceModel.Description.ServiceEndpoint endpoint) =>
            Melnotro.AFSSDK.ClientUtils.SetDefaultBehaviors(endpoint, endpoint.Contract.Name);
    }

    public enum LoginOptions
    {
        None,
        KillExistingSession
    }

    /// <summary>
    /// Per-thread context of the service calls being made, which the SDK's clients log with; null until a caller
    /// sets one.
    /// </summary>
    public class ServiceCallerContext
    {
        [ThreadStatic]
        private static ServiceCallerContext current;

        public static ServiceCallerContext Current
        {
            get => current;
            set => current = value;
        }

        /// <summary>Name of the program the calls are made for (its user agent).</summary>
        public string HostServiceName { get; set; }
    }

    /// <summary>Portal licence-manager sign-in stand-in: like every licence stand-in, it refuses.</summary>
    public class LicenseManagerClientSdk
    {
        public LicenseManagerClientSdk(string serviceUrl)
        {
            ServiceUrl = serviceUrl;
        }

        public string ServiceUrl { get; }

        public IDSLoginResult Login(string userName, string password, string context, LoginOptions options) =>
            throw new AuthenticationException($"The licence manager at {ServiceUrl} did not accept the request to sign in {userName}.");
    }

    /// <summary>A user record of the identity service.</summary>
    public class IDSUser
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Organisation { get; set; }
        public string DefaultAvatarBrush { get; set; }
        /// <summary>The user's global account guid, for a company record.</summary>
        public string GlobalUserGuid { get; set; }
        public string ProfilePictureName { get; set; }
    }

    /// <summary>Result of a sign-in or a session check.</summary>
    public class IDSLoginResult
    {
        public string SessionId { get; set; }
        public string SessionHandle { get; set; }
        public string SecureSessionHandle { get; set; }
        public string IdentityToken { get; set; }
        public string RefreshToken { get; set; }
        public IDSUser User { get; set; }
        public List<string> AllowedFeatures { get; set; } = new List<string>();
    }

    /// <summary>One page of a user query.</summary>
    public class IDSQueryUsers
    {
        public List<IDSUser> Records { get; set; } = new List<IDSUser>();
    }

    /// <summary>Identity service client stand-in: no sign-in, session check, logout or user query is accepted.</summary>
    public partial class IDSClient : IDisposable
    {
        public IDSClient(string serviceUrl)
        {
            if (string.IsNullOrEmpty(serviceUrl)) throw new ArgumentException("IDS service URL can not be null or empty", nameof(serviceUrl));
            ServiceUrl = serviceUrl;
        }

        public string ServiceUrl { get; }
        public string SessionID { get; set; }

        public IDSLoginResult Login(string userName, string password, bool securePassword, IDSServiceProxy.LoginOptions options, IDSServiceProxy.SessionType sessionType) =>
            Refuse<IDSLoginResult>("sign in " + userName);

        public IDSLoginResult ValidateSession(string sessionId, bool useLocalCache) => Refuse<IDSLoginResult>("validate a session");

        public string GetUserIdBySession(string sessionId) => Refuse<string>("read the user of a session");

        public void Logout(string sessionId, string clientName) => Refuse<object>("sign out");

        public IDSQueryUsers QueryUsers(string[] userIds, string userID, string userGUID, string firstname, string lastname, bool activeUsersOnly, int pageSize, ref string searchSession) =>
            Refuse<IDSQueryUsers>("query users");

        public byte[] DowloadUserProfilePicture(IDSUser user, UserPictureSize size) => Refuse<byte[]>("download a profile picture");

        public void Dispose()
        {
        }

        private T Refuse<T>(string what) =>
            throw new AuthenticationException($"The identity service at {ServiceUrl} did not accept the request to {what}.");
    }
}

namespace Melnotro.Sdk.DxpAppServer.Ids.Enums
{
    public enum UserPictureSize
    {
        UserPictureSize_Small,
        UserPictureSize_Medium,
        UserPictureSize_Large,
        Standard
    }
}

namespace Melnotro.Sdk.DxpAppServer.Common.Constants
{
    public static class IdsConstants
    {
        /// <summary>Fault code name the identity service answers wrong credentials with.</summary>
        public const string InvalidCredentials = "InvalidCredentials";
    }
}

namespace Melnotro.Sdk.DxpAppServer.IDSServiceProxy
{
    public enum LoginOptions
    {
        None,
        KillExistingSession
    }

    public enum SessionType
    {
        Default
    }

    /// <summary>Fault detail of a sign-in refused because the user's session is in use elsewhere.</summary>
    public class SessionIsAlreadyInUseFault
    {
    }
}

namespace Melnotro.Sdk.DxpAppServer.LicenseManagerServiceProxy
{
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "LicenseManagerServiceProxy.ILicenseManagerService")]
    public interface ILicenseManagerService
    {
    }

    /// <summary>
    /// Portal licence-manager client stand-in: a WCF client of the configured address that answers no portal
    /// service lookup (like every licence stand-in, it refuses).
    /// </summary>
    public class LicenseManagerServiceClient : ClientBase<ILicenseManagerService>
    {
        public LicenseManagerServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public string GetPRT_GlobalServiceUrl(string version, string sessionId, string serviceName, string securityType, string context, out string error) =>
            throw new AuthenticationException($"The licence manager at {Endpoint.Address.Uri} did not give the url of portal service '{serviceName}'.");
    }
}

namespace Melnotro.Sdk.DxpAppServer.ServiceDiscoveryProxy
{
    /// <summary>One service of a server as its discovery service lists it: kind ("IDS", "VAULT", "MCADCS"...) and url.</summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://melnotro.com/")]
    public class EndPointInfo
    {
        public string ServiceKind { get; set; }
        public string ServiceUrl { get; set; }
    }

    [ServiceContract(Namespace = "http://melnotro.com/", ConfigurationName = "ServiceDiscoveryProxy.ServiceDiscoverySoap")]
    public interface ServiceDiscoverySoap
    {
        [OperationContract(Action = "http://melnotro.com/GetServicesEndPoints", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        EndPointInfo[] GetServicesEndPoints(string productName);
    }
}

namespace Melnotro.Sdk.DxpAppServer
{
    /// <summary>
    /// Discovery service client: a SOAP client of the discovery url it is made with (no sign-in needed). This one
    /// asks the service; it does not refuse.
    /// </summary>
    public class DiscoveryServiceClient : ClientBase<ServiceDiscoveryProxy.ServiceDiscoverySoap>, ServiceDiscoveryProxy.ServiceDiscoverySoap
    {
        public DiscoveryServiceClient(string serviceUrl)
            : base(NewBinding(serviceUrl), new EndpointAddress(serviceUrl))
        {
        }

        public ServiceDiscoveryProxy.EndPointInfo[] GetServicesEndPoints(string productName) => Channel.GetServicesEndPoints(productName);

        private static System.ServiceModel.Channels.Binding NewBinding(string serviceUrl) =>
            new BasicHttpBinding(serviceUrl.StartsWith("https:", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue
            };
    }
}
