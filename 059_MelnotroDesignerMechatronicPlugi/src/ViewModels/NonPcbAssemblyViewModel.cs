/*
 * Backs a panel shown when no PCB assembly is available, with commands to check out a project from
 * the server, link, create an assembly, reload, open help and open settings. The constructor fills
 * its services through MEF composition, then subscribes to document-change and settings-applied
 * events. Those handlers only raise property-change notifications, so the bound texts, the warning
 * and the reload command's enabled state are read again. Most command work runs inside the UI
 * service's exception barrier and hands refreshes to the board definition and logged-in view
 * models of the shared ServerActivitiesViewModel. Text properties are computed on every read from
 * document, connection and host state.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.Utils;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class NonPcbAssemblyViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for ProjectFromThisVault; it starts false, so ProjectFromDifferentVault
        /// reads true at first.
        /// </summary>
        private bool projectFromThisVault;

        private readonly ViewModelFactory _factory;

        /// <summary>
        /// Shared parent whose BoardDefinitionViewModel and LoggedInViewModel hold the update,
        /// reload and settings logic that these commands forward to.
        /// </summary>
        private ServerActivitiesViewModel serverActivitiesVm;

        #region  Imports
        
        /// <summary>
        /// These fields stay null until SatisfyImportsOnce in the constructor fills them, so no
        /// member may use them before that call.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private IUserActionsService userActionsService = null;

        [System.ComponentModel.Composition.Import]
        private IDocumentService documentService = null;

        [System.ComponentModel.Composition.Import]
        private IHostingEnvironmentService hostingEnvironmentService = null;

        [System.ComponentModel.Composition.Import]
        private IServerConnectionService serverConnectionService = null;

        [System.ComponentModel.Composition.Import]
        private IProjectService projectService = null;

        [System.ComponentModel.Composition.Import]
        private ISettingsService settingsService = null;

        [System.ComponentModel.Composition.Import]
        private ISettingsUiService settingsUiService = null;

        [System.ComponentModel.Composition.Import]
        private IUiService uiService = null;

        #endregion

        #region Commands

        public ICommand CheckoutCommand { get; }

        public ICommand LinkMBACommand { get; }

        public ICommand NewAssemblyCommand { get; }

        public ICommand HelpCommand { get; }

        public ICommand ReloadCommand { get; }

        public ICommand SettingsCommand { get; }
        #endregion

        public NonPcbAssemblyViewModel(ViewModelFactory factory, ServerActivitiesViewModel serverActivitiesVm)
        {
            // Must run first, because the subscriptions at the end of the constructor dereference
            // the imported documentService and settingsUiService.
            factory.CompositionService.SatisfyImportsOnce(this);
            // Checkout and new-assembly share CommandCanExecute, so both are disabled while an
            // operation is marked in progress. Help and settings get no predicate and stay
            // enabled.
            CheckoutCommand = new SimpleCommand(CheckoutCommandExecute, CommandCanExecute);
            NewAssemblyCommand = new SimpleCommand(NewAssemblyCommandExecute, CommandCanExecute);
            HelpCommand = new SimpleCommand(HelpCommandExecute);
            ReloadCommand = new SimpleCommand(ReloadExecuteCommand, ReloadCommandCanExecute);
            LinkMBACommand = new SimpleCommand(LinkMBACommandExecuteCommand, LinkMBACommandCanExecute);
            SettingsCommand = new SimpleCommand(SettingsCommandExecute);

            _factory = factory;

            this.serverActivitiesVm = serverActivitiesVm;

            documentService.CurrentDocumentChanged += DocumentService_CurrentDocumentChanged;
            settingsUiService.SettingsApplied += SettingsUiService_SettingsApplied;
        }

        /// <summary>
        /// The apply flag is ignored; any apply makes bindings read the parts-library folder
        /// setting behind IsCommonFolderWarning again.
        /// </summary>
        private void SettingsUiService_SettingsApplied(object sender, bool apply)
        {
            OnPropertyChanged(nameof(IsCommonFolderWarning));
        }

        /// <summary>
        /// Repeats the multiboard and feature checks from LinkMBACommandCanExecute because Execute
        /// can be called without consulting the predicate; the open-assembly check is not repeated.
        /// It differs from CheckoutCommandExecute only in the three flags passed to the checkout
        /// call.
        /// </summary>
        private void LinkMBACommandExecuteCommand()
        {
            if (!hostingEnvironmentService.IsMultiboardSupported) return;
            if (!serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_Multiboard")) return;
            uiService.ExceptionBarrier(() =>
            {
                var data = new UserActionsData();
                userActionsService.CheckoutLocalProjectFromServer(data, true, true, false);
                // After checkout, refreshes in order: board definition, project list, then the
                // active document from the current project.
                serverActivitiesVm.BoardDefinitionViewModel.UpdateCommand.Execute(null);
                serverActivitiesVm.LoggedInViewModel.UpdateProjectsList(false);
                serverActivitiesVm.LoggedInViewModel.UpdateActiveDocumentByCurrentProject();
            },true);
        }

        private void CheckoutCommandExecute()
        {
            uiService.ExceptionBarrier(() =>
            {
                var data = new UserActionsData();
                userActionsService.CheckoutLocalProjectFromServer(data, false, false, true);
                serverActivitiesVm.BoardDefinitionViewModel.UpdateCommand.Execute(null);
                serverActivitiesVm.LoggedInViewModel.UpdateProjectsList(false);
                serverActivitiesVm.LoggedInViewModel.UpdateActiveDocumentByCurrentProject();
            },true);
        }

        /// <summary>
        /// All three must hold: the host supports multiboard, an assembly document is open, and the
        /// server allows the named feature.
        /// </summary>
        private bool LinkMBACommandCanExecute()
        {
            return hostingEnvironmentService.IsMultiboardSupported
                    && documentService.HasAssemblyDocumentOpened
                    && serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_Multiboard");
        }

        private bool CommandCanExecute()
        {
            return !RelayCommandState.InProgress;
        }

        /// <summary>
        /// Unlike CommandCanExecute, this also depends on the active document, which is why the
        /// document-changed handler raises CanExecuteChanged for this command only.
        /// </summary>
        private bool ReloadCommandCanExecute()
        {
            return !RelayCommandState.InProgress && documentService.IsActiveDocumentSupported;
        }

        private void NewAssemblyCommandExecute()
        {
            uiService.ExceptionBarrier(() =>
            {
                var data = new UserActionsData();
                userActionsService.CreateInitialLocalProjectAndLinkToServer(data);
                // Reloads when there is no current project or its ID differs from the project in
                // the context filled by the creation call. If that context or its project is null,
                // the right side is null, so any non-null current ID triggers a reload.
                if (projectService.CurrentProject == null || projectService.CurrentProject.ID != data.CurrentIndicationBoardContext?.Project?.ID)
                    ReloadExecuteCommand();
            },true);
        }

        private static void HelpCommandExecute()
        {
            // Hands the help URL from resources to the OS shell to open.
            System.Diagnostics.Process.Start(Resource.HelpURL);
        }

        private void SettingsCommandExecute()
        {
            // Forwards to the logged-in view model's settings command, inside the same exception
            // barrier as the other commands.
            uiService.ExceptionBarrier(() => serverActivitiesVm.LoggedInViewModel.SettingsCommand.Execute(null), true);
        }

        private void ReloadExecuteCommand()
        {
            uiService.ExceptionBarrier(() => serverActivitiesVm.LoggedInViewModel.ReloadCommand.Execute(null), true);
        }

        /// <summary>
        /// True only on a SolidWorks host whose parts-library folder setting is missing or empty; a
        /// missing key yields the null default and counts as empty.
        /// </summary>
        public bool IsCommonFolderWarning => hostingEnvironmentService.HostProduct == HostProduct.SolidWorks && 
            string.IsNullOrEmpty(settingsService.GetStringValue("SolidWorksPartsLibraryFolderPath", null));

        public bool ProjectFromThisVault
        {
            get => projectFromThisVault;
            set
            {
                // Equal values return early, so no notifications or refresh happen.
                if (value == projectFromThisVault)
                {
                    return;
                }

                projectFromThisVault = value;
                OnPropertyChanged(nameof(ProjectFromThisVault));
                OnPropertyChanged(nameof(ProjectFromDifferentVault));
                // Reuses the document-changed handler to raise the text and demo notifications
                // again; its path argument is unused, so null is fine.
                DocumentService_CurrentDocumentChanged(this,null);
            }
        }

        public bool ProjectFromDifferentVault
        {
            get => !ProjectFromThisVault;
        }

        public bool IsFusionEnvironment
        {
            get
            {
                // Resolves the host service through the factory instead of the imported field. A
                // null factory or service leaves host null, giving false; only an Inventor host
                // gives true.
                var host = _factory?.CompositionService.Resolve<IHostingEnvironmentService>()?.HostProduct;
                return host == HostProduct.Inventor;
            }
        }

        public bool IsNotFusionEnvironment => !IsFusionEnvironment;

        public bool IsMultiboardSupported
        {
            get
            {
                // A null Connection counts as not personal, so only an explicitly personal
                // connection hides multiboard.
                return hostingEnvironmentService.IsMultiboardSupported 
                       && serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_Multiboard") 
                       && serverConnectionService?.Connection?.IsPersonal != true;
            }
        }

        /// <summary>
        /// Raises notifications for every text and visibility property so bindings read them again,
        /// since the computed getters hold no cache.
        /// </summary>
        private void DocumentService_CurrentDocumentChanged(object sender, string newDocumentPath)
        {
            OnPropertyChanged(nameof(IsTextLine1Visible));
            OnPropertyChanged(nameof(IsTextLine2Visible));
            OnPropertyChanged(nameof(IsDemoMode));
            OnPropertyChanged(nameof(TextLine1));
            OnPropertyChanged(nameof(TextLine2));
            OnPropertyChanged(nameof(DemoTooltip));
            OnPropertyChanged(nameof(IsTextLine2CmdVisible));
            OnPropertyChanged(nameof(TextLine2Cmd));
            (ReloadCommand as SimpleCommand)?.RaiseCanExecuteChanged();
        }

        public bool IsTextLine1Visible => !String.IsNullOrEmpty(TextLine1);

        public string TextLine1
        {
            get
            {
                // The linked-another text needs both a supported active document and a non-empty
                // project ID; every other case gets the no-PCB text.
                if (documentService.IsActiveDocumentSupported && !String.IsNullOrEmpty(documentService.ActiveDocumentProjectId))
                    return Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.ActPCBAssemblyLinkedAnother;
                return Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.NoPcbToWorkWith;
            }
        }

        public bool IsTextLine2Visible => !String.IsNullOrEmpty(TextLine2);

        public string TextLine2
        {
            get
            {
                if (IsDemoMode)
                {
                    if (!String.IsNullOrEmpty(documentService.ActiveDocumentProjectId))
                        return String.Empty;
                    return Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.OpenExistingWithPCB;
                }
                if (!String.IsNullOrEmpty(documentService.ActiveDocumentProjectId))
                    return Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.OpenAnotherOrSwitch;
                if (hostingEnvironmentService.HostProduct == HostProduct.Inventor)
                    return Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.OpenExistingDocFromServer;
                return Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.OpenPullExistingDocFromServer;
            }
        }

        public bool IsTextLine2CmdVisible => IsDemoMode && IsTextLine2Visible;

        public string TextLine2Cmd
        {
            get
            {
                if (hostingEnvironmentService.HostProduct == HostProduct.Inventor)
                    return Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.OpenMelnotroDemo;
                return Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.PullMelnotroDemo;
            }
        }

        /// <summary>
        /// True when the connection reports demo mode or the local setting forces it; with no
        /// connection, only the local setting counts.
        /// </summary>
        public bool IsDemoMode => (serverConnectionService.Connection?.IsDemoMode == true) || LocalSettingsUtils.ForceDemoMode;

        public string DemoTooltip
        {
            get
            {
                if (IsDemoMode)
                {
                    // Inventor and SolidEdge share one tooltip; every other host gets the other
                    // one.
                    switch (hostingEnvironmentService.HostProduct)
                    {
                        case HostProduct.Inventor:
                        case HostProduct.SolidEdge:
                            return Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.WithDemoCapabilitiesNoCopperRF;
                        default:
                            return Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings.WithDemoCapabilitiesCopperRF;
                    }
                }
                // Outside demo mode the tooltip is empty.
                return String.Empty;
            }
        }
    }
}
