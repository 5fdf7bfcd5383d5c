/*
 * Registers through MEF as the licensing service for PTC Creo hosts only, and reports every
 * license check as passed without checking anything.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Licensing
{
    [Export(typeof(ILicensingService))]
    public class CreoLicensingService : ILicensingService, IApplicationSpecific
    {
        public bool CheckLicense()
        {
            return true;
        }

        public bool SupportsApplication(HostingApplicationType application)
        {
            return application == HostingApplicationType.PtcCreo;
        }
    }
}
