/*
 * Exposes commands that check out, link or create projects through the user-actions service, and
 * reload or open settings through a ServerActivitiesViewModel. Every command except help runs
 * inside the UI service's exception barrier. The class also exposes status texts and visibility
 * flags. They are computed from the active document, the connection's demo state and the host
 * product. Getters recompute them on every read, and they are re-announced when the document
 * service reports a change or the vault flag changes. Imports are satisfied in the constructor
 * before any service is touched.
 */
using System.Windows.Input;
using System.Diagnostics;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Utils;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;


namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
	public class NonPcbAssemblyViewModel : ViewModelBase
	{
		/// <summary>
		/// Backing field for ProjectFromThisVault; ProjectFromDifferentVault is always its
		/// negation.
		/// </summary>
		bool projectFromThisVault;

		readonly ViewModelFactory _factory;
		ServerActivitiesViewModel serverActivitiesVm;

		[Import]
		IUserActionsService userActionsService;

		[Import]
		IDocumentService documentService;

		[Import]
		IHostingEnvironmentService hostingEnvironmentService;

		[Import]
		IServerConnectionService serverConnectionService;

		[Import]
		IProjectService projectService;

		[Import]
		ISettingsService settingsService;

		[Import] 
		ISettingsUiService settingsUiService;

		[Import]
		IUiService uiService;

		public ICommand CheckoutCommand { get; }

		public ICommand LinkMBACommand { get; }

		public ICommand NewAssemblyCommand { get; }

		public ICommand HelpCommand { get; }

		public ICommand ReloadCommand { get; }

		public ICommand SettingsCommand { get; }


		public NonPcbAssemblyViewModel(ViewModelFactory factory, ServerActivitiesViewModel serverActivitiesVm)
		{
			// Must come first: the imported service fields stay null until composition fills them,
			// and the subscriptions below dereference documentService and settingsUiService.
			factory.CompositionService.SatisfyImportsOnce(this);
			// Checkout and new-assembly share a guard that only blocks while a relay command is in
			// progress; help and settings get no guard at all.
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
		/// Applied settings can set or clear the parts library folder path, so the warning flag is
		/// re-announced; the bool argument is ignored.
		/// </summary>
		void SettingsUiService_SettingsApplied(object sender, bool e)
		{
			OnPropertyChanged(nameof(IsCommonFolderWarning));
		}

		void LinkMBACommandExecuteCommand()
		{
			// Repeats the host and feature checks of LinkMBACommandCanExecute but not the
			// open-assembly check, so a direct Execute still returns quietly when multiboard is
			// unavailable.
			if (!hostingEnvironmentService.IsMultiboardSupported) return;
			if (!serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_Multiboard")) return;
			uiService.ExceptionBarrier(() =>
			{
				var userActionsData = new UserActionsData();
				// Differs from checkout only in the three flags passed (true, true, false versus
				// false, false, true), whose meaning lies in the user-actions service.
				userActionsService.CheckoutLocalProjectFromServer(userActionsData, true, true, false);

				// The refresh runs inside the same lambda, so if the service call throws, the
				// grid, project list and active document are not refreshed.
				serverActivitiesVm.BoardDefinitionViewModel.UpdateCommand.Execute(null); //Update server data grid

				serverActivitiesVm.LoggedInViewModel.UpdateProjectsList();
				serverActivitiesVm.LoggedInViewModel.UpdateActiveDocumentByCurrentProject();
			});
		}

		void CheckoutCommandExecute()
		{
			uiService.ExceptionBarrier(() =>
			{
				var userActionsData = new UserActionsData();
				userActionsService.CheckoutLocalProjectFromServer(userActionsData, false, false, true);

				serverActivitiesVm.BoardDefinitionViewModel.UpdateCommand.Execute(null); //Update server data grid

				serverActivitiesVm.LoggedInViewModel.UpdateProjectsList();
				serverActivitiesVm.LoggedInViewModel.UpdateActiveDocumentByCurrentProject();
			});
		}

		bool LinkMBACommandCanExecute()
		{
			// Short-circuits left to right, so the feature check is only made when the host
			// supports multiboard and an assembly document is open.
			return hostingEnvironmentService.IsMultiboardSupported
				   && documentService.HasAssemblyDocumentOpened
				   && serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_Multiboard");
		}

		bool CommandCanExecute()
		{
			return !RelayCommandState.InProgress;
		}

		bool ReloadCommandCanExecute()
		{
			// Reload also needs a document the document service supports; CanExecuteChanged is
			// raised on each document change so the button follows it.
			return !RelayCommandState.InProgress && documentService.IsActiveDocumentSupported;;
		}

		void NewAssemblyCommandExecute()
		{
			uiService.ExceptionBarrier(() =>
			{
				var userActionsData = new UserActionsData();
				userActionsService.CreateInitialLocalProjectAndLinkToServer(userActionsData);

				// Reloads when there is no current project or its ID differs from the board
				// context's project ID; a null context or project makes the right side null, which
				// differs from any non-null ID. Example: current "A", context "A" gives no reload;
				// context null gives reload.
				if (projectService.CurrentProject == null || projectService.CurrentProject.ID != userActionsData.CurrentIndicationBoardContext?.Project?.ID)
				{
					ReloadExecuteCommand();
				}

			});
		}

		void HelpCommandExecute()
		{
			Process.Start(new ProcessStartInfo(Resource.HelpURL) { UseShellExecute = true });
		}

		void SettingsCommandExecute()
		{
			uiService.ExceptionBarrier(() =>
			{
				// Delegates to the logged-in view model's command so settings open the same way as
				// from the server activities panel.
				serverActivitiesVm.LoggedInViewModel.SettingsCommand.Execute(null); //Open settings in server activities
			});
		}

		void ReloadExecuteCommand()
		{
			uiService.ExceptionBarrier(() =>
			{
				// Also called from NewAssemblyCommandExecute, where this barrier runs nested
				// inside that one.
				serverActivitiesVm.LoggedInViewModel.ReloadCommand.Execute(null); //Reload data for active PCB
			});
		}

		/// <summary>
		/// True only in SolidWorks when the stored parts library folder path is missing or empty.
		/// </summary>
		public bool IsCommonFolderWarning =>
			hostingEnvironmentService.HostProduct == HostProduct.SolidWorks
			&& string.IsNullOrEmpty(settingsService.GetStringValue("SolidWorksPartsLibraryFolderPath", null));

		public bool ProjectFromThisVault
		{
			get => projectFromThisVault;
			set
			{
				// Equal values return early so no notifications or refresh fire.
				if (value == projectFromThisVault) return;
				projectFromThisVault = value;
				OnPropertyChanged(nameof(ProjectFromThisVault));
				OnPropertyChanged(nameof(ProjectFromDifferentVault));
				// Reuses the document-change handler with a null argument to re-announce all
				// derived text and demo properties.
				DocumentService_CurrentDocumentChanged(this, null); // update demo mode
			}
		}

		public bool ProjectFromDifferentVault
		{
			get => !ProjectFromThisVault;
		}

		/// <summary>
		/// Resolves the hosting service from the container instead of the imported field; if
		/// _factory or the resolved service is null, the lifted comparison yields false here and
		/// true in IsNotFusionEnvironment.
		/// </summary>
		public bool IsFusionEnvironment => _factory?.CompositionService.Resolve<IHostingEnvironmentService>()?.HostProduct == HostProduct.Fusion;

		public bool IsNotFusionEnvironment => _factory?.CompositionService.Resolve<IHostingEnvironmentService>()?.HostProduct != HostProduct.Fusion;

		/// <summary>
		/// A missing connection counts as not personal, so only a known personal connection hides
		/// multiboard.
		/// </summary>
		public bool IsMultiboardSupported => hostingEnvironmentService.IsMultiboardSupported
		                                     && serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_Multiboard")
		                                     && !(serverConnectionService?.Connection?.IsPersonal ?? false);

		/// <summary>
		/// Only raises notifications; the getters recompute the values on each read. The string
		/// argument is unused.
		/// </summary>
		void DocumentService_CurrentDocumentChanged(object sender, string e)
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

		public bool IsTextLine1Visible => !string.IsNullOrEmpty(TextLine1);

		public string TextLine1
		{
			get
			{
				if (!documentService.IsActiveDocumentSupported || string.IsNullOrEmpty(documentService.ActiveDocumentProjectId))
				{
					return LocalizedStrings.NoPcbToWorkWith;
				}

				return LocalizedStrings.ActPCBAssemblyLinkedAnother;
			}
		}

		public bool IsTextLine2Visible => !string.IsNullOrEmpty(TextLine2);

		public string TextLine2
		{
			get
			{
				// In demo mode a second line appears only when the document has no project ID; the
				// empty string hides it through IsTextLine2Visible.
				if (IsDemoMode)
				{
					if (string.IsNullOrEmpty(documentService.ActiveDocumentProjectId))
						return LocalizedStrings.OpenExistingWithPCB;
					return string.Empty;
				}

				if (!string.IsNullOrEmpty(documentService.ActiveDocumentProjectId))
				{
					return LocalizedStrings.OpenAnotherOrSwitch;
				}
				else
				{
					if (hostingEnvironmentService.HostProduct == HostProduct.Fusion)
					{
						return LocalizedStrings.OpenExistingDocFromServer;
					}
					else
					{
						return LocalizedStrings.OpenPullExistingDocFromServer;
					}
				}
			}
		}

		public bool IsTextLine2CmdVisible => IsDemoMode && IsTextLine2Visible;
		public string TextLine2Cmd
		{
			get
			{
				if (hostingEnvironmentService.HostProduct == HostProduct.Fusion)
				{
					return LocalizedStrings.OpenMelnotroDemo;
				}
				else
				{
					return LocalizedStrings.PullMelnotroDemo;
				}
			}
		}
		/// <summary>
		/// ForceDemoMode turns demo mode on even with no connection; a null connection by itself
		/// counts as not demo.
		/// </summary>
		public bool IsDemoMode => (serverConnectionService.Connection?.IsDemoMode ?? false) || LocalSettingsUtils.ForceDemoMode;

		public string DemoTooltip
		{
			get
			{
				if (IsDemoMode)
				{
					// Fusion and Inventor get one capability tooltip, any other host the other;
					// outside demo mode the tooltip is empty.
					if (hostingEnvironmentService.HostProduct == HostProduct.Fusion ||
						hostingEnvironmentService.HostProduct == HostProduct.Inventor
						)
					{
						return LocalizedStrings.WithDemoCapabilitiesNoCopperRF;
					}
					else
					{
						return LocalizedStrings.WithDemoCapabilitiesCopperRF;
					}
				}

				return string.Empty;
			}
		}
	}
}
