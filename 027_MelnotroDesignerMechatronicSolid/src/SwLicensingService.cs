/*
 * Licensing service for the SolidWorks host that performs no checks. Initialization, termination,
 * the wizards and the info display do nothing. The license always reads as valid and not
 * networked, CheckOut reports false, and the serial number and wrapper file name are empty.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
	[Export(typeof (ILicensingService))]
	internal class SwLicensingService : ILicensingService, IApplicationSpecific
	{
		public void Initialize(int argProductId, int argItemId)
		{
		}

		public void Terminate()
		{
		}

		public bool CheckOut()
		{
			return false;
		}

		public string GetSWSecWrapFileName()
		{
			return "";
		}

		public string GetSerialNumber()
		{
			return "";
		}


		public void RunActivationWizard()
		{
		}

		public void RunDeactivationWizard()
		{
		}

		public void ShowLicenseInfo()
		{
		}

		public bool CheckLicense()
		{
			return true;
		}

		public bool IsLicenseValid()
		{
			return true;
		}

		public bool IsNetworkLicense()
		{
			return false;
		}

		public void RunSNLWizard()
		{
		}

		/// <summary>
		/// Claims only the Solidworks host.
		/// </summary>
		public bool SupportsApplication(HostingApplicationType application)
		{
			return application == HostingApplicationType.Solidworks;
		}
	}
}
