// Stand-in for the SDK's system clients: a service client that runs under a system account signed in through
// the identity service (IDSClient): the sign-in stand-in signs the account in when its password is not empty, and
// the first call fails with the identity service's refusal when it is.
using System;
using System.Collections.Generic;
using System.ServiceModel.Description;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Data.IDS;

namespace Melnotro.AFSSDK.Clients.SystemClients
{
    public abstract class BaseSystemClient<TClient> where TClient : class
    {
        private readonly string identityServiceUrl;
        private readonly string systemLogin;
        private readonly string systemPassword;
        private readonly bool securePassword;
        private readonly object sync = new object();
        private IDSLoginResult adminLogin;
        private TClient client;

        protected BaseSystemClient(string serviceUrl, string identityServiceUrl, string systemLogin, string systemPassword, bool securePassword, IEnumerable<IEndpointBehavior> idsCustomBehaviors)
        {
            if (string.IsNullOrEmpty(serviceUrl)) throw new ArgumentException("Service URL can not be null or empty", nameof(serviceUrl));
            if (string.IsNullOrEmpty(identityServiceUrl)) throw new ArgumentException("Identity service URL can not be null or empty", nameof(identityServiceUrl));
            ServiceUrl = serviceUrl;
            this.identityServiceUrl = identityServiceUrl;
            this.systemLogin = systemLogin;
            this.systemPassword = systemPassword;
            this.securePassword = securePassword;
        }

        public string ServiceUrl { get; }

        public string AdminSessionId => SignIn().SessionId;

        protected abstract TClient CreateClient(string idsAdminSession);

        /// <summary>The system account's user, read from the identity service under the admin session.</summary>
        public IDSUser GetUser() =>
            new IDSClient(identityServiceUrl) { SessionId = AdminSessionId }.GetUserAsync().GetAwaiter().GetResult();

        public TResult ExecuteFunction<TResult>(Func<TClient, TResult> func) => func(GetClient());

        public Task<TResult> ExecuteFunctionAsync<TResult>(Func<TClient, Task<TResult>> func) => func(GetClient());

        public void ExecuteAction(Action<TClient> action) => action(GetClient());

        public Task ExecuteActionAsync(Func<TClient, Task> action) => action(GetClient());

        public TResult Execute<TResult>(Func<TResult> func, Action<string> updateSessionInClient)
        {
            updateSessionInClient(AdminSessionId);
            return func();
        }

        public Task<TResult> ExecuteAsync<TResult>(Func<Task<TResult>> func, Action<string> updateSessionInClient)
        {
            updateSessionInClient(AdminSessionId);
            return func();
        }

        public void Execute(Action action, Action<string> updateSessionInClient)
        {
            updateSessionInClient(AdminSessionId);
            action();
        }

        public Task ExecuteAsync(Func<Task> action, Action<string> updateSessionInClient)
        {
            updateSessionInClient(AdminSessionId);
            return action();
        }

        private TClient GetClient()
        {
            var session = AdminSessionId;
            lock (sync)
                return client ??= CreateClient(session);
        }

        private IDSLoginResult SignIn()
        {
            lock (sync)
            {
                if (adminLogin != null) return adminLogin;
            }
            var login = new IDSClient(identityServiceUrl).LoginAsync(systemLogin, systemPassword, securePassword).GetAwaiter().GetResult();
            lock (sync)
                return adminLogin ??= login;
        }
    }

    public class IdsSystemClient : BaseSystemClient<IDSClient>
    {
        public IdsSystemClient(string serviceUrl, string identityServiceUrl, string systemLogin, string systemPassword)
            : base(serviceUrl, identityServiceUrl, systemLogin, systemPassword, false, null)
        {
        }

        protected override IDSClient CreateClient(string idsAdminSession) => new IDSClient(ServiceUrl) { SessionId = idsAdminSession };
    }
}
