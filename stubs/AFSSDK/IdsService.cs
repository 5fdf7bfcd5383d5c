// Stand-in for the SDK's identity-service (IDS) data contracts and the sign-in client built on them.
// The sign-in service is not rebuilt: IDSClient signs users in through the session table of SignInSessions.cs (a user
// name with a non-empty password); an empty password or an unknown session is refused (UnauthorizedAccessException),
// registration is refused, and a session's allowed features are empty.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Data.IDS;
using Melnotro.AFSSDK.Internal.IDSService;

namespace Melnotro.AFSSDK.Internal.IDSService
{
    [CollectionDataContract(Name = "_StringList", Namespace = "http://tempuri.org/", ItemName = "item")]
    public class _StringList : List<string>
    {
    }

    [DataContract(Name = "IDS_Parameter", Namespace = "http://tempuri.org/")]
    public class IDS_Parameter
    {
    }

    [CollectionDataContract(Name = "_IDS_ParameterList", Namespace = "http://tempuri.org/", ItemName = "item")]
    public class _IDS_ParameterList : List<IDS_Parameter>
    {
    }

    [DataContract(Name = "IDS_Parameters", Namespace = "http://tempuri.org/")]
    public class IDS_Parameters
    {
        [DataMember] public _IDS_ParameterList Records { get; set; }
    }

    [CollectionDataContract(Name = "_IDS_ParametersList", Namespace = "http://tempuri.org/", ItemName = "item")]
    public class _IDS_ParametersList : List<IDS_Parameters>
    {
    }

    [DataContract(Name = "IDS_Assets", Namespace = "http://tempuri.org/")]
    public class IDS_Assets
    {
        [DataMember] public _IDS_ParametersList Records { get; set; }
    }

    [DataContract(Name = "IDS_User", Namespace = "http://tempuri.org/")]
    public class IDS_User
    {
        [DataMember] public string UserId { get; set; }
        [DataMember] public string AccountId { get; set; }
        [DataMember] public IDS_Assets Groups { get; set; }
        [DataMember] public IDS_Parameters Parameters { get; set; }
    }

    [DataContract(Name = "IDS_LoginResult", Namespace = "http://tempuri.org/")]
    public class IDS_LoginResult
    {
        [DataMember] public string SessionId { get; set; }
        [DataMember] public IDS_User User { get; set; }
        [DataMember] public _StringList AllowedFeatures { get; set; }
    }

    [DataContract(Name = "LoginOptions", Namespace = "http://tempuri.org/")]
    public class LoginOptions
    {
    }

    [DataContract(Name = "SessionIsAlreadyInUseFault", Namespace = "http://tempuri.org/")]
    public class SessionIsAlreadyInUseFault
    {
    }

    [MessageContract(WrapperName = "Login", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class LoginRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)] public string userName;
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)] public string identity;
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)] public string password;
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)] public bool forceLogin;
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)] public LoginOptions options;

        public LoginRequest()
        {
        }

        public LoginRequest(string userName, string identity, string password, bool forceLogin, LoginOptions options)
        {
            this.userName = userName;
            this.identity = identity;
            this.password = password;
            this.forceLogin = forceLogin;
            this.options = options;
        }
    }

    [MessageContract(WrapperName = "LoginResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class LoginResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)] public IDS_LoginResult LoginResult;
    }
}

namespace Melnotro.AFSSDK.Data.IDS
{
    /// <summary>Login or session-check result as the SDK hands it out, read from the service's IDS_LoginResult.</summary>
    public class IDSLoginResult
    {
        public IDSLoginResult(IDS_LoginResult loginResult)
        {
            LoginResult = loginResult ?? throw new ArgumentNullException(nameof(loginResult));
        }

        public IDS_LoginResult LoginResult { get; }
        public string SessionId => LoginResult.SessionId;
        public string UserId => LoginResult.User?.UserId;
        public string AccountId => LoginResult.User?.AccountId;
        public IReadOnlyList<string> AllowedFeatures => (IReadOnlyList<string>)LoginResult.AllowedFeatures ?? Array.Empty<string>();
    }

    public class IDSUser
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
    }

    /// <summary>One page of a user query.</summary>
    public class IDSQueryUsersResult
    {
        public IDSUser[] Records { get; set; } = new IDSUser[0];
        public string PaginationToken { get; set; }
    }

    public class IDSCreateUser : IDSUser
    {
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

        public bool SendEmail { get; set; }
        public bool Activate { get; set; }
        public string Password { get; set; }
        public bool ForceCredentials { get; set; }
        public IReadOnlyDictionary<string, string> Parameters => parameters;

        public void SetParameterValue(string name, string value) => parameters[name] = value;
    }

    public class IDSRegisterUserResult
    {
        public bool UserCreated { get; set; }
        public bool UserCredentialsReset { get; set; }
        public bool SpaceAdded { get; set; }
        public bool UserEmailExists { get; set; }
    }

    public class IDSRegisterUserResponse
    {
        public string UserGUID { get; set; }
        public IDSRegisterUserResult Result { get; set; }
    }
}

