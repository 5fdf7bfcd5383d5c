/*
 * Drives the unified-login sign-in screen. It loads stored connection parameters, starts a sign-in
 * on a background task, and exposes flags, commands and an error text to the view. SignInExecute
 * saves adjusted parameters and hands off to LoginTask, which asks the connection service for a
 * session, fetches the user profile and raises UserConnected. A counter of attempts goes up on
 * each start and each cancel, so a finished task can tell whether it is still current before it
 * resets state or credentials. Workspace choices requested by the connection service are shown
 * through WorkspaceSelection and answered or cancelled through the stored request.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Security;
using System.Security.Authentication;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using MessageBox = System.Windows.MessageBox;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class LoginViewModel : ViewModelBase, IDataErrorInfo, ILoginViewModel
    {
        private string errorText;

        private bool signInAuto;

        private string login;
        private string serverName;

        private bool useCustomServer;
        private bool isConnecting;
        private bool isUnifiedLoginConnecting;
        private bool isSilentUnifiedLoginConnecting;
        /// <summary>
        /// Counts sign-in starts and cancels. Each LoginTask gets the value current at its start
        /// and only acts in its finally block while that value still matches, so a cancelled or
        /// superseded attempt leaves the shared state alone.
        /// </summary>
        private volatile int loginAttempt;
        /// <summary>
        /// Dispatcher of the hosting control, used to post workspace-selection changes back to the
        /// UI thread from the login task and the connection-service event.
        /// </summary>
        private readonly Dispatcher uiDispatcher;

        /// <summary>
        /// The pending request from the connection service. HideWorkspaceSelection clears it, and
        /// the posted UI update compares against it by reference to drop stale requests.
        /// </summary>
        private WorkspaceSelectionRequestedEventArgs workspaceSelectionRequest;
        private SelectWorkspaceVM workspaceSelection;
        /// <summary>
        /// Keeps repeated LoadData calls from subscribing twice, and tells Dispose whether there is
        /// a handler to remove.
        /// </summary>
        private bool workspaceSelectionSubscribed;

        /// <summary>
        /// These services are filled by composition, not by the constructor, so they stay null
        /// until imports are satisfied; MainViewModel does this before calling LoadData.
        /// </summary>
        [Import] private IPluginServerConnectionService connectionService;
        [Import] private ICredentialsStoreService credentialsStoreService;
        [Import] private ISecurityService securityService;
        [Import] private UserInfoService userInfoService;
        [Import] private IErrorHandlingService errorHandlingService;
        [Import] private IProjectService projectService;

        public ICommand ToggleUseCustomServerCommand
        {
            get;
        }

        public ICommand SignInCommand
        {
            get;
        }

        public ICommand CancelSignInCommand
        {
            get;
        }

        public ICommand SwitchToLegacyLoginCommand
        {
            get;
        }

        public event EventHandler<UserData> UserConnected;

        public int PasswordLen
        {
            get { return 1; }
        }

        public string Login
        {
            get { return this.login; }
            set
            {
                if (value == this.login)
                    return;
                this.login = value;
                // Editing the login clears any earlier error message.
                this.ErrorText = "";
                this.OnPropertyChanged("Login");
            }
        }

        public string ServerName
        {
            get { return this.serverName; }
            set
            {
                if (value == this.serverName) return;
                this.serverName = value;
                this.OnPropertyChanged("ServerName");
            }
        }

        public bool SignInAuto
        {
            get { return this.signInAuto; }
            set
            {
                if (value == this.signInAuto)
                    return;
                this.signInAuto = value;
                this.OnPropertyChanged("SignInAuto");
            }
        }

        public bool UseCustomServer
        {
            get => this.useCustomServer;
            set
            {
                if (value == this.useCustomServer)
                    return;
                this.useCustomServer = value;
                this.OnPropertyChanged("UseCustomServer");
                // IsMelnotroAccount and IsA365 are both derived from UseCustomServer, so their
                // notifications are raised here as well.
                this.OnPropertyChanged(nameof(IsMelnotroAccount));
                this.OnPropertyChanged(nameof(IsA365));
            }
        }

        public bool IsMelnotroAccount
        {
            get => !this.UseCustomServer;
            // Only a true value does anything: it switches the custom server off. False is
            // ignored, so turning the custom server on goes through UseCustomServer or
            // ToggleUseCustomServerCommand.
            set
            {
                if (value)
                {
                    this.UseCustomServer = false;
                }
            }
        }

        public bool IsA365
        {
            get => !this.UseCustomServer;
        }

        public string ErrorText
        {
            get { return this.errorText; }
            set
            {
                if (value == this.errorText)
                    return;
                this.errorText = value;
                this.OnPropertyChanged("ErrorText");
            }
        }

        public bool IsConnecting
        {
            get { return this.isConnecting; }
            set
            {
                if (value == this.isConnecting)
                    return;
                this.isConnecting = value;
                this.OnPropertyChanged("IsConnecting");
                this.OnPropertyChanged(nameof(IsNotConnecting));
            }
        }

        public bool IsNotConnecting
        {
            get { return !this.IsConnecting; }
        }

        public bool IsUnifiedLoginConnecting
        {
            get => this.isUnifiedLoginConnecting;
            set
            {
                if (value == this.isUnifiedLoginConnecting)
                    return;

                this.isUnifiedLoginConnecting = value;
                this.OnPropertyChanged(nameof(IsUnifiedLoginConnecting));
                this.OnPropertyChanged(nameof(IsBrowserUnifiedLoginConnecting));
            }
        }

        public bool IsSilentUnifiedLoginConnecting
        {
            get => this.isSilentUnifiedLoginConnecting;
            set
            {
                if (value == this.isSilentUnifiedLoginConnecting)
                    return;

                this.isSilentUnifiedLoginConnecting = value;
                this.OnPropertyChanged(nameof(IsSilentUnifiedLoginConnecting));
                this.OnPropertyChanged(nameof(IsBrowserUnifiedLoginConnecting));
            }
        }

        /// <summary>
        /// True only while a unified login runs in non-silent mode. For example, Unified=true with
        /// Silent=false gives true, while a silent refresh or a chosen workspace (Silent=true)
        /// gives false.
        /// </summary>
        public bool IsBrowserUnifiedLoginConnecting => IsUnifiedLoginConnecting && !IsSilentUnifiedLoginConnecting;

        public ICommand NavigateCommandTaA
        {
            get;
        }

        public ICommand NavigateCommandForgotPassword
        {
            get;
        }

        public ICommand ClearErrorMessage
        {
            get;
        }

        public ICommand HelpCommand
        {
            get;
        }

        public ICommand RegisterCommand
        {
            get;
        }

        public ICommand SelectWorkspaceCommand
        {
            get;
        }

        public ICommand CancelWorkspaceSelectionCommand
        {
            get;
        }

        public SelectWorkspaceVM WorkspaceSelection
        {
            get => this.workspaceSelection;
            private set
            {
                if (value == this.workspaceSelection)
                    return;

                this.workspaceSelection = value;
                this.OnPropertyChanged(nameof(this.WorkspaceSelection));
            }
        }

        public string AgreementUri
        {
            get { return "https://www.vendor.example/eula"; }
        }

        public string ForgotPasswordUri
        {
            get { return "https://live.vendor.example/#signin"; }
        }


        /// <summary>
        /// SwitchToLegacyLoginCommand runs the switchToLegacy action, but only while no sign-in is
        /// in progress.
        /// </summary>
        public LoginViewModel(UserControl wpfControl, Action switchToLegacy)
        {
            uiDispatcher = wpfControl.Dispatcher;
            ToggleUseCustomServerCommand = new SimpleCommand(this.ToggleUseCustomServerCommandExecute);
            this.SignInCommand = new SimpleCommand(SignInCommandExecute, SignInCommandCanExecute);
            this.CancelSignInCommand = new SimpleCommand(this.CancelSignInCommandExecute);
            SwitchToLegacyLoginCommand = new SimpleCommand(switchToLegacy, () =>!IsConnecting);

            this.NavigateCommandTaA = new SimpleCommand(NavigateTaACommandExecute);
            this.NavigateCommandForgotPassword = new SimpleCommand(NavigateForgetPasswordCommandExecute);
            this.ClearErrorMessage = new SimpleCommand(ClearErrorMessageExecute);
            this.HelpCommand = new SimpleCommand(HelpExecuteCommand);
            this.RegisterCommand = new SimpleCommand(this.RegisterExecuteCommand);
            this.SelectWorkspaceCommand = new RelayCommand<WorkspaceSelectionItem>(SelectWorkspaceCommandExecute);
            this.CancelWorkspaceSelectionCommand = new SimpleCommand(CancelWorkspaceSelectionCommandExecute);

            this.ErrorText = string.Empty;
        }

        /// <summary>
        /// Subscribes once to workspace-selection requests, then fills the fields from stored
        /// credentials; with none stored, the defaults stay. If the stored parameters have
        /// SavePassword set and use UnifiedLogin, a sign-in starts at once with silent UI
        /// requested. SignInExecute is called directly, so connectionService.LoggedOut is not reset
        /// the way SignInCommandExecute resets it.
        /// </summary>
        public void LoadData()
        {
            if (!this.workspaceSelectionSubscribed)
            {
                this.connectionService.WorkspaceSelectionRequested += this.ConnectionService_WorkspaceSelectionRequested;
                this.workspaceSelectionSubscribed = true;
            }

            var connParams = this.credentialsStoreService.LoadCredentials();
            if (connParams == null)
                return;

            this.UseCustomServer = connParams.CustomServer;
            this.Login = connParams.Login;
            this.ServerName = connParams.Address;

            this.SignInAuto = connParams.SavePassword;
            if (this.SignInAuto && connParams.ConnectionType == AuthenticationTypes.UnifiedLogin)
                this.SignInExecute(AuthenticationTypes.UnifiedLogin, true);
        }

        /// <summary>
        /// Error is a get-only property that is never assigned in this class, so it stays null and
        /// the result depends on IsConnecting alone.
        /// </summary>
        public bool SignInCommandCanExecute()
        {
            return !this.IsConnecting && string.IsNullOrEmpty(this.Error);
        }

        /// <summary>
        /// UseShellExecute hands the URI to the system's default handler instead of starting it as
        /// an executable.
        /// </summary>
        void OpenURI(string uri)
        {
            Process.Start(new ProcessStartInfo(uri) { UseShellExecute = true });
        }

        void NavigateTaACommandExecute()
        {
            this.OpenURI(AgreementUri);
        }

        private void NavigateForgetPasswordCommandExecute()
        {
            OpenURI(ForgotPasswordUri);
        }

        void ClearErrorMessageExecute()
        {
            this.ErrorText = string.Empty;
        }

        void HelpExecuteCommand()
        {
            Process.Start(new ProcessStartInfo(Resource.HelpURL) { UseShellExecute = true });
        }

        void RegisterExecuteCommand()
        {
            Process.Start(new ProcessStartInfo(Resource.RegisterURL) { UseShellExecute = true });
        }

        private void SignInCommandExecute()
        {
            // A sign-in started by the user clears the connection service's logged-out flag before
            // connecting; the automatic path from LoadData skips this step.
            this.connectionService.LoggedOut = false;
            this.SignInExecute(AuthenticationTypes.UnifiedLogin);
        }

        /// <summary>
        /// Bumping loginAttempt first makes the running LoginTask see itself as stale, so its
        /// finally block neither rewrites credentials nor touches the flags reset here. The stored
        /// parameters then lose SavePassword and RefreshToken, so the next LoadData starts no
        /// automatic or silent sign-in. With no stored credentials, the method stops after
        /// resetting state.
        /// </summary>
        private void CancelSignInCommandExecute()
        {
            this.loginAttempt++;
            this.CancelPendingWorkspaceSelection();
            ((IServerConnectionService)this.connectionService).CancelUnifiedLogin();
            this.IsConnecting = false;
            this.IsUnifiedLoginConnecting = false;
            this.IsSilentUnifiedLoginConnecting = false;
            this.SignInAuto = false;

            var connParams = this.credentialsStoreService.LoadCredentials();
            if (connParams == null)
                return;

            connParams.SavePassword = false;
            connParams.RefreshToken = string.Empty;
            this.credentialsStoreService.SaveCredentials(connParams);
        }

        /// <summary>
        /// Prepares one sign-in attempt on the calling thread and runs the server exchange in
        /// LoginTask on the thread pool. It returns at once if an attempt is already running. An
        /// exception while loading or saving credentials resets the three connecting flags and sets
        /// ErrorText; for InvalidCredentialException the wording depends on UseCustomServer.
        /// </summary>
        private void SignInExecute(AuthenticationTypes connectionType, bool useSilentLoginUi = false)
        {
            if (this.IsConnecting)
                return;

            ServerConnectionParameters connParams;
            bool signInAutomatically;
            try
            {
                connParams = this.credentialsStoreService.LoadCredentials() ?? new ServerConnectionParameters();
                // Silent mode needs all four conditions: silent UI requested, unified login, a
                // saved session and a non-blank refresh token. For example, a stored token with
                // SavePassword false still shows the browser flow.
                var isSilentLogin = useSilentLoginUi &&
                    connectionType == AuthenticationTypes.UnifiedLogin &&
                    connParams.SavePassword &&
                    !string.IsNullOrWhiteSpace(connParams.RefreshToken);
                // The user's choice is captured before SavePassword is forced to true below, so
                // LoginTask can undo that afterwards when automatic sign-in was off.
                signInAutomatically = this.SignInAuto;
                this.IsConnecting = true;
                this.IsSilentUnifiedLoginConnecting = isSilentLogin;
                this.IsUnifiedLoginConnecting = connectionType == AuthenticationTypes.UnifiedLogin;

                connParams.ConnectionType = connectionType;

                // Silent refresh needs a saved session, but this must not auto-sign in on a later restart.
                connParams.SavePassword = true;

                // Login is blanked on both paths. Only the custom-server path stores the typed
                // address and an empty password.
                if (this.UseCustomServer)
                {
                    connParams.CustomServer = true;
                    connParams.Address = this.ServerName;
                    connParams.Login = string.Empty;
                    connParams.Password = this.securityService.ToSecureString(string.Empty);
                }
                else
                {
                    connParams.CustomServer = false;
                    connParams.Login = string.Empty;
                }

                this.credentialsStoreService.SaveCredentials(connParams);

                // The pre-incremented value identifies this attempt; for example, a counter of 2
                // becomes 3 and LoginTask receives 3.
                var attempt = ++this.loginAttempt;
                Task.Run(() => { this.LoginTask(connParams, signInAutomatically, attempt); });
            }
            catch (InvalidCredentialException ex)
            {
                this.IsConnecting = false;
                this.IsUnifiedLoginConnecting = false;
                this.IsSilentUnifiedLoginConnecting = false;
                if (this.UseCustomServer)
                {
                    this.ErrorText = LocalizedStrings.CombinationUsernamePasswordIncorrect;
                }
                else
                {
                    this.ErrorText = LocalizedStrings.UsernameAndPasswordDoNotMatch;
                }
            }
            catch (Exception ex)
            {
                this.IsConnecting = false;
                this.IsUnifiedLoginConnecting = false;
                this.IsSilentUnifiedLoginConnecting = false;
                this.ErrorText = (ex.InnerException != null ? ex.InnerException.Message : ex.Message) ?? string.Empty;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so UserConnected is raised from that thread. SignIn can
        /// return null, which is passed on as the event argument. Cancellation ends quietly; other
        /// errors set ErrorText, and only the generic case is also logged.
        /// </summary>
        void LoginTask(ServerConnectionParameters connParams, bool signInAutomatically, int attempt)
        {
            try
            {
                var userData = this.SignIn();
                this.UserConnected?.Invoke(this, userData);
            }
            catch (InvalidCredentialException ex)
            {
                if (this.UseCustomServer)
                {
                    this.ErrorText = LocalizedStrings.CombinationUsernamePasswordIncorrect;
                }
                else
                {
                    this.ErrorText = LocalizedStrings.UsernameAndPasswordDoNotMatch;
                }
            }
            catch (OperationCanceledException)
            {
                // The user cancelled external login or a pending workspace selection.
            }
            catch (Exception ex)
            {
                this.ErrorText = (ex.InnerException != null ? ex.InnerException.Message : ex.Message) ?? string.Empty;
                this.errorHandlingService.Logger.Error("Login error: " + this.ErrorText);
            }
            finally
            {
                // Example: attempt 3 starts, the user cancels (the counter becomes 4), then the
                // task ends. Since 3 != 4, the credential restore and the flag reset are skipped,
                // because cancel already did both. If a newer sign-in started instead, its own
                // task handles the state.
                var isCurrentAttempt = attempt == this.loginAttempt;
                if (!signInAutomatically && isCurrentAttempt)
                {
                    try
                    {
                        // Undoes the forced SavePassword from SignInExecute when automatic sign-in
                        // was off. A failed save is only logged, so the flags below are still
                        // reset.
                        connParams.SavePassword = false;
                        this.credentialsStoreService.SaveCredentials(connParams);
                    }
                    catch (Exception ex)
                    {
                        this.errorHandlingService.Logger.Error(ex, "Failed to restore the automatic sign-in preference.");
                    }
                }

                if (isCurrentAttempt)
                {
                    // Posted to the UI thread, where the counter is checked again: a new attempt
                    // may start before this callback runs, and its workspace prompt must stay
                    // open.
                    this.uiDispatcher.BeginInvoke(new Action(() =>
                    {
                        if (attempt == this.loginAttempt)
                            this.HideWorkspaceSelection();
                    }));
                    this.IsConnecting = false;
                    this.IsUnifiedLoginConnecting = false;
                    this.IsSilentUnifiedLoginConnecting = false;
                }
            }
        }

        /// <summary>
        /// Asks the connection service for the session. On success it tells the project service
        /// that login finished and loads the profile for the returned user id. A null result from
        /// the service yields null, which MainViewModel ignores.
        /// </summary>
        private UserData SignIn()
        {
            var connectResult = this.connectionService.CheckConnectionStatus(false, true);

            if (connectResult != null)
            {
                this.projectService?.OnLoginFinished(connectResult);
                return userInfoService.GetUserProfileDataByGuid(connectResult.UserID);
            }

            return null;
        }

        /// <summary>
        /// The request is stored at once so SelectWorkspaceCommand can answer it, while the list
        /// view model is built on the UI thread. If a newer request arrives, or the selection is
        /// hidden or cancelled before the posted action runs, the reference check drops it.
        /// </summary>
        private void ConnectionService_WorkspaceSelectionRequested(object sender, WorkspaceSelectionRequestedEventArgs e)
        {
            this.workspaceSelectionRequest = e;
            this.uiDispatcher.BeginInvoke(new Action(() =>
            {
                if (!ReferenceEquals(this.workspaceSelectionRequest, e))
                    return;

                this.WorkspaceSelection = new SelectWorkspaceVM(e.Workspaces);
            }));
        }

        /// <summary>
        /// Ignores a null item or a missing request. Setting the silent flag first turns
        /// IsBrowserUnifiedLoginConnecting off while login continues with the chosen workspace; the
        /// request is then answered and cleared.
        /// </summary>
        private void SelectWorkspaceCommandExecute(WorkspaceSelectionItem workspace)
        {
            if (workspace == null || this.workspaceSelectionRequest == null)
                return;

            this.IsSilentUnifiedLoginConnecting = true;
            this.workspaceSelectionRequest.SelectWorkspace(workspace.WorkspaceId);
            this.HideWorkspaceSelection();
        }

        private void CancelWorkspaceSelectionCommandExecute()
        {
            this.CancelPendingWorkspaceSelection();
        }

        /// <summary>
        /// Shared by the cancel-sign-in command, the cancel-selection command and Dispose. With no
        /// pending request it only clears the selection view.
        /// </summary>
        private void CancelPendingWorkspaceSelection()
        {
            this.workspaceSelectionRequest?.Cancel();
            this.HideWorkspaceSelection();
        }

        private void HideWorkspaceSelection()
        {
            this.workspaceSelectionRequest = null;
            this.WorkspaceSelection = null;
        }

        private void ToggleUseCustomServerCommandExecute()
        {
            this.UseCustomServer = !this.UseCustomServer;
        }

        /// <summary>
        /// Only ServerName is validated. A null name gives a null length, and null &lt; 3 is false,
        /// so it passes. "ab" has length 2 and returns the message; "abc" passes.
        /// </summary>
        string GetError(string columnName)
        {
            if (columnName == "ServerName")
            {
                if (this.serverName?.Length < 3)
                {
                    return LocalizedStrings.ServerName3Symbols;
                }
            }

            return string.Empty;
        }

        public string this[string columnName]
        {
            get { return this.GetError(columnName); }
        }

        public string Error { get; }

        /// <summary>
        /// Cancels any open workspace prompt before unsubscribing, so a waiting request is answered
        /// before this view model is dropped.
        /// </summary>
        public override void Dispose()
        {
            this.CancelPendingWorkspaceSelection();
            if (this.workspaceSelectionSubscribed)
            {
                this.connectionService.WorkspaceSelectionRequested -= this.ConnectionService_WorkspaceSelectionRequested;
                this.workspaceSelectionSubscribed = false;
            }

            base.Dispose();
        }
    }
}
