/*
 * Hosts the pane's content and switches it between a login view model and a logged-in view model,
 * wiring their events and disposing the one it replaces. On start it builds a login view model,
 * chosen as legacy or unified from local settings, then satisfies its imports, loads it and shows
 * it. A non-null user from UserConnected swaps in the logged-in view, and that view's sign-out
 * event swaps back. It also mirrors the UI service's progress state and relays AnyProjectOpened
 * from the logged-in view.
 */
using System;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Input;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        private object currentContent;
        private UserControl wpfControl;
        private IComponentCompositionService compositionService;
        private IUiService uiService;
        private IAnalyticsService analyticsService;
        private ViewModelFactory factory;
        private bool inprogress;
        private ProgressVM progressvm;
        public ICommand HelpCommand { get; }

        public object CurrentContent
        {
            get => this.currentContent;
            // Before the content is replaced, the old view model's handlers are detached and it is
            // disposed. Setting the same object again does nothing, and setting null (as Dispose
            // does) only tears down the current one.
            private set
            {
                if (Equals(value, this.currentContent))
                    return;
                if (this.currentContent is LoggedInViewModel loggedInViewModel)
                {
                    loggedInViewModel.OnSignOutEvent -= this.DoSignOut;
                    loggedInViewModel.PropertyChanged -= this.LoggedInViewModelPropertyChanged;
                    loggedInViewModel.Dispose();
                }

                if (this.currentContent is ILoginViewModel loginViewModel)
                {
                    loginViewModel.UserConnected -= this.SignIn_UserConnected;
                    loginViewModel.Dispose();
                }
                this.currentContent = value;
                this.OnPropertyChanged("CurrentContent");
            }
        }

        public MainViewModel(UserControl wpfControl, IComponentCompositionService compositionService)
        {
            this.factory = new ViewModelFactory(compositionService);
            this.compositionService = compositionService;
            uiService = compositionService.Resolve<IUiService>();
            analyticsService = compositionService.Resolve<IAnalyticsService>();
            uiService.ProgressBegin += UiService_ProgressBegin;
            uiService.ProgressEnd += UiService_ProgressEnd;
            this.wpfControl = wpfControl;
            WPFTaskPane.MainWPFTaskPane.MainViewModel = this;
            this.SwitchToNotLogged();

            HelpCommand = new SimpleCommand(HelpCommandExecute);
        }

        void UiService_ProgressBegin(object sender, ProgressVM progressVm)
        {
            InProgress = true;
            ProgressVM = progressVm;
            ProgressVM.PropertyChanged += ProgressVM_PropertyChanged;
        }

        /// <summary>
        /// Pumps pending WinForms messages on every progress property change, so the progress
        /// display can repaint.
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

        public string Version
        {
            get
            {
                return analyticsService.ProductVersion;
            }
        }

        public bool InProgress
        {
            get => inprogress;
            set
            {
                if (value == inprogress) return;
                inprogress = value;
                this.OnPropertyChanged("InProgress");
            }
        }

        public ProgressVM ProgressVM
        {
            get => progressvm;
            set
            {
                if (ReferenceEquals(value, progressvm)) return;
                progressvm = value;
                this.OnPropertyChanged("ProgressVM");
            }
        }


        public override void Dispose()
        {
            this.CurrentContent = null;
            base.Dispose();
        }

        /// <summary>
        /// Null user data, which LoginViewModel.SignIn returns when the connection check gives
        /// nothing, leaves the login view in place. For LoginViewModel, this event arrives from its
        /// background task.
        /// </summary>
        void SignIn_UserConnected(object sender, UserData e)
        {
            if (e != null)
                this.SwitchToLogged(e);
        }

        void DoSignOut(object sender, EventArgs e)
        {
            // Without event args, the UseCustomServer value loaded from stored credentials is
            // kept; any args force custom-server mode on the new login view.
            this.SwitchToNotLogged(e == null ? null : true);
        }

        public void SwitchToNotLogged(bool? overrideUseCustomServer = null)
        {
            ILoginViewModel loginModel;
            // UseUnifiedLogin picks the view model, and each one gets a callback that flips the
            // setting to the other mode.
            if (!this.compositionService.Resolve<ILocalSettings>().UseUnifiedLogin)
            {
                loginModel = new LegacyLoginViewModel(this.wpfControl, () => this.SwitchLoginMode(true));
            }
            else
            {
                loginModel = new LoginViewModel(this.wpfControl, () => this.SwitchLoginMode(false));
            }

            // Imports must be satisfied before LoadData, because LoadData uses the imported
            // services.
            this.compositionService.SatisfyImportsOnce(loginModel);
            // Attached before LoadData, so the end of an automatic sign-in it starts is seen.
            loginModel.UserConnected += this.SignIn_UserConnected;
            loginModel.LoadData();
            // Applied after LoadData so it overrides the value loaded from stored credentials.
            if (overrideUseCustomServer.HasValue)
            {
                loginModel.UseCustomServer = overrideUseCustomServer.Value;
            }
            // Assigning the new content disposes the previous content, including an earlier login
            // view model.
            this.CurrentContent = loginModel;
        }

        private void SwitchLoginMode(bool useUnified)
        {
            // Read before the rebuild so the server mode survives the switch; it is false when the
            // current content is not a login view.
            var useCustomServer = (this.CurrentContent as ILoginViewModel)?.UseCustomServer ?? false;
            this.compositionService.Resolve<ILocalSettings>().UseUnifiedLogin = useUnified;
            this.SwitchToNotLogged(useCustomServer);
        }

        public void SwitchToLogged(UserData userData)
        {
            // The sign-out and property handlers are attached before the view becomes content, so
            // the CurrentContent setter can detach them later.
            var loggedInViewModel = new LoggedInViewModel(factory, factory.CreateUserViewModel(userData));
            loggedInViewModel.OnSignOutEvent += this.DoSignOut;
            loggedInViewModel.PropertyChanged += LoggedInViewModelPropertyChanged;
            this.CurrentContent = loggedInViewModel;
        }

        void LoggedInViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Relays only AnyProjectOpened changes, so bindings on this view model refresh.
            if (e.PropertyName == nameof(LoggedInViewModel.AnyProjectOpened))
            {
                OnPropertyChanged(nameof(AnyProjectOpened));
            }
        }

        public bool AnyProjectOpened
        {
            get { return this.CurrentContent is LoggedInViewModel liVm && liVm.AnyProjectOpened; }
        }

        void HelpCommandExecute()
        {
            Process.Start(new ProcessStartInfo(Resource.HelpURL) { UseShellExecute = true });
        }
    }
}
