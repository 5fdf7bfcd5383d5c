using System;
using Melnotro.Infrastructure.Security;

namespace Melnotro.ActiveManufacturing.Connections
{
    /// <summary>
    /// Represents connection info.
    /// </summary>
    public interface IAmfConnectionInfo : IAuthTokenProvider
    {
        /// <summary>
        /// Specifies whether credentials and end point is specified.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Specifies whether current login is anonymous.
        /// </summary>
        bool IsAnonymous { get; }

        /// <summary>
        /// Specifies whether user is authenticated (already logged in).
        /// </summary>
        bool IsLoggedIn { get; }

        /// <summary>
        /// Addresses to remote server entry point.
        /// </summary>
        Uri ServerUrl { get; }

        /// <summary>
        /// Specifies URL used to connect Active Manufacturing service.
        /// </summary>
        Uri AmfServiceUrl { get; }

        /// <summary>
        /// Specifies URL used to connect XLibraries service.
        /// </summary>
        Uri XLibServiceUrl { get; }

        /// <summary>
        /// Specifies identifier of workspace that will be used to fetch Active Manufacturing library from.
        /// </summary>
        Guid? WorkspaceId { get; }

        /// <summary>
        /// Declared here as well as through IAuthTokenProvider; both names resolve to this one
        /// member.
        /// </summary>
        string AuthToken { get; }

        /// <summary>
        /// Session identifier for the signed-in connection, alongside AuthToken.
        /// </summary>
        string SessionId { get; }
    }
}
