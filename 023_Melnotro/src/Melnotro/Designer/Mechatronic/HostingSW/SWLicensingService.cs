/*
 * Checks a product license out and in, runs the license manager and activation wizards, and polls
 * an online heartbeat, all through a lazily created SWLicensing.SWLicensing object.
 * Initialize(int, int) must run before that object is first touched, because its product id is
 * read only once, at creation, and its item id is read by every check-out and check-in. Whether
 * the license is valid is cached in a nullable flag. The first read triggers a check-out that may
 * open a wizard, CheckIn sets the flag to false, and the activation wizards check out again.
 * License problems reach the user through message boxes, while the public methods return booleans
 * or strings.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using System.Reflection;
using System.IO;
using System.IO.Pipes;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;

namespace Melnotro.Designer.Mechatronic.HostingSW
{
    [Export(typeof(IPlatformLicensingService))]
    [Export(typeof(ILicensingService))]
    public class SWLicensingService : IPlatformLicensingService, ILicensingService, IApplicationSpecific
    {
        private const string PCBConnectorSerialNumberRegistryName = "PCB Connector for Melnotro";
        private const int MinIdleIntervalSec = 60;
        /// <summary>
        /// Static, so all instances share one throttle. It starts at DateTime.MinValue, so the
        /// first OnIdle call always passes the interval check.
        /// </summary>
        private static System.DateTime lastIdleDateTime;

        private string assemblyFolder = null;

        /// <summary>
        /// Caches the executing assembly's directory on first read. The licensing object, the
        /// swsecwrap.dll path and the bundled wizard path are all built from it.
        /// </summary>
        private string AssemblyFolder
        {
            get
            {
                if (string.IsNullOrEmpty(assemblyFolder))
                    assemblyFolder = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                return assemblyFolder;
            }
        }

        private SWLicensing.SWLicensing solidWorksLicensing = null;

        /// <summary>
        /// Creates and initializes the licensing object on first read, using the product id set by
        /// Initialize(int, int), or 0 if that has not run yet. The object is kept whether or not
        /// Initialize succeeds, so initialization runs at most once per instance and a failure is
        /// only reported by a dialog.
        /// </summary>
        private SWLicensing.SWLicensing SolidWorksLicensing
        {
            get
            {
                if (solidWorksLicensing == null)
                {
                    solidWorksLicensing = new SWLicensing.SWLicensing(AssemblyFolder);
                    int errorId = 0;
                    if (!solidWorksLicensing.Initialize(solidworksLicensingProductId, out errorId))
                    {
                        MessageBox.Show("Error initializing licensing service.\r\nError code: " + errorId, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                return solidWorksLicensing;
            }
        }

        private int solidworksLicensingProductId;
        private int solidworksLicensingItemId;

        private string ProductName
        {
            get
            {
                if (flavor.Flavor == PlatformFlavor.Professional)
                    return "SOLIDWORKS PCB Connector";
                else
                    return "SOLIDWORKS PCB";
            }
        }

        /// <summary>
        /// Null means no check-out has succeeded and CheckIn has not run. A failed check-out leaves
        /// it null, so each read of ValidLicense tries again and may show dialogs again. After
        /// CheckIn it stays false until a later CheckSWLicense succeeds.
        /// </summary>
        private bool? isLicenseValid;

        private bool ValidLicense
        {
            get
            {
                if (isLicenseValid.HasValue)
                    return isLicenseValid.Value;

                // Passes true so the library may run its activation wizard during this first
                // check-out.
                CheckSWLicense(true);

                return (isLicenseValid.HasValue ? isLicenseValid.Value : false);
            }
            set
            {
                isLicenseValid = value;
            }
        }

        /// <summary>
        /// Checks out the configured item and marks the license valid on success. On failure it
        /// only prompts when the license is a network one, offering to open the license manager.
        /// Other failures show nothing here and leave the cache as it was.
        /// </summary>
        private void CheckSWLicense(bool runActWizard)
        {
            int errorId = 0;
            int archVersion = 0;
            string archVersionDetail = String.Empty;
            if (SolidWorksLicensing.CheckOut(solidworksLicensingItemId, String.Empty, out archVersion,
                out archVersionDetail, out errorId, runActWizard))
            {
                ValidLicense = true;
            }
            else
            {
                // Saved first because the IsNetworkLicense call below writes its own error into
                // errorId, and the dialog must show the check-out error.
                int SWSecErrorId = errorId;

                if (SolidWorksLicensing.IsNetworkLicense(out errorId))
                {
                    string message = String.Format("Failed to obtain a license for {0}.\nError Id = {1}.\nError String {2}.\nWould you like to run SolidNetWork License Manager?",
                        ProductName, SWSecErrorId, archVersionDetail);
                    if (MessageBox.Show(message,
                        ProductName,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        RunSNLWizard();
                    }
                }
            }
        }

        /// <summary>
        /// Must be called before anything reads SolidWorksLicensing, since the product id is
        /// consumed when that object is created.
        /// </summary>
        public void Initialize(int argProductId, int argItemId)
        {
            this.solidworksLicensingProductId = argProductId;
            this.solidworksLicensingItemId = argItemId;
        }

        [Import]
        private IFlavor flavor = null;

        /// <summary>
        /// Returns the cached state when there is one, so it does not contact the library again
        /// after a success or after CheckIn.
        /// </summary>
        public bool CheckOut()
        {
            return ValidLicense;
        }

        public string GetSWSecWrapFileName()
        {
            return Path.Combine(AssemblyFolder, "swsecwrap.dll");
        }

        /// <summary>
        /// Marking the license invalid here also makes CheckOut and CheckLicense report false
        /// without a new check-out attempt.
        /// </summary>
        public void CheckIn()
        {
            int errorId = 0;
            SolidWorksLicensing.CheckIn(solidworksLicensingItemId, out errorId);
            ValidLicense = false;
        }

        /// <summary>
        /// Returns the cached validity and, when invalid, explains why in a dialog. For the
        /// Professional flavor, a missing serial-number key or an empty value replaces the generic
        /// text with a prompt to reinstall.
        /// </summary>
        public bool CheckLicense()
        {
            if (!ValidLicense)
            {
                var message = String.Format("An active license for {0} is required to use this function.", ProductName);

                if (flavor.Flavor == PlatformFlavor.Professional)
                {
                    // Reads the 32-bit registry view of HKLM, so on 64-bit Windows the lookup goes
                    // to the WOW6432Node branch.
                    var regKey = RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,
                        Microsoft.Win32.RegistryView.Registry32);
                    var subkey = String.Format(@"SOFTWARE\SolidWorks\Licenses\Serial Numbers");
                    using (var ourKey = regKey.OpenSubKey(subkey))
                    {
                        if (ourKey == null || string.IsNullOrEmpty(Convert.ToString(ourKey.GetValue(PCBConnectorSerialNumberRegistryName))))
                            message = String.Format("Valid serial number for {0} is required. Try to reinstall extension.",
                                ProductName);
                    }
                }

                MessageBox.Show(
                    message,
                    ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool IsNetworkLicense()
        {
            int errorId = 0;
            return SolidWorksLicensing.IsNetworkLicense(out errorId);
        }

        /// <summary>
        /// The Professional flavor starts the bundled executable under setup\i386 and blocks the
        /// calling thread until it exits. Other flavors let the library run its own wizard.
        /// </summary>
        public void RunSNLWizard()
        {
            if (flavor.Flavor == PlatformFlavor.Professional)
            {
                using (var process = Process.Start(
                    Path.Combine(AssemblyFolder, @"setup\i386\swlmwiz.exe")))
                {
                    process.WaitForExit();
                }
            }
            else
            {
                SolidWorksLicensing.RunSwLmWiz();
            }
        }

        public bool OnlineIsEnabled()
        {
            return SolidWorksLicensing.OnlineIsEnabled();
        }

        public bool IsShowSNLManager()
        {
            return SolidWorksLicensing.IsShowSNLManager();
        }

        public bool IsShowActivate()
        {
            return SolidWorksLicensing.IsShowActivate();
        }

        public bool IsShowDeactivate()
        {
            return SolidWorksLicensing.IsShowDeactivate();
        }

        public bool Terminate()
        {
            int errorId = 0;
            return SolidWorksLicensing.Terminate(out errorId);
        }

        private static string lastWarningMessage = null;

        /// <summary>
        /// Polls the heartbeat at most once every 60 seconds. For example, a call 45 s after the
        /// last poll returns at once, while one 60 s after proceeds. The timestamp is updated
        /// before polling, so a failed heartbeat also waits a full interval.
        /// </summary>
        public void OnIdle(out bool forceQuit)
        {
            forceQuit = false;

            if ((System.DateTime.Now.Subtract(lastIdleDateTime)).TotalSeconds < MinIdleIntervalSec)
                return;

            lastIdleDateTime = System.DateTime.Now;

            string heartBeatMessage = String.Empty;
            var messageType = SWLicensing.SWLicensing.HeartBeatMessage_e.HeartBeatMessage_None;
            if (!SolidWorksLicensing.OnlineHeartBeat(out heartBeatMessage, out messageType))
            {
                // Forgets the last warning, so the same warning text is shown again once the
                // heartbeat next reports it.
                lastWarningMessage = null;
                return;
            }

            if (messageType == SWLicensing.SWLicensing.HeartBeatMessage_e.HeartBeatMessage_Warning)
            {
                // Suppresses a warning whose text equals the last one shown, so an unchanged
                // warning is shown only once per run of identical heartbeats.
                if (heartBeatMessage == lastWarningMessage)
                    return;

                lastWarningMessage = heartBeatMessage;
                if (MessageBox.Show(heartBeatMessage, "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    SolidWorksLicensing.OnlineHeartBeatWarningShown();
                }
            }
            else
            {
                // An error notifies the library and asks the caller to quit through forceQuit. Any
                // other message type, such as None, only resets the warning memory.
                if (messageType == SWLicensing.SWLicensing.HeartBeatMessage_e.HeartBeatMessage_Error)
                {
                    if (MessageBox.Show(heartBeatMessage, "",
                        MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                    {
                        SolidWorksLicensing.OnlineHeartBeatErrorShown();
                        forceQuit = true;
                    }
                }
                lastWarningMessage = null;
            }
        }

        public bool IsShowTakeLicenseOffline()
        {
            return SolidWorksLicensing.IsShowTakeLicenseOffline();
        }

        public bool OnlineIsOffline()
        {
            return SolidWorksLicensing.OnlineIsOffline();
        }

        public bool OfflineToOnline()
        {
            return SolidWorksLicensing.OfflineToOnline();
        }

        public bool OnlineToOffline()
        {
            return SolidWorksLicensing.OnlineToOffline();
        }

        public bool IsShowLogoff()
        {
            return SolidWorksLicensing.IsShowLogoff();
        }

        public bool OnlineLogoff()
        {
            return SolidWorksLicensing.OnlineLogoff();
        }

        public bool IsLicenseValid()
        {
            return ValidLicense;
        }

        /// <summary>
        /// Checks in first so the item is released while the wizard runs, then checks out with the
        /// wizard disabled so it does not open a second time. If that check-out fails, the license
        /// stays invalid from CheckIn.
        /// </summary>
        public void RunActivationWizard()
        {
            CheckIn();
            SolidWorksLicensing.RunActWiz(SWLicensing.SWLicensing.ActWizMode.ActWizMode_Activate);
            CheckSWLicense(false);
        }

        /// <summary>
        /// Same check-in, wizard, re-check sequence as activation, with the wizard in transfer
        /// mode.
        /// </summary>
        public void RunDeactivationWizard()
        {
            CheckIn();
            SolidWorksLicensing.RunActWiz(SWLicensing.SWLicensing.ActWizMode.ActWizMode_Transfer);
            CheckSWLicense(false);
        }

        public void ShowLicenseInfo()
        {
            string serialNumber = String.Empty;
            int errorCode = 0;
            if (SolidWorksLicensing.GetSerialNumber(out serialNumber, out errorCode))
            {
                MessageBox.Show(String.Format("Serial number : {0}", serialNumber), "SOLIDWORKS PCB Connector",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(String.Format("Failed to get serial number errorid:{0}", errorCode), "SOLIDWORKS PCB Connector",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        public string GetSerialNumber()
        {
            string serialNumber = String.Empty;
            int errorCode = 0;
            // The error code is ignored. On failure the caller receives whatever the library
            // assigned to the out parameter.
            SolidWorksLicensing.GetSerialNumber(out serialNumber, out errorCode);
            return serialNumber;
        }

        public bool SupportsApplication(HostingApplicationType application)
        {
            return application == HostingApplicationType.SolidWorks;
        }
    }
}
