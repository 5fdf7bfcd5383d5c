/*
 * Backs a sign-in form: it holds the login, server and auto-sign-in choices, validates them
 * through IDataErrorInfo, and starts sign-in with internal, Google, Facebook or SSO
 * authentication. The companion services arrive by MEF import, so they stay null until a container
 * satisfies this object's imports, and LoadData and every command need that done first. LoadData
 * restores stored credentials into the properties and into the view's password box, which it finds
 * by walking the visual tree, and it may sign in at once. Sign-in saves the credentials and then
 * checks the server on a thread-pool thread. That thread raises UserConnected with the profile or
 * sets ErrorText, and IsConnecting stays true throughout to block a second attempt.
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
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
	public class LoginViewModel : ViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// The view whose visual tree is searched for the password box; the password is read from
        /// that control, not from a bound property.
        /// </summary>
        private UserControl wpfControl;
        private string errorText;
        private bool signInAuto;
        private string login;
        private string serverName;
        private bool useCustomServer;
        /// <summary>
        /// True from the start of SignInExecute until LoginTask's finally block, or until a failure
        /// before the task starts; it disables SignInCommand and makes SignInExecute return at
        /// once.
        /// </summary>
        private bool isConnecting;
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

        /// <summary>
        /// It is necessary for receiving value of PasswordBox.Password and update Password property.
        /// </summary>
        private System.Windows.Controls.PasswordBox passwordBox { get; set; }

        /// <summary>
        /// Depth-first search of the visual tree for a PasswordBox named "passwordBox". The first
        /// match is stored, and once one is stored every call returns immediately. It walks WPF
        /// visuals, so callers run it through the dispatcher.
        /// </summary>
        private void LocateControls(Visual control)
        {
            if (passwordBox != null)
                return;

            int childrenCount = VisualTreeHelper.GetChildrenCount(control);
            for (int i = 0; i < childrenCount; i++)
            {
                Visual childVisual = VisualTreeHelper.GetChild(control, i) as Visual;
                if (childVisual != null)
                {
                    System.Windows.Controls.PasswordBox foundPasswordBox = childVisual as PasswordBox;
                    if (foundPasswordBox is PasswordBox && foundPasswordBox.Name.Equals("passwordBox"))
                        passwordBox = foundPasswordBox;

                    if (passwordBox != null)
                        break;

                    LocateControls(childVisual);
                }
            }
        }

        public ICommand ToggleUseCustomServerCommand { get; }
        public ICommand SignInCommand { get; }
        public ICommand SignInGOOGLECommand { get; }
        public ICommand SignInFACEBOOKCommand { get; }
        public ICommand SignInSSOCommand { get; }
        public ICommand NavigateCommandTaA { get; }
        public ICommand NavigateCommandForgotPassword { get; }
        public ICommand ClearErrorMessage { get; }
        public ICommand HelpCommand { get; }
        public ICommand RegisterCommand { get; }
        public int PasswordLen { get { return 1; } }

        /// <summary>
        /// Login logged by user
        /// </summary>
        public string Login
        {
            get { return login; }
            set
            {
                if (value == login)
                    return;
                login = value;
                // Editing the login clears any earlier error message.
                ErrorText = "";
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Name or IP address of server logged by user
        /// </summary>
        public string ServerName
        {
            get { return serverName; }
            set
            {
                if (value == serverName)
                    return;
                serverName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Autologin given option
        /// This option result from saving the password
        /// </summary>
        public bool SignInAuto
        {
            get { return signInAuto; }
            set
            {
                if (value == signInAuto)
                    return;
                signInAuto = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Option of connection with custom server
        /// </summary>
        public bool UseCustomServer
        {
            get { return useCustomServer; }
            set
            {
                if (value == useCustomServer)
                    return;
                useCustomServer = value;
                OnPropertyChanged();
                // Both derived flags are the negation of UseCustomServer, so their change
                // notifications are raised here as well.
                OnPropertyChanged(nameof(IsSSOEnabled));
                OnPropertyChanged(nameof(IsA365));
            }
        }

        public bool IsA365 => !UseCustomServer;
        public bool IsSSOEnabled => !UseCustomServer;

        /// <summary>
        /// Text of error message
        /// </summary>
        public string ErrorText
        {
            get { return errorText; }
            set
            {
                if (value == errorText)
                    return;
                errorText = value;
                OnPropertyChanged();
            }
        }

        public bool IsConnecting
        {
            get { return isConnecting; }
            set
            {
                if (value == isConnecting)
                    return;
                isConnecting = value;
                OnPropertyChanged();
            }
        }
        public string AgreementUri
        {
            get => "https://www.vendor.example/eula";
        }

        public string ForgotPasswordUri
        {
            get => "https://live.vendor.example/#signin";
        }

        /// <summary>
        /// Only builds the commands here; the imported services are still unset until the container
        /// satisfies imports, and that must happen before LoadData.
        /// </summary>
        public LoginViewModel(UserControl wpfControl)
        {
            this.wpfControl = wpfControl;
            ToggleUseCustomServerCommand = new SimpleCommand(ToggleUseCustomServerCommandExecute);
            SignInCommand = new SimpleCommand(SignInCommandExecute, SignInCommandCanExecute);
            SignInGOOGLECommand = new SimpleCommand(SignInGOOGLECommandExecute);
            SignInFACEBOOKCommand = new SimpleCommand(SignInFACEBOOKCommandExecute);
            SignInSSOCommand = new SimpleCommand(SignInSSOCommandExecute);
            NavigateCommandTaA = new SimpleCommand(NavigateTaACommandExecute);
            NavigateCommandForgotPassword = new SimpleCommand(NavigateForgetPasswordCommandExecute);
            ClearErrorMessage = new SimpleCommand(ClearErrorMessageExecute);
            HelpCommand = new SimpleCommand(HelpExecuteCommand);
            RegisterCommand = new SimpleCommand(RegisterExecuteCommand);
            ErrorText = string.Empty;
        }

        /// <summary>
        /// With no stored credentials (null) the form keeps its defaults and nothing else happens.
        /// </summary>
        public void LoadData()
        {
            ServerConnectionParameters connectionParams = credentialsStoreService.LoadCredentials();
            if (connectionParams == null)
                return;

            UseCustomServer = connectionParams.CustomServer;
            Login = connectionParams.Login;
            ServerName = connectionParams.Address;
            // The box is located first so that the saved password can be restored into it.
            if (passwordBox == null)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    LocateControls(wpfControl);
                });
            }
            // If no box was found, the stored password is not shown anywhere.
            if (passwordBox != null)
                passwordBox.Password = securityService.ToInsecureString(connectionParams.Password);
            SignInAuto = connectionParams.SavePassword;

            // Automatic sign-in happens only for a saved password with internal authentication;
            // stored Google, Facebook or SSO sessions are restored to the form but not resumed.
            if (SignInAuto && connectionParams.ConnectionType == AuthenticationTypes.Internal)
                SignInExecute(AuthenticationTypes.Internal);
        }

        public event EventHandler<UserData> UserConnected;

        /// <summary>
        /// Error is never assigned in this class, so in practice a non-empty login and no attempt
        /// in progress decide the result.
        /// </summary>
        public bool SignInCommandCanExecute()
        {
            return string.IsNullOrEmpty(Error) && !IsConnecting && !string.IsNullOrEmpty(login);
        }

        /// <summary>
        /// Process.Start with a URI hands it to the shell's default handler.
        /// </summary>
        private void OpenURI(string uri)
        {
            Process.Start(uri);
        }

        /// <summary>
        /// Open Terms and Agreement documentation
        /// </summary>
        private void NavigateTaACommandExecute()
        {
            OpenURI(AgreementUri);
        }

        /// <summary>
        /// Open Password Recovery page on Live
        /// </summary>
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
            Process.Start(Resource.HelpURL);
        }

        private void RegisterExecuteCommand()
        {
            Process.Start(Resource.RegisterURL);
        }

        /// <summary>
        /// Action on SignInCommand activated
        /// </summary>
        private void SignInCommandExecute()
        {
            // LoggedOut on the connection service is cleared before every sign-in path, here and
            // in the three commands below.
            connectionService.LoggedOut = false;
            SignInExecute(AuthenticationTypes.Internal);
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
            SignInExecute(AuthenticationTypes.SSO);
        }

        /// <summary>
        /// Performed when login task is started
        /// </summary>
        private void SignInExecute(AuthenticationTypes connectionType)
        {
            // Re-entry guard: a second click, or an auto sign-in during an attempt, is ignored.
            if (IsConnecting)
                return;

            // The box is needed to read the typed password. Without it the stored record is
            // neither updated nor saved, and LoginTask still runs with wasSaved false.
            if (passwordBox == null)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    LocateControls(wpfControl);
                });
            }

            IsConnecting = true;
            try
            {
                bool wasSaved = false;
                // Starts from the stored record, so fields this method doesn't set keep their
                // saved values; for example, Address stays when the default server is chosen.
                ServerConnectionParameters connParams = credentialsStoreService.LoadCredentials();

                if (connParams == null)
                    connParams = new ServerConnectionParameters();

                connParams.ConnectionType = connectionType;

                if (passwordBox != null)
                {
                    // Only internal authentication takes the login from the form; Google and
                    // Facebook keep the stored login, and SSO replaces it below.
                    if (connParams.ConnectionType == AuthenticationTypes.Internal)
                        connParams.Login = Login;

                    connParams.Password = securityService.ToSecureString(passwordBox.Password);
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

                    // SSO opens a modal dialog asking for an e-mail; if the dialog is cancelled,
                    // the login is stored as an empty string.
                    if (connectionType == AuthenticationTypes.SSO)
                    {
                        connParams.Login = GetEmailForSSOLoging();
                    }

                    credentialsStoreService.SaveCredentials(connParams);
                    wasSaved = true;
                }
                // When SavePassword was forced above, needSavePassword is true, so a successful
                // sign-in may rewrite the stored credentials with SavePassword off.
                _ = Task.Run(() => { LoginTask(connParams, wasSaved); });
            }
            catch (InvalidCredentialException)
            {
                // Failures before the background task starts end the attempt here: IsConnecting is
                // reset so the command works again, and the message depends on whether a custom
                // server is in use.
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
            catch (Exception e)
            {
                IsConnecting = false;
                // The inner exception's message is shown when there is one; a null message becomes
                // an empty string.
                ErrorText = (e.InnerException != null ? e.InnerException.Message : e.Message) ?? "";
            }
        }

        /// <summary>
        /// Returns the e-mail entered in the SSO dialog, or an empty string when ShowModalForm
        /// returns false.
        /// </summary>
        private string GetEmailForSSOLoging()
        {
            SSOLoginVM vm = new SSOLoginVM();
            if (uiService.ShowModalForm(UiFormType.SSO, vm))
            {
                return vm.Email;
            }
            return string.Empty;
        }

        /// <summary>
        /// Performed asynchronously
        /// </summary>
        private void LoginTask(ServerConnectionParameters connParams, bool needSavePassword)
        {
            // Runs on a thread-pool thread, so ErrorText, IsConnecting and UserConnected are all
            // raised from that thread, not the UI thread.
            try
            {
                UserData userData = SignIn();
                // Raised even when SignIn returns null; MainViewModel's handler ignores a null
                // UserData.
                UserConnected?.Invoke(this, userData);

                // Reached only when nothing above threw, so a failed attempt leaves the saved
                // record with SavePassword on.
                if (needSavePassword && !SignInAuto)
                {
                    connParams.SavePassword = false;
                    credentialsStoreService.SaveCredentials(connParams);
                }
            }
            catch (InvalidCredentialException)
            {
                if(UseCustomServer)
                {
                    ErrorText = LocalizedStrings.CombinationUsernamePasswordIncorrect;
                    }
                else
                {
                    ErrorText = LocalizedStrings.UsernameAndPasswordDoNotMatch;
                }
            }
            catch (Exception e)
            {
                ErrorText = (e.InnerException != null ? e.InnerException.Message : e.Message) ?? "";
                // Only unexpected errors are logged; wrong-credential failures only set the
                // message.
                errorHandlingService.Logger.Error($"Login error: {ErrorText}");
            }
            finally
            {
                // Always cleared, whether sign-in succeeded, returned null or threw, which
                // re-enables SignInCommand.
                IsConnecting = false;
            }
        }

        /// <summary>
        /// A null status from the connection service means no session and yields null. Otherwise
        /// the project service, when imported, is told first, and then the user's profile is
        /// fetched by the returned user ID.
        /// </summary>
        private UserData SignIn()
        {
            var data = connectionService.CheckConnectionStatus(false, true);
            if (data != null)
            {
                projectService?.OnLoginFinished(data);
                return userInfoService.GetUserProfileDataByGuid(data.UserID);
            }
            return null;
        }

        private void ToggleUseCustomServerCommandExecute()
        {
            UseCustomServer = !UseCustomServer;
        }

        /// <summary>
        /// ServerName and Login need at least 3 characters. A null value compares false under the
        /// lifted "&lt;", so it passes. For example, Login "ab" has length 2 and gives
        /// Login3Symbols, while "abc" gives an empty string; any other property name also gives an
        /// empty string.
        /// </summary>
        private string GetError(string columnName)
        {
            if (columnName == "ServerName")
            {
                if(serverName?.Length < 3)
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
        /// Called with a property name; a non-empty result marks that property as invalid.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
               return GetError(columnName);
            }
        }

        public string Error { get; }
    }
}
