using System;
using System.Threading.Tasks;

namespace Melnotro.ActiveManufacturing.Connections
{
    /// <summary>
    /// Provides way to access to <see cref="IAmfConnectionInfo"/> data.
    /// </summary>
    public interface IAmfConnectionProvider
    {
        /// <summary>
        /// Specifies connection info.
        /// </summary>
        IAmfConnectionInfo ConnectionInfo { get; }

        /// <summary>
        /// Validate the connection.
        /// </summary>
        Task<bool> ValidateConnection();

        /// <summary>
        /// An event is fired after <see cref="ValidateConnection"/> has completed.
        /// </summary>
        event EventHandler ConnectionChanged;
    }
}
