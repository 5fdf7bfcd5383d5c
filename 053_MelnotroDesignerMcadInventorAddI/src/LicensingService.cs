/*
 * Exported through MEF as the ILicensingService, it reports every license check as passing and
 * claims support only for the Inventor add-in host type.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mcad.InventorAddIn
{
    [Export(typeof(ILicensingService))]
    class LicensingService : ILicensingService
    {
        public bool CheckLicense()
        {
            return true;
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.InventorAddIn;
        }
    }
}
