/*
 * Enumerates the two collaboration server kinds: cloud and hosted.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public enum CollaborationServerType
    {
        CloudServer, 
        HostedServer
    }
}
