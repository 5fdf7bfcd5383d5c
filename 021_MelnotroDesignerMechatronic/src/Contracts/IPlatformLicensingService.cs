/*
 * Extends the license check with the platform's license lifecycle: initialization with product and
 * item ids, check-out and check-in, activation and deactivation wizards, online and offline
 * switching, logoff and termination.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Manages the license state of the Platform.
    /// </summary>
    public interface IPlatformLicensingService : ILicensingService
    {
        void Initialize(int argProductId, int argItemId);

        void CheckIn();
        bool CheckOut();
        void RunActivationWizard();

        void RunDeactivationWizard();

        void ShowLicenseInfo();

        string GetSWSecWrapFileName();

        string GetSerialNumber();

        bool IsLicenseValid();

        bool IsNetworkLicense();

        void RunSNLWizard();

        bool OnlineIsEnabled();

        bool IsShowSNLManager();

        bool IsShowActivate();

        bool IsShowDeactivate();

        bool Terminate();

        /// <summary>
        /// Reports through its out parameter whether the host should quit.
        /// </summary>
        void OnIdle ( out bool forceQuit );

        bool IsShowTakeLicenseOffline();

        bool OnlineIsOffline();

        bool OfflineToOnline();

        bool OnlineToOffline();

        bool IsShowLogoff();

        bool OnlineLogoff();
    }
}
