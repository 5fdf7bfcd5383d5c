/*
 * Declares discovery of a server's services from its URL, with an optional product name.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public interface IServerDiscoveryService
    {
        ServerConnectionData DiscoverServices(string serverUrl, string productName = "");
    }
}
