/*
 * Reports a license check that always passes and declares support only for the NX hosting
 * application, exported through MEF as the licensing service.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mcad.NXAddIn.Services
{
    [Export(typeof(ILicensingService))]
    internal class LicensingService : ILicensingService
    {
        public bool CheckLicense()
        {
            return true;
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.NX;
        }
    }
}
