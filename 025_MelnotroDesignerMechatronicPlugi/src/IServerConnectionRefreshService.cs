/*
 * Contract that turns the current server connection and a reason string into the connection to
 * use.
 */
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    public interface IServerConnectionRefreshService
    {
        ServerConnectionData EnsureConnectionFresh(ServerConnectionData currentConnection, string reason);
    }
}
