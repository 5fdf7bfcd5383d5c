/*
 * Shows either the sign-in form or the signed-in workspace as CurrentContent and switches between
 * them. It starts on a LoginViewModel whose imports it satisfies through the composition service.
 * A UserConnected event with user data replaces that form with a LoggedInViewModel built by the
 * factory, and that model's sign-out event brings a new login form back. Replacing CurrentContent
 * unsubscribes from the previous model and disposes it. The UI service's progress events drive
 * InProgress and ProgressVM, and AnyProjectOpened is forwarded from the signed-in model.
 */
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Windows.Controls;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
	/// <summary>
	/// Main VM for Mechatronic Views
	/// When user loggeds, VM creates logged vm and assigne to CurrentContent
	/// </summary>
	public class MainViewModel : ViewModelBase
	{
		private ViewModelFactory factory;
		private object currentContent;
		private UserControl wpfControl;
		private IComponentCompositionService compositionService;
		private IUiService uiService;
		private IAnalyticsService analyticsService;

		public MainViewModel(UserControl wpfControl, IComponentCompositionService compositionService)
		{
			factory = new ViewModelFactory(compositionService);
			this.compositionService = compositionService;
			uiService = compositionService.Resolve<IUiService>();
			analyticsService = compositionService.Resolve<IAnalyticsService>();
			uiService.ProgressBegin += UiService_ProgressBegin;
			uiService.ProgressEnd += UiService_ProgressEnd;
			this.wpfControl = wpfControl;
			// The login form is created before HelpCommand is assigned, and SwitchToNotLogged may
			// already start an automatic sign-in from stored credentials.
			SwitchToNotLogged();
			this.HelpCommand = new SimpleCommand(this.HelpCommandExecute);
		}

		void UiService_ProgressBegin(object sender, ProgressVM progressVm)
		{
			InProgress = true;
			ProgressVM = progressVm;
			ProgressVM.PropertyChanged += ProgressVM_PropertyChanged;
		}

		/// <summary>
		/// Each progress change pumps the Windows Forms message queue, so pending UI messages,
		/// repaints included, are processed during long work on the UI thread.
		/// </summary>
		void ProgressVM_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
		}

		void UiService_ProgressEnd(object sender, ProgressVM progressVm)
		{
			InProgress = false;
			ProgressVM = null;
		}

		public string Version => analyticsService.ProductVersion;

		public System.Windows.Input.ICommand HelpCommand { get; }

		#region Properties
		/// <summary>
		/// Displayed view, it is determinated by logged in status (or not)
		/// </summary>
		public object CurrentContent
		{
			get { return currentContent; }
			private set
			{
				// Setting the same instance again is a no-op, so the shown model is not disposed
				// out from under itself.
				if (Equals(value, currentContent))
					return;

				// The outgoing model is detached and disposed before it is replaced; assigning
				// null, as Dispose does, disposes whatever is shown.
				if (currentContent is LoggedInViewModel logged)
				{
					logged.OnSignOutEvent -= DoSignOut;
					logged.PropertyChanged -= LoggedInViewModelPropertyChanged;
                    logged.Dispose();
                }

				if (currentContent is LoginViewModel login)
				{
					login.UserConnected -= SignIn_UserConnected;
                    login.Dispose();
				}

				currentContent = value;
				OnPropertyChanged();
			}
		}

		bool inprogress; 
		public bool InProgress
		{
			get => inprogress;
			set
			{
				if (value == inprogress)
					return;
				inprogress = value;
				OnPropertyChanged();
			}
		}

		ProgressVM progressvm;
		public ProgressVM ProgressVM
		{
			get => progressvm;
			set
			{
				if (value == progressvm)
					return;
				progressvm = value;
				OnPropertyChanged();
			}
		}
		#endregion

		public override void Dispose()
		{
			CurrentContent = null;
			base.Dispose();
		}

		private void SignIn_UserConnected(object sender, UserData e)
		{
			// Only events from a login model with non-null data switch views; a sign-in that
			// yields null keeps the form.
			if ((sender is LoginViewModel) && e != null)
			{
				SwitchToLogged(e);
			}
		}

		private void DoSignOut(object sender, System.EventArgs e)
		{
			// Any non-null EventArgs, even EventArgs.Empty, reopens the form with the
			// custom-server option on; only null keeps the stored setting.
			SwitchToNotLogged(e != null);
		}

		/// <summary>
		/// Just CurrentContent = new LoginViewModel()
		/// But there are situations in which the LoginVM must be created from outside the class
		/// Like FailFast
		/// </summary>
		public void SwitchToNotLogged(bool switchToCustomServer = false)
		{
			LoginViewModel vm = new LoginViewModel(this.wpfControl);
			compositionService.SatisfyImportsOnce(vm);
			// Subscribed before LoadData, so the end of an automatic sign-in it starts is seen.
			vm.UserConnected += SignIn_UserConnected;
			vm.LoadData();
			// Applied after LoadData, so it overrides the restored choice but not an automatic
			// sign-in that LoadData already started.
			if (switchToCustomServer)
			{
				vm.UseCustomServer = true;
			}
			CurrentContent = vm;
		}

		/// <summary>
		/// Just CurrentContent = new LoggedInViewModel()
		/// But LoggedInViewModel now constructed within factory
		/// </summary>
		public void SwitchToLogged(UserData userData)
		{
			LoggedInViewModel vm = new LoggedInViewModel(factory, factory.CreateUserViewModel(userData));
			vm.OnSignOutEvent += DoSignOut;
			vm.PropertyChanged += LoggedInViewModelPropertyChanged;
            CurrentContent = vm;
		}

		private void LoggedInViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if(e.PropertyName == nameof(LoggedInViewModel.AnyProjectOpened))
			{
				OnPropertyChanged(nameof(AnyProjectOpened));
			}
		}

		public bool AnyProjectOpened
		{
			get
			{
				if (CurrentContent is LoggedInViewModel vm)
				{
					return vm.AnyProjectOpened;
				}
				// False while the login form or nothing is shown.
				return default;
			}
		}

		private void HelpCommandExecute()
		{
			Process.Start(Resource.HelpURL);
		}
	}
}
