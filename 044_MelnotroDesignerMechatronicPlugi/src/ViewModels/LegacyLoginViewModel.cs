/*
 * Drives a WPF sign-in pane. It holds the login, server and remember-me fields, validates them
 * through IDataErrorInfo, and turns each sign-in button into a call to SignInExecute with an
 * authentication type. SignInExecute finds the view's PasswordBox by walking the visual tree and
 * writes the entered values to the credentials store. It then hands off to LoginTask on a
 * thread-pool thread, which signs in, raises UserConnected and clears IsConnecting. IsConnecting
 * is the shared gate: it blocks a second attempt and disables the sign-in and unified-login
 * commands until the attempt ends. The imported services are filled in by composition, so
 * LoadData, the sign-in commands and IsGlobalPortalSSOVisible need composition to have completed.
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
using System.Windows.Media;
using System.Windows.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class LegacyLoginViewModel
        : ViewModelBase,
        IDataErrorInfo,
        ILoginViewModel
    {
        /// <summary>
        /// The view whose Dispatcher and visual tree are used to find the password box; it is set
        /// once, in the constructor.
        /// </summary>
        private UserControl wpfControl;

        /// <summary>
        /// Stays null until LocateControls finds a match; while it is null, no password is restored
        /// or read, and SignInExecute saves no credentials before signing in.
        /// </summary>
        private PasswordBox passwordBox { get; set; }

        /// <summary>
        /// Depth-first search for a PasswordBox named exactly "passwordBox". Once the field is set,
        /// each pending recursive call returns at its first check, so the first match ends the
        /// whole search. A PasswordBox with another name is searched below like any other child.
        /// </summary>
        private void LocateControls(Visual control)
        {
            if (passwordBox is not null) { return; }
            var count = VisualTreeHelper.GetChildrenCount(control);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(control, i) as Visual;
                if (child is null) { continue; }
                if (child is PasswordBox passwordBoxControl)
                {
                    if (passwordBoxControl.Name.Equals("passwordBox")) passwordBox = passwordBoxControl;
                }
                // Stops this loop on a match from the current child; a match found deeper by the
                // recursive call is caught here on the next pass.
                if (passwordBox is not null) { break; }
                LocateControls(child);
            }
        }

        private string errorText;
        private bool signInAuto;
        private string login;
        private string serverName;
        public ICommand ToggleUseCustomServerCommand { get; }
        public ICommand SignInCommand { get; }
        public ICommand SignInGOOGLECommand { get; }
        public ICommand SignInFACEBOOKCommand { get; }
        public ICommand SignInSSOCommand { get; }
        public ICommand UseUnifiedLoginCommand { get; }
        public ICommand NavigateCommandTaA { get; }
        public ICommand NavigateCommandForgotPassword { get; }
        public ICommand ClearErrorMessage { get; }
        public ICommand HelpCommand { get; }
        public ICommand RegisterCommand { get; }

        public int PasswordLen
        {
            get
            {
                return 1;
            }
        }

        public string Login
        {
            get
            {
                return login;
            }
            set
            {
                if (value == login) { return; }
                login = value;
                // Changing the login clears the previous error text, so a failed attempt's message
                // disappears as soon as the user edits the name.
                ErrorText = "";
                OnPropertyChanged(nameof(Login));
            }
        }
        public string ServerName
        {
            get
            {
                return serverName;
            }
            set
            {
                if (value == serverName) { return; }
                serverName = value;
                OnPropertyChanged(nameof(ServerName));
            }
        }

        public bool SignInAuto
        {
            get
            {
                return signInAuto;
            }
            set
            {
                if (value == signInAuto) { return; }
                signInAuto = value;
                OnPropertyChanged(nameof(SignInAuto));
            }
        }
        private bool useCustomServer;
        public bool UseCustomServer
        {
            get
            {
                return useCustomServer;
            }
            set
            {
                if (value == useCustomServer) { return; }
                useCustomServer = value;
                OnPropertyChanged(nameof(UseCustomServer));
                // IsSSOEnabled and IsA365 are computed from this flag, so their change notices
                // must be raised here too. Both are true exactly when no custom server is used.
                OnPropertyChanged(nameof(IsSSOEnabled));
                OnPropertyChanged(nameof(IsA365));
            }
        }
        public bool IsA365
        {
            get
            {
                return !UseCustomServer;
            }
        }
        public bool IsSSOEnabled
        {
            get
            {
                return !UseCustomServer;
            }
        }
        public string ErrorText
        {
            get
            {
                return errorText;
            }
            set
            {
                if (value == errorText) { return; }
                errorText = value;
                OnPropertyChanged(nameof(ErrorText));
            }
        }

        private bool isConnecting;
        public bool IsConnecting
        {
            get
            {
                return isConnecting;
            }
            set
            {
                if (value == isConnecting) { return; }
                isConnecting = value;
                OnPropertyChanged(nameof(IsConnecting));
            }
        }

        public string AgreementUri => @"https://www.vendor.example/eula";
        public string ForgotPasswordUri => @"https://live.vendor.example/#signin";

        /// <summary>
        /// These fields are assigned by composition after construction; the constructor never
        /// touches them.
        /// </summary>
        [Import]
        private IServerConnectionService connectionService;
        [Import]
        private ICredentialsStoreService credentialsStoreService;
        [Import]
        private ISecurityService securityService;
        [Import]
        private UserInfoService userInfoService;
        [Import]
        private IErrorHandlingService errorHandlingService;
        [Import]
        private IUiService uiService;
        [Import]
        private IProjectService projectService;
        [Import]
        private IPortalEndpointProvider portalEndpointProvider;

        public bool IsGlobalPortalSSOVisible => portalEndpointProvider.IsGlobalPortal;

        public LegacyLoginViewModel(UserControl wpfControl, Action switchToUnified)
        {
            this.wpfControl = wpfControl;
            ToggleUseCustomServerCommand = new SimpleCommand(ToggleUseCustomServerCommandExecute);
            SignInCommand = new SimpleCommand(SignInCommandExecute, SignInCommandCanExecute);
            SignInGOOGLECommand = new SimpleCommand(SignInGOOGLECommandExecute);
            SignInFACEBOOKCommand = new SimpleCommand(SignInFACEBOOKCommandExecute);
            SignInSSOCommand = new SimpleCommand(SignInSSOCommandExecute);
            // The caller's action switches to the other login view, and it is offered only while
            // no sign-in is in progress.
            UseUnifiedLoginCommand = new SimpleCommand(switchToUnified, () => !IsConnecting);
            NavigateCommandTaA = new SimpleCommand(NavigateTaACommandExecute);
            NavigateCommandForgotPassword = new SimpleCommand(NavigateForgetPasswordCommandExecute);
            ClearErrorMessage = new SimpleCommand(ClearErrorMessageExecute);
            HelpCommand = new SimpleCommand(HelpExecuteCommand);
            RegisterCommand = new SimpleCommand(RegisterExecuteCommand);
            // errorText starts as null, so this assignment raises a change and gives the view an
            // empty string instead of null.
            ErrorText = string.Empty;
        }

        /// <summary>
        /// Returns without change when nothing is stored. Otherwise it restores the server choice
        /// first, so the derived SSO flags follow it, then the login and address.
        /// </summary>
        public void LoadData()
        {
            var connectionParams = credentialsStoreService.LoadCredentials();
            if (connectionParams is null) { return; }

            UseCustomServer = connectionParams.CustomServer;
            Login = connectionParams.Login;
            ServerName = connectionParams.Address;
            // The password box is looked up first; if it is still not found, the saved password
            // is not shown.
            if (passwordBox is null)
            {
                wpfControl.Dispatcher.Invoke(() =>
                {
                    LocateControls(wpfControl);
                });
            }
            if (passwordBox is not null) passwordBox.Password = securityService.ToInsecureString(connectionParams.Password);
            SignInAuto = connectionParams.SavePassword;
            // Automatic sign-in happens only for remembered Melnotro logins; Google, Facebook and
            // single sign-on wait for the user.
            if (SignInAuto && connectionParams.ConnectionType == AuthenticationTypes.Melnotro)
            {
                // Called directly rather than through SignInCommandExecute, so
                // connectionService.LoggedOut is left unchanged and the command's can-execute
                // check is not applied.
                SignInExecute(AuthenticationTypes.Melnotro);
            }
        }

        public event EventHandler<UserData> UserConnected;

        /// <summary>
        /// Requires an empty Error, no running attempt and a non-empty login. The three-character
        /// rule from GetError is not part of this check.
        /// </summary>
        public bool SignInCommandCanExecute()
        {
            return string.IsNullOrEmpty(Error)
                && !IsConnecting
                && !string.IsNullOrEmpty(login);
        }

        private void OpenURI(string uri)
        {
            // UseShellExecute lets the operating system open the address with its default handler
            // rather than treating it as a program path.
            Process.Start(new ProcessStartInfo(uri) { UseShellExecute = true });
        }

        private void NavigateTaACommandExecute()
        {
            OpenURI(AgreementUri);
        }

        private void NavigateForgetPasswordCommandExecute()
        {
            OpenURI(ForgotPasswordUri);
        }

        private void ClearErrorMessageExecute()
        {
            ErrorText = string.Empty;
        }

        private void HelpExecuteCommand()
        {
            Process.Start(new ProcessStartInfo(Resource.HelpURL) { UseShellExecute = true });
        }

        private void RegisterExecuteCommand()
        {
            Process.Start(new ProcessStartInfo(Resource.RegisterURL) { UseShellExecute = true });
        }

        private void SignInCommandExecute()
        {
            // Each button handler clears the connection service's logged-out flag before starting;
            // the handlers differ only in the authentication type.
            connectionService.LoggedOut = false;
            SignInExecute(AuthenticationTypes.Melnotro);
        }

        private void SignInGOOGLECommandExecute()
        {
            connectionService.LoggedOut = false;
            SignInExecute(AuthenticationTypes.Google);
        }

        private void SignInFACEBOOKCommandExecute()
        {
            connectionService.LoggedOut = false;
            SignInExecute(AuthenticationTypes.Facebook);
        }

        private void SignInSSOCommandExecute()
        {
            connectionService.LoggedOut = false;
            SignInExecute(AuthenticationTypes.AzureAD);
        }

        private void SignInExecute(AuthenticationTypes connectionType)
        {
            // A request made during an attempt is dropped. IsConnecting is cleared only by the
            // catch blocks below or by LoginTask's finally block.
            if (IsConnecting)
            {
                return;
            }

            // The password box is looked up lazily and on the pane's dispatcher (the hosts have no WPF
            // Application), because the visual tree may not be built when the view model is created.
            if (passwordBox is null)
            {
                wpfControl.Dispatcher.Invoke(() =>
                {
                    LocateControls(wpfControl);
                });
            }
            IsConnecting = true;
            try
            {
                var wasSaved = false;
                // Starting from the stored parameters keeps the values this method does not set,
                // such as the address when no custom server is chosen. With nothing stored, a new
                // parameter object is used.
                var connParams = credentialsStoreService.LoadCredentials() ?? new ServerConnectionParameters();
                connParams.ConnectionType = connectionType;
                if (passwordBox is not null)
                {
                    if (connParams.ConnectionType == AuthenticationTypes.Melnotro)
                    {
                        // Only AuthenticationTypes.Melnotro takes the typed login. Other types
                        // keep the stored login, and AzureAD replaces it with the address from the
                        // prompt below.
                        connParams.Login = Login;
                    }
                    connParams.Password = securityService.ToSecureString(passwordBox.Password);
                    // The password is saved as remembered for the duration of the attempt; after a
                    // successful sign-in, LoginTask turns this off again when SignInAuto is false.
                    connParams.SavePassword = true;
                    if (UseCustomServer)
                    {
                        connParams.CustomServer = true;
                        connParams.Address = ServerName;
                    }
                    else
                    {
                        connParams.CustomServer = false;
                    }

                    if (connectionType == AuthenticationTypes.AzureAD)
                    {
                        // Shows a modal prompt. If the user cancels, the login becomes an empty
                        // string and is saved that way.
                        connParams.Login = GetEmailForSSOLoging(connParams.Login);
                    }

                    credentialsStoreService.SaveCredentials(connParams);
                    wasSaved = true;
                }
                // This method returns at once while the sign-in runs on a thread-pool thread.
                // Errors from that work are handled inside LoginTask, so the catch blocks here
                // only see failures raised before the hand-off.
                Task.Run(() => LoginTask(connParams, wasSaved));
            }
            catch (InvalidCredentialException)
            {
                IsConnecting = false;
                if (UseCustomServer)
                {
                    ErrorText = LocalizedStrings.CombinationUsernamePasswordIncorrect;
                }
                else
                {
                    ErrorText = LocalizedStrings.UsernameAndPasswordDoNotMatch;
                }
            }
            catch (Exception ex)
            {
                IsConnecting = false;
                // Uses the inner exception's message when there is one, otherwise the outer one,
                // and an empty string if that message is null.
                ErrorText = (ex.InnerException is not null ? ex.InnerException.Message : ex.Message) ?? "";
            }
        }

        private string GetEmailForSSOLoging(string logingSSO)
        {
            // Pre-fills the prompt with the stored login, or with the typed Login when the stored
            // one is empty; for example, a stored empty login and a typed "user1" pre-fill
            // "user1".
            var ssoLoginVM = new SSOLoginVM { Email = string.IsNullOrEmpty(logingSSO) ? login : logingSSO };
            if (uiService.ShowModalForm(UiFormType.SSOLogin, ssoLoginVM))
            {
                return ssoLoginVM.Email;
            }

            return string.Empty;
        }

        private void LoginTask(ServerConnectionParameters connParams, bool needSavePassword)
        {
            try
            {
                // This code runs on the thread-pool thread, so the UserConnected handlers and the
                // ErrorText and IsConnecting changes below are raised from that thread.
                var userData = SignIn();
                // SignIn returns null when the connection check yields no profile, and the event
                // is still raised with that null.
                UserConnected?.Invoke(this, userData);
                // needSavePassword is true only when SignInExecute saved credentials. If
                // remember-me is off, the stored entry is written again with SavePassword cleared
                // once sign-in has succeeded.
                if (needSavePassword && !SignInAuto)
                {
                    connParams.SavePassword = false;
                    credentialsStoreService.SaveCredentials(connParams);
                }
            }
            catch (InvalidCredentialException)
            {
                if (UseCustomServer)
                {
                    ErrorText = LocalizedStrings.CombinationUsernamePasswordIncorrect;
                }
                else
                {
                    ErrorText = LocalizedStrings.UsernameAndPasswordDoNotMatch;
                }
            }
            catch (Exception ex)
            {
                ErrorText = (ex.InnerException is not null ? ex.InnerException.Message : ex.Message) ?? "";
                // The message is logged only for general errors; credential mismatches just set
                // the localized text.
                errorHandlingService.Logger.Error("Login error: " + ErrorText);
            }
            finally
            {
                // Runs on success and on every error, so the pane is released for a new attempt.
                IsConnecting = false;
            }
        }

        private UserData SignIn()
        {
            // A non-null profile means the connection succeeded. The project service is told
            // first, then the user's data is fetched by the profile's user ID.
            var userProfile = connectionService.CheckConnectionStatus(false, true);
            if (userProfile is not null)
            {
                projectService?.OnLoginFinished(userProfile);
                return userInfoService.GetUserProfileDataByGuid(userProfile.UserID);
            }
            return null;
        }

        private void ToggleUseCustomServerCommandExecute()
        {
            UseCustomServer = !UseCustomServer;
        }

        private string GetError(string columnName)
        {
            // Only ServerName and Login are validated; any other name gets an empty string. A null
            // value passes because the lifted comparison null < 3 is false. For example, the login
            // "ab" has length 2 and yields Login3Symbols, while "abc" yields an empty string.
            if (columnName == "ServerName")
            {
                if (serverName?.Length < 3)
                {
                    return LocalizedStrings.ServerName3Symbols;
                }
            }

            if (columnName == "Login")
            {
                if (login?.Length < 3)
                {
                    return LocalizedStrings.Login3Symbols;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// IDataErrorInfo entry point; each call runs GetError against the current field values.
        /// </summary>
        public string this[string columnName] => GetError(columnName);

        public string Error { get; }
    }
}
