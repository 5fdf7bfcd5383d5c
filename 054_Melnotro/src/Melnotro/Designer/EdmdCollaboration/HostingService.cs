// The module's IHostingService (no file held it; written from the interface, its callers - the module's
// constructor and the IDX writer's history records - and the ECAD connector's hosting service in 020).
using System.ComponentModel.Composition;
using DXP;
using Melnotro.Designer.EdmdCollaboration.Interfaces;

namespace Melnotro.Designer.EdmdCollaboration
{
    [Export(typeof(IHostingService))]
    class HostingService : IHostingService
    {
        private ServerModule module;

        public void Initialize(ServerModule module)
        {
            this.module = module;
        }

        /// <summary>
        /// The host's product version (Designspace "HRIDVersion"), read on each access.
        /// </summary>
        public string ProductVersion
        {
            get { return GlobalVars.GUIManager.DesignspaceValue("DesignSpace", "HRIDVersion"); }
        }

        /// <summary>
        /// Always empty for this host, as in the ECAD connector's hosting service.
        /// </summary>
        public string UserLogin
        {
            get { return ""; }
        }

        public ServerModule Module
        {
            get { return module; }
        }

        /// <summary>
        /// The host licence manager's answer whether the subscription is current.
        /// </summary>
        public bool IsLicenseSubscriptionValid
        {
            get { return GlobalVars.Client.GetLicenseManager().IsSubscriptionCurrent(); }
        }
    }
}
