using System;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Security;

namespace Melnotro.ActiveManufacturing.Connections
{
    /// <summary>
    /// Connection details plus the auth token; also serves as the token source for authenticated
    /// calls.
    /// </summary>
    public class AmfConnectionInfo : IAmfConnectionInfo, IAuthTokenProvider
    {
        /// <summary>
        /// Shared instance with every field unset, so IsConnected is false for it. Its setters
        /// still work, so changing it would affect every user of Empty.
        /// </summary>
        public static readonly IAmfConnectionInfo Empty = new AmfConnectionInfo();

        /// <summary>
        /// Computed on every read; there is no separate connected flag.
        /// </summary>
        public bool IsConnected => IsValid();

        public bool IsAnonymous { get; set; }

        public bool IsLoggedIn { get; set; }

        /// <summary>
        /// Gets or sets the server Uri.
        /// </summary>
        public Uri ServerUrl { get; set; }

        /// <summary>
        /// Gets or sets the IDS service Uri.
        /// </summary>
        public Uri IdsServiceUrl { get; set; }

        /// <summary>
        /// Gets or sets the AMF service Uri.
        /// </summary>
        public Uri AmfServiceUrl { get; set; }

        /// <summary>
        /// Gets or sets the XLIB service Uri.
        /// </summary>
        public Uri XLibServiceUrl { get; set; }

        /// <summary>
        /// Gets or sets the workspace id.
        /// </summary>
        public Guid? WorkspaceId { get; set; }

        /// <summary>
        /// Gets or sets the auth token to be used for further communication.
        /// </summary>
        public string AuthToken { get; set; }

        public string SessionId { get; set; }

        /// <summary>
        /// Returns the stored token as is; no refresh happens here.
        /// </summary>
        public string GetAuthToken()
        {
            return AuthToken;
        }

        public Task<string> GetAuthTokenAsync()
        {
            return Task.FromResult(GetAuthToken());
        }

        /// <summary>
        /// Valid only when all four service URLs, the token and the session id are non-empty.
        /// WorkspaceId and the anonymous or logged-in flags play no part.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(ServerUrl?.ToString()) &&
                   !string.IsNullOrEmpty(IdsServiceUrl?.ToString()) &&
                   !string.IsNullOrEmpty(AmfServiceUrl?.ToString()) &&
                   !string.IsNullOrEmpty(XLibServiceUrl?.ToString()) &&
                   !string.IsNullOrEmpty(AuthToken) &&
                   !string.IsNullOrEmpty(SessionId);
        }

        /// <summary>
        /// Compares every field, including WorkspaceId and IsLoggedIn, so two infos differing only
        /// in token or session are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is AmfConnectionInfo other))
            {
                return false;
            }

            return Equals(ServerUrl, other.ServerUrl) &&
                   Equals(IdsServiceUrl, other.IdsServiceUrl) &&
                   Equals(AmfServiceUrl, other.AmfServiceUrl) &&
                   Equals(XLibServiceUrl, other.XLibServiceUrl) &&
                   Equals(WorkspaceId, other.WorkspaceId) &&
                   Equals(AuthToken, other.AuthToken) &&
                   Equals(SessionId, other.SessionId) &&
                   Equals(IsAnonymous, other.IsAnonymous) &&
                   Equals(IsLoggedIn, other.IsLoggedIn);
        }

        /// <summary>
        /// Hashes only the first non-null of the listed fields, e.g. the server URL whenever it is
        /// set. Equal objects still get equal hashes, but infos sharing a server URL collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ServerUrl?.GetHashCode()
                   ?? IdsServiceUrl?.GetHashCode()
                   ?? AmfServiceUrl?.GetHashCode()
                   ?? XLibServiceUrl?.GetHashCode()
                   ?? AuthToken?.GetHashCode()
                   ?? SessionId?.GetHashCode()
                   ?? IsAnonymous.GetHashCode();
        }
    }
}
