// Plain stand-in for the older namespaces of the server SDK (Melnotro.Sdk.DxpAppServer), which the MCAD server
// layer (025/041) names and no registry serves: WCF binding and proxy helpers, the discovery service client, the identity (IDS) client with its user and login records, the
// IDS proxy's login options and fault, the caller context, and the portal licence-manager clients. The sign-in service is not
// rebuilt: the IDS client signs users in through the session table of SignInSessions.cs (an empty password is refused with the
// service's InvalidCredentials fault, an unknown session with its access-denied fault). The licence manager holds no licence: its
// sign-in is refused; its portal lookup asks the portal at the address it is given (a setting points it at this machine).
// Only the members 025/041 call.
using System;
using System.Collections.Generic;
using System.Linq;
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

    /// <summary>
    /// Identity service client stand-in over the process's session table: a user name with a non-empty password signs in,
    /// a session is accepted until logout (its allowed features are empty); users are looked up among those signed in.
    /// </summary>
    public partial class IDSClient : IDisposable
    {
        public IDSClient(string serviceUrl)
        {
            if (string.IsNullOrEmpty(serviceUrl)) throw new ArgumentException("IDS service URL can not be null or empty", nameof(serviceUrl));
            ServiceUrl = serviceUrl;
        }

        public string ServiceUrl { get; }
        public string SessionID { get; set; }

        public IDSLoginResult Login(string userName, string password, bool securePassword, IDSServiceProxy.LoginOptions options, IDSServiceProxy.SessionType sessionType)
        {
            var session = Melnotro.AFSSDK.SignInSessions.SignIn(userName, password, ServiceUrl)
                ?? throw new FaultException(new FaultReason("The user name or password is incorrect."), new FaultCode(Common.Constants.IdsConstants.InvalidCredentials));
            SessionID = session.SessionId;
            return Result(session);
        }

        public IDSLoginResult ValidateSession(string sessionId, bool useLocalCache) => Result(Session(sessionId));

        public string GetUserIdBySession(string sessionId) => Session(sessionId).User.UserId;

        public void Logout(string sessionId, string clientName) => Melnotro.AFSSDK.SignInSessions.End(Session(sessionId));

        public IDSQueryUsers QueryUsers(string[] userIds, string userID, string userGUID, string firstname, string lastname, bool activeUsersOnly, int pageSize, ref string searchSession)
        {
            Session(SessionID);
            searchSession = null;
            return new IDSQueryUsers
            {
                Records = Users(u => (userIds == null || userIds.Length == 0 || userIds.Contains(u.UserId, StringComparer.OrdinalIgnoreCase))
                    && Melnotro.AFSSDK.SignInSessions.Matches(userID, u.UserName) && Melnotro.AFSSDK.SignInSessions.Matches(userGUID, u.UserId)
                    && Melnotro.AFSSDK.SignInSessions.Matches(firstname, u.FirstName) && Melnotro.AFSSDK.SignInSessions.Matches(lastname, u.LastName))
            };
        }

        /// <summary>A signed-in user has uploaded no picture: an empty one. Other users are not found.</summary>
        public byte[] DowloadUserProfilePicture(IDSUser user, UserPictureSize size) =>
            Users(u => u.UserId.Equals(user?.UserId, StringComparison.OrdinalIgnoreCase)).Any()
                ? Array.Empty<byte>()
                : throw new FaultException($"The identity service at {ServiceUrl} has no user {user?.UserId}.");

        public void Dispose()
        {
        }

        private static Melnotro.AFSSDK.SignInSession Session(string sessionId) =>
            Melnotro.AFSSDK.SignInSessions.Find(sessionId) ?? throw new FaultException(Melnotro.AFSSDK.SignInSessions.AccessDenied);

        private static List<IDSUser> Users(Func<Melnotro.AFSSDK.SignedInUser, bool> filter) =>
            Melnotro.AFSSDK.SignInSessions.FindUsers(filter).Select(ToUser).ToList();

        private static IDSUser ToUser(Melnotro.AFSSDK.SignedInUser user) => new IDSUser
        {
            UserId = user.UserId,
            UserName = user.UserName,
            FirstName = user.FirstName,
            LastName = user.LastName,
            FullName = user.FullName,
            Email = user.Email,
            Organisation = user.Organisation
        };

        private static IDSLoginResult Result(Melnotro.AFSSDK.SignInSession session) => new IDSLoginResult
        {
            SessionId = session.SessionId,
            SessionHandle = session.SessionHandle,
            SecureSessionHandle = session.SecureSessionHandle,
            User = ToUser(session.User)
        };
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
    /// Portal licence-manager client stand-in: a client of the configured address that holds no licence. Its portal
    /// service lookup asks the portal at that address, in the request 041's WorkspaceClient also sends (API version
    /// header, session handle, service name), and gives the ServiceURL the portal answers (null when it names none).
    /// </summary>
    public class LicenseManagerServiceClient : ClientBase<ILicenseManagerService>
    {
        private static readonly System.Xml.Linq.XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly System.Xml.Linq.XNamespace Tempuri = "http://tempuri.org/";

        public LicenseManagerServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public string GetPRT_GlobalServiceUrl(string version, string sessionId, string serviceName, string securityType, string context, out string error)
        {
            var request = new System.Xml.Linq.XElement(Soap + "Envelope",
                new System.Xml.Linq.XElement(Soap + "Header", new System.Xml.Linq.XElement(Tempuri + "APIVersion", version)),
                new System.Xml.Linq.XElement(Soap + "Body", new System.Xml.Linq.XElement(Tempuri + "GetPRT_GlobalServiceUrl",
                    new System.Xml.Linq.XElement(Tempuri + "Handle", sessionId),
                    new System.Xml.Linq.XElement(Tempuri + "ServiceName", serviceName),
                    new System.Xml.Linq.XElement(Tempuri + "SecurityType", securityType),
                    new System.Xml.Linq.XElement(Tempuri + "Context", context))));
            using (var client = new System.Net.WebClient { Proxy = ClientUtils.GetClientWebProxy(Endpoint.Address.Uri.ToString()) })
            {
                client.Headers["SOAPAction"] = "GetPRT_GlobalServiceUrl";
                client.Headers[System.Net.HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                var reply = System.Xml.Linq.XDocument.Parse(client.UploadString(Endpoint.Address.Uri, request.ToString()));
                error = reply.Descendants().FirstOrDefault(e => e.Name.LocalName == "Error")?.Value;
                var url = reply.Descendants().FirstOrDefault(e => e.Name.LocalName == "ServiceURL")?.Value;
                return string.IsNullOrWhiteSpace(url) ? null : url;
            }
        }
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
