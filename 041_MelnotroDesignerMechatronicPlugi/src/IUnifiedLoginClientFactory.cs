/*
 * Declares a factory that builds IUnifiedLoginClient instances from endpoints and an application
 * id, with one method for each kind of client.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    internal interface IUnifiedLoginClientFactory
    {
        IUnifiedLoginClient CreateAuthorizeClient(
            UnifiedLoginEndpoints endpoints,
            string applicationId);

        IUnifiedLoginClient CreateRefreshClient(
            UnifiedLoginEndpoints endpoints,
            string applicationId);

        /// <summary>
        /// Only this method also takes a workspace id.
        /// </summary>
        IUnifiedLoginClient CreateExchangeClient(
            UnifiedLoginEndpoints endpoints,
            string workspaceId,
            string applicationId);
    }
}