namespace Melnotro.AFSSDK.Clients.Interfaces
{
    public interface IIDSClient
    {
        Task<IDSLoginResult> ValidateSessionAsync(string sessionId, bool useLocalCache = true);
    }
}

namespace Melnotro.AFSSDK.Clients
{
    using Melnotro.AFSSDK.Clients.Interfaces;

    /// <summary>Sign-in service stand-in over the process's session table; the client's session is SessionId, or the provider's.</summary>
    public partial class IDSClient : IIDSClient
    {
        private readonly Func<string> sessionIdProvider;

        public IDSClient(string serviceUrl)
        {
            if (string.IsNullOrEmpty(serviceUrl)) throw new ArgumentException("IDS service URL can not be null or empty", nameof(serviceUrl));
            ServiceUrl = serviceUrl;
        }

        public string ServiceUrl { get; }
        public string SessionId { get; set; }

        public Task<IDSLoginResult> LoginAsync(string userName, string password, bool securePassword)
        {
            var session = SignInSessions.SignIn(userName, password, ServiceUrl);
            if (session == null)
                return Refuse<IDSLoginResult>("The user name or password is incorrect.");
            SessionId = session.SessionId;
            return Task.FromResult(Result(session));
        }

        public Task<IDSLoginResult> ValidateSessionAsync(string sessionId, bool useLocalCache = true) =>
            Answer(sessionId, Result);

        public Task<IDSRegisterUserResponse> RegisterNewUserAsync(IDSCreateUser user, string spaceGuid, string invitationId) =>
            Refuse<IDSRegisterUserResponse>($"The identity service at {ServiceUrl} did not accept the request to register {user?.UserName}.");

        public Task<string[]> GetAllowedFeaturesAsync(bool includeSystemFeatures) =>
            Answer(CurrentSessionId, s => new string[0]);

        public Task<IDSUser> GetUserAsync() => Answer(CurrentSessionId, s => (IDSUser)s.User);

        public Task<IDSQueryUsersResult> QueryUsersAsync(string[] userIds, string userName, string email, string firstName, string lastName,
            bool activeUsersOnly, int pageSize, string paginationToken) =>
            Answer(CurrentSessionId, s => new IDSQueryUsersResult
            {
                Records = SignInSessions.FindUsers(u => (userIds == null || userIds.Length == 0 || userIds.Contains(u.UserId, StringComparer.OrdinalIgnoreCase))
                        && SignInSessions.Matches(userName, u.UserName) && SignInSessions.Matches(email, u.Email)
                        && SignInSessions.Matches(firstName, u.FirstName) && SignInSessions.Matches(lastName, u.LastName))
                    .ToArray<IDSUser>()
            });

        private string CurrentSessionId => sessionIdProvider?.Invoke() ?? SessionId;

        private static Task<T> Answer<T>(string sessionId, Func<SignInSession, T> answer)
        {
            var session = SignInSessions.Find(sessionId);
            return session == null ? Refuse<T>(SignInSessions.AccessDenied) : Task.FromResult(answer(session));
        }

        private static IDSLoginResult Result(SignInSession session) => new IDSLoginResult(new IDS_LoginResult
        {
            SessionId = session.SessionId,
            User = new IDS_User { UserId = session.User.UserId, AccountId = session.User.Organisation },
            AllowedFeatures = new _StringList()
        });

        private static Task<T> Refuse<T>(string message)
        {
            var tcs = new TaskCompletionSource<T>();
            tcs.SetException(new UnauthorizedAccessException(message));
            return tcs.Task;
        }
    }

    public static class Utils
    {
        /// <summary>Lower-case hex MD5 of the UTF-8 bytes.</summary>
        public static string GetMd5Hash(string input)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                var hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input ?? string.Empty));
                var sb = new System.Text.StringBuilder(hash.Length * 2);
                foreach (var b in hash) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        public static string GetMd5HashCrossPlatform(string input) => GetMd5Hash(input);
    }

    /// <summary>
    /// A sharing (GT) token: "GT.&lt;tenantId&gt;.&lt;secret&gt;". Name is the whole token as the token service knows it.
    /// </summary>
    public sealed class GTToken
    {
        private const string Prefix = "GT.";

        private GTToken(string name, string tenantId)
        {
            Name = name;
            TenantId = tenantId;
        }

        public string Name { get; }
        public string TenantId { get; }

        public static bool TryParse(string value, out GTToken token)
        {
            token = null;
            if (string.IsNullOrEmpty(value) || !value.StartsWith(Prefix, StringComparison.Ordinal))
                return false;
            var parts = value.Split('.');
            if (parts.Length != 3 || parts[1].Length == 0 || parts[2].Length == 0)
                return false;
            token = new GTToken(value, parts[1]);
            return true;
        }
    }
}
