// Plain stand-in for the licensing wrapper SWLicensing.SWLicensing (over the native swsecwrap.dll), which no
// package registry serves. Only the members 023's SWLicensingService calls. It always refuses: no licence can be
// checked out, activation fails, there is no serial number and no online licensing.
using System.IO;

namespace SWLicensing
{
    public class SWLicensing
    {
        public enum HeartBeatMessage_e
        {
            HeartBeatMessage_None,
            HeartBeatMessage_Warning,
            HeartBeatMessage_Error
        }

        public enum ActWizMode
        {
            ActWizMode_Activate,
            ActWizMode_Transfer
        }

        /// <summary>The native library is not in the folder given to the constructor.</summary>
        public const int ErrorLibraryMissing = 1;
        /// <summary>Initialize was not called, or failed.</summary>
        public const int ErrorNotInitialized = 2;
        /// <summary>No licence is available for the product and item.</summary>
        public const int ErrorNoLicense = 3;

        private readonly string folder;
        private bool initialized;

        public SWLicensing(string folder)
        {
            this.folder = folder;
        }

        public bool Initialize(int productId, out int errorId)
        {
            initialized = File.Exists(Path.Combine(folder ?? string.Empty, "swsecwrap.dll"));
            errorId = initialized ? 0 : ErrorLibraryMissing;
            return initialized;
        }

        public bool CheckOut(int itemId, string version, out int archVersion, out string archVersionDetail, out int errorId, bool runActWizard)
        {
            archVersion = 0;
            errorId = initialized ? ErrorNoLicense : ErrorNotInitialized;
            archVersionDetail = initialized ? "No license available for item " + itemId + "." : "Licensing is not initialized.";
            return false;
        }

        public bool CheckIn(int itemId, out int errorId)
        {
            errorId = initialized ? ErrorNoLicense : ErrorNotInitialized;
            return false;
        }

        public bool IsNetworkLicense(out int errorId)
        {
            errorId = initialized ? 0 : ErrorNotInitialized;
            return false;
        }

        public bool RunActWiz(ActWizMode mode)
        {
            return false;
        }

        public void RunSwLmWiz()
        {
        }

        public bool GetSerialNumber(out string serialNumber, out int errorId)
        {
            serialNumber = string.Empty;
            errorId = initialized ? ErrorNoLicense : ErrorNotInitialized;
            return false;
        }

        public bool Terminate(out int errorId)
        {
            errorId = initialized ? 0 : ErrorNotInitialized;
            var wasInitialized = initialized;
            initialized = false;
            return wasInitialized;
        }

        public bool OnlineIsEnabled() => false;

        public bool IsShowSNLManager() => false;

        /// <summary>No licence is held, so activation is offered (and fails).</summary>
        public bool IsShowActivate() => true;

        public bool IsShowDeactivate() => false;

        public bool IsShowTakeLicenseOffline() => false;

        public bool IsShowLogoff() => false;

        public bool OnlineHeartBeat(out string message, out HeartBeatMessage_e messageType)
        {
            message = string.Empty;
            messageType = HeartBeatMessage_e.HeartBeatMessage_None;
            return false;
        }

        public void OnlineHeartBeatWarningShown()
        {
        }

        public void OnlineHeartBeatErrorShown()
        {
        }

        public bool OnlineIsOffline() => false;

        public bool OfflineToOnline() => false;

        public bool OnlineToOffline() => false;

        public bool OnlineLogoff() => false;
    }
}
