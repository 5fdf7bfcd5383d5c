using Melnotro.AFSSDK.OutboundTrafficControl;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.Server
{
    public abstract partial class ProjectServiceAbstact
    {
        /// <summary>
        /// The constructor half of the sharing service REST client (its requests stand in ProjectServiceAbstact.cs):
        /// the service url, api version and whether requests carry the outbound-traffic session header.
        /// </summary>
        public partial class SharingServiceClientRest
        {
            public SharingServiceClientRest(string serviceUrl, string version, OutboundTrafficControlConfiguration outboundTrafficControlConfiguration)
                : base(serviceUrl, version)
            {
                this.outboundTrafficControlConfiguration = outboundTrafficControlConfiguration;
            }
        }
    }
}
