/*
 * Declares a single operation that takes a connection and a reason string and returns a
 * connection.
 */
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    public interface IServerConnectionRefreshService
    {
        ServerConnectionData EnsureConnectionFresh(
            ServerConnectionData currentConnection,
            string reason);
    }
}
