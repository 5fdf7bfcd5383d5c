/*
 * Exported through MEF as the licensing service for the Fusion host. The license check reports
 * success with no condition, and the service claims the Fusion hosting application alone.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Services
{
    [Export(typeof(ILicensingService))]
    internal class LicensingService : ILicensingService, IApplicationSpecific
    {
        public bool CheckLicense()
        {
            return true;
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return (applicationId == HostingApplicationType.Fusion);
        }
    }
}
