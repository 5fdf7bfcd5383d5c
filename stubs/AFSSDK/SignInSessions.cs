// Plain stand-in for the sign-in service's state, which is not rebuilt: the one table of sessions in this process that
// the identity clients (Melnotro.AFSSDK.Clients.IDSClient and its system clients, Melnotro.Sdk.DxpAppServer.IDSClient)
// and the unified-login AuthenticationClient share. Any user name with a non-empty password is signed in; a session's
// id, handles and tokens are accepted until the session is logged out; an empty password or an unknown session is
// refused by the client that asked, as the service would. A session carries no allowed features, as for an unpaid user.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Melnotro.AFSSDK
{
    /// <summary>A signed-in user, made from the user name: e-mail (the name, or name@host of the service), names, organisation (the e-mail's domain).</summary>
    internal sealed class SignedInUser : Data.IDS.IDSUser
    {
        public string Organisation { get; set; }
    }

    internal sealed class SignInSession
    {
        public string SessionId { get; set; }
        public string SessionHandle { get; set; }
        public string SecureSessionHandle { get; set; }
        public SignedInUser User { get; set; }
    }

    internal static class SignInSessions
    {
        /// <summary>The identity service's answer to a call under no (or an ended) session.</summary>
        public const string AccessDenied = "Access denied! User login required for this service.";

        private static readonly object Sync = new object();
        private static readonly Dictionary<string, SignInSession> ByToken = new Dictionary<string, SignInSession>();
        private static readonly Dictionary<string, SignedInUser> Users = new Dictionary<string, SignedInUser>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A new session of the user at the service, or null when the user name or the password is empty.</summary>
        public static SignInSession SignIn(string userName, string password, string serviceUrl) =>
            string.IsNullOrWhiteSpace(userName) || string.IsNullOrEmpty(password) ? null : Open(userName, serviceUrl);

        /// <summary>A new session of a user the service has signed in itself (the unified login's browser sign-in).</summary>
        public static SignInSession Open(string userName, string serviceUrl)
        {
            var email = userName.Contains("@") ? userName : userName + "@" + HostOf(serviceUrl);
            var names = email.Substring(0, email.IndexOf('@')).Split(new[] { '.', ' ', '_' }, 2);
            var session = new SignInSession();
            lock (Sync)
            {
                var userId = UserIdOf(userName);
                if (!Users.TryGetValue(userId, out var user))
                {
                    user = new SignedInUser
                    {
                        UserId = userId,
                        UserName = userName,
                        Email = email,
                        FirstName = names[0],
                        LastName = names.Length > 1 ? names[1] : string.Empty,
                        FullName = string.Join(" ", names),
                        Organisation = email.Substring(email.IndexOf('@') + 1)
                    };
                    Users.Add(userId, user);
                }
                session.User = user;
            }
            session.SessionId = NewToken(session);
            session.SessionHandle = NewToken(session);
            session.SecureSessionHandle = NewToken(session);
            return session;
        }

        /// <summary>A new token (session id, handle, access or secure token) that stands for the session.</summary>
        public static string NewToken(SignInSession session)
        {
            var token = Guid.NewGuid().ToString("D").ToUpperInvariant();
            lock (Sync)
                ByToken.Add(token, session);
            return token;
        }

        /// <summary>The session a token stands for; null for an unknown or ended one.</summary>
        public static SignInSession Find(string token)
        {
            if (string.IsNullOrEmpty(token))
                return null;
            lock (Sync)
                return ByToken.TryGetValue(token, out var session) ? session : null;
        }

        /// <summary>Forgets one token (a used refresh token); the session and its other tokens stay.</summary>
        public static void Forget(string token)
        {
            lock (Sync)
                ByToken.Remove(token);
        }

        /// <summary>Ends the session: none of its tokens is accepted any more.</summary>
        public static void End(SignInSession session)
        {
            lock (Sync)
            {
                foreach (var token in ByToken.Where(p => p.Value == session).Select(p => p.Key).ToList())
                    ByToken.Remove(token);
            }
        }

        /// <summary>The users signed in so far that the filter takes.</summary>
        public static List<SignedInUser> FindUsers(Func<SignedInUser, bool> filter)
        {
            lock (Sync)
                return Users.Values.Where(filter).ToList();
        }

        /// <summary>True when the value is not asked for (null or empty) or equals it, letter case ignored.</summary>
        public static bool Matches(string filter, string value) =>
            string.IsNullOrEmpty(filter) || string.Equals(filter, value, StringComparison.OrdinalIgnoreCase);

        /// <summary>True when the url's host is this machine (localhost or a loopback address).</summary>
        public static bool IsThisMachine(string url) =>
            Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.IsLoopback;

        private static string UserIdOf(string userName)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(userName.ToLowerInvariant()))).ToString("D").ToUpperInvariant();
        }

        private static string HostOf(string serviceUrl) =>
            Uri.TryCreate(serviceUrl, UriKind.Absolute, out var uri) ? uri.Host : "localhost";
    }
}
