/*
 * Holds the service URLs that discovery found for one server; any of them may be null.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    // Endpoint set discovered from one AFS server.
    internal sealed class UnifiedLoginEndpoints
    {
        public string AuthServiceUrl { get; set; }
        public string ActionWaitServiceUrl { get; set; }
        public string LogoutServiceUrl { get; set; }
        public string ItarServiceUrl { get; set; }
        /// <summary>
        /// Only the auth and action-wait URLs decide this, so a configured set may still lack the
        /// logout or ITAR URL.
        /// </summary>
        public bool IsConfigured => !string.IsNullOrWhiteSpace(AuthServiceUrl) &&
                                    !string.IsNullOrWhiteSpace(ActionWaitServiceUrl);
    }
}
