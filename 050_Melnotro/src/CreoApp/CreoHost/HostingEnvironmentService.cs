/*
 * Tells the shared Mechatronic layer what kind of host it runs in, giving fixed answers for domain
 * (MCAD), host type (Mechanical), product (Creo), case-sensitive board data, and multiboard and
 * harness support. Its one piece of mutable state is the board-modification flag, which raises
 * BoardModificationEnabledChanged only when the value actually changes. Whether modal error
 * dialogs are allowed depends on the Creo major version, and GetPathToPcbAssembly runs a Creo open
 * dialog filtered to assemblies.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using NLog;
using System;
using System.ComponentModel.Composition;
using ACreoHost = Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces.ICreoHostingService;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using System.Windows;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// MEF registers this class under IHostingEnvironmentService, so importers of that contract
    /// receive it through composition.
    /// </summary>
    [Export(typeof(IHostingEnvironmentService))]
    class HostingEnvironmentService : IHostingEnvironmentService, IApplicationSpecific
    {
        public bool BoardDataCaseSensitive
        {
            get
            {
                return true;
            }
        }

        public RepositoryDomain Domain
        {
            get
            {
                return RepositoryDomain.MCAD;
            }
        }

        public HostingApplicationType HostApp
        {
            get
            {
                return HostingApplicationType.Mechanical;
            }
        }

        public HostProduct HostProduct
        {
            get
            {
                return HostProduct.Creo;
            }
        }

        public event EventHandler<object> BoardModificationEnabledChanged;
        public event EventHandler<string> BeforeDocumentSave;

        /// <summary>
        /// Starts as true, so modification is allowed until something turns it off.
        /// </summary>
        private bool boardModificationEnabled = true;

        public bool BoardModificationEnabled
        {
            get
            {
                return this.boardModificationEnabled;
            }

            set
            {
                // Setting the current value returns here, so listeners hear only real changes:
                // true then true raises nothing, while true then false raises the event once.
                if (boardModificationEnabled == value)
                {
                    return;
                }

                this.boardModificationEnabled = value;
                if (this.BoardModificationEnabledChanged != null)
                {
                    // The service passes itself as both the sender and the event argument.
                    this.BoardModificationEnabledChanged(this, this);
                }
            }
        }

        public bool AllowsModalErrorDialogs
        {
            get {
                const int MIN_MODAL_SUPPORTED_VERSION = 6;
                // Modal dialogs are allowed only below major version 6: version 5 gives true, and
                // version 6 or higher gives false.
                return CreoApplication.GetCreoMajorVersion < MIN_MODAL_SUPPORTED_VERSION;
            }
        }

        public bool IsMultiboardSupported
        {
            get
            {
                return true;
            }
        }

        public bool IsHarnessSupported
        {
            get
            {
                return true;
            }
        }



        public void ExecuteApplicationCommand(string command, string parameters)
        {
        }

        public void ExecuteApplicationCommandInView(string command, string parameters, object view = null)
        {
        }

        public bool InTestMode()
        {
            return false;
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            // Accepts only the Mechanical application type.
            return applicationId == HostingApplicationType.Mechanical;
        }

        /// <summary>
        /// Null means no parent window is given.
        /// </summary>
        public System.Windows.Forms.IWin32Window GetTopWindowHandle()
        {
           return null;
        }

        public string GetPathToPcbAssembly()
        {
            var dialogParams = new ProFileManagement.DialogParams
            {
                DialogLabel = "Please select the assembly for project",
                FilterString = "*.asm",
                DefaultPath = null,
                PreSelFilename = null
            };

            var dialogResult = ProFileManagement.OpenModelNameDialogShow(dialogParams);
            // Any result other than Ok, such as a cancel, yields an empty string instead of a
            // path.
            if (dialogResult != ProFileManagement.DialogResult.Ok)
            {
                return string.Empty;
            }

            // The chosen file is read back from the same params object the dialog was given.
            return dialogParams.SelectedFile;
        }

        private void RaiseBeforeDocumentSave(string name)
        {
            // Copying the handler first means an unsubscribe between the null check and the call
            // cannot leave a null to invoke.
            var handler = BeforeDocumentSave;
            handler?.Invoke(this, name);
        }
    }
}
