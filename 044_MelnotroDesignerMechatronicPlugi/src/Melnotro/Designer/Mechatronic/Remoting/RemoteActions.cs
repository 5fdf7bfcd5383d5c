/*
 * Exposes automation actions (login, initial checkout, pull, apply, push, close, logout, settings)
 * that drive the designer plugin from outside its UI. Each action sets AutomationAPIInProgress on
 * the auto-test service first and resets it in a finally block, and most clear the error log so
 * that GetLastErrors reports only what the latest action logged. The work is handed to imported
 * services or to the LoggedInViewModel singleton, with some steps marshalled through
 * RunCommandInUIThread. InitialPull records every checkout folder it creates, and Logout deletes
 * those folders and then forgets them.
 */
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.Plugin.ViewModels;
using Melnotro.Designer.Mechatronic.Plugin.WPFTaskPane;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Mechatronic.Remoting;
using Melnotro.Designer.Mechatronic.Design;

namespace Melnotro.Designer.Mechatronic.Remoting
{
    public class RemoteActions : IRemoteActionsService
    {

        /// <summary>
        /// MEF fills all these fields once in the constructor, so none of them can be used before
        /// construction ends.
        /// </summary>
        [Import]
        private IUserActionsService userActionsService;

        [Import]
        private ISecurityService securityService;

        [Import]
        private ICredentialsStoreService credentialsStoreService;

        [Import]
        private IDocumentService documentService;

        [Import]
        private UserInfoService userInfoService;

        /// <summary>
        /// AllowDefault lets composition succeed without an export for this contract, leaving the
        /// field at its default value.
        /// </summary>
        [Import(AllowDefault = true)]
	    private IAutoTestCommunicationService autoTestService;

        [Import]
	    private IHostingEnvironmentService hostingEnvironmentService;

        [Import]
        private IServerConnectionService connectionService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private ISettingsService settingsService;

        public static string IsMCADTestsMachineKey { get { return @"HKEY_LOCAL_MACHINE\SOFTWARE\Melnotro\Builds\Melnotro MCADTests"; } }
	    public static string TestWorkingFolder { get { return @"c:\test\"; } }
	    /// <summary>
	    /// Holds the parent directories of checkouts made by InitialPull. The list may contain
	    /// repeats, which Logout removes with Distinct before deleting.
	    /// </summary>
	    private List<string> workingFolders = new List<string>();
        public RemoteActions()
        {
            var currentCompositionService = UiFactory.ComponentCompositionServiceInstance;

            // SatisfyImportsOnce fills the imports one time only, with no later recomposition, so
            // a service exported later is never seen here.
            currentCompositionService.SatisfyImportsOnce(this);
        }

        /// <summary>
        /// Returns true when Connect yields connection data and false when it yields null. On
        /// success the user profile is looked up by the connection's UserID, and only the task pane
        /// switch runs through RunCommandInUIThread.
        /// </summary>
        public bool Login(string serverName, string userName, string password)
        {
            try
            {
                autoTestService.AutomationAPIInProgress = true;
                errorHandlingService.ClearLog();
                // Any existing session is ended first, so the connect below always starts from a
                // logged-out state.
                if (connectionService.IsLoggedIn())
                {
                    connectionService.Logout(false, false);
                }

                // Forms authentication against the given address, with the password converted to a
                // secure string and marked to be saved.
                ServerConnectionParameters serverConnectionParameters = new ServerConnectionParameters
                {
                    Login = userName,
                    Password = securityService.ToSecureString(password),
                    SavePassword = true,
                    CustomServer = true,
                    Address = serverName,
                    ConnectionType = AuthenticationTypes.Forms
                };
                // The credentials are stored before the connection attempt, so they stay stored
                // even when Connect fails.
                credentialsStoreService.SaveCredentials(serverConnectionParameters);
                // The out value is required by Connect but is not read afterwards.
                bool first;
                var connectionData = connectionService.Connect(serverConnectionParameters, out first);
                bool result = connectionData != null;
                if (connectionData != null)
                {
                    var userData = userInfoService.GetUserProfileDataByGuid(connectionData.UserID);
                    userActionsService.RunCommandInUIThread((a) =>
                    {
                        MainWPFTaskPane.SwitchToLogged(userData);
                    });
                }
                return result;
            }
            finally
            {
                autoTestService.AutomationAPIInProgress = false;
            }
        }

	    /// <summary>
	    /// Builds a new target path under TestWorkingFolder and creates its folder. For example, a
	    /// SolidWorks host with project "Board" gives c:\test\&lt;new guid&gt;\Board\Board.sldasm.
	    /// </summary>
	    private string GetProjectTargetName(string projectname)
	    {
		    var guid = Guid.NewGuid().ToString();
		    var folder = System.IO.Path.Combine(TestWorkingFolder, guid, projectname);
			System.IO.Directory.CreateDirectory(folder);
		    var filename = System.IO.Path.Combine(folder, projectname);
		    // The extension depends on the host product. Fusion gets only the guid plus ".asm",
		    // with no folder, and any unlisted host gets null.
		    switch (hostingEnvironmentService.HostProduct)
		    {
			    case HostProduct.SolidWorks:
				    return filename + ".sldasm";
			    case HostProduct.Creo:
				    return filename + ".prt";
			    case HostProduct.Inventor:
				    return filename + ".iam";
			    case HostProduct.Fusion:
				    return guid + ".asm";
				case HostProduct.NX:
					return filename + ".asm";
			    default:
				    return null;
		    }
	    }

        /// <summary>
        /// Returns the value the UI-thread lambda assigned to result, which stays false unless the
        /// silent checkout reported success.
        /// </summary>
        public bool InitialPull(string serverProjectName)
	    {
		    try
		    {
			    autoTestService.AutomationAPIInProgress = true;
			    string targetProjectName = GetProjectTargetName(serverProjectName);
			    // The directory is recorded before the checkout runs, so Logout removes it even
			    // when the checkout fails.
			    workingFolders.Add(System.IO.Path.GetDirectoryName(targetProjectName));
			    errorHandlingService.ClearLog();
			    var result = false;
			    var data = new UserActionsData();
			    userActionsService.RunCommandInUIThread((a) =>
			    {
				    result = userActionsService.CheckoutLocalProjectFromServerSilent(data, serverProjectName,
					    targetProjectName,
					    false);
			    });
			    // The reload is executed directly on the calling thread, not through
			    // RunCommandInUIThread.
			    LoggedInViewModel.Instance.ReloadCommand.Execute(null);
			    return result;
		    }
		    finally
		    {
			    autoTestService.AutomationAPIInProgress = false;
		    }
        }

        /// <summary>
        /// Does nothing when no project is connected. Nothing is returned, so a caller has to read
        /// GetLastErrors to learn about problems.
        /// </summary>
        public void Push(string commentText)
        {
            try
            {
                autoTestService.AutomationAPIInProgress = true;
                errorHandlingService.ClearLog();

                if (LoggedInViewModel.Instance.ConnectedToProject)
                {
                    userActionsService.RunCommandInUIThread((o) =>
                    {
                        userActionsService.PushLocalDesignToServer(null, commentText);
                    });
                }
            }
            finally
            {
                autoTestService.AutomationAPIInProgress = false;
            }
        }

        public void SaveDataModelToFile(string fileName)
        {
            try
            {
                autoTestService.AutomationAPIInProgress = true;
                errorHandlingService.ClearLog();
                // This throws inside the try block, so the finally still resets the automation
                // flag.
                if (string.IsNullOrEmpty(fileName))
                    throw new ArgumentException("The fileName is empty");
                var data = new UserActionsData();
                // The save gets an empty parameter dictionary rather than a null one.
                data.Parameters = new Dictionary<string, string>();
                userActionsService.RunCommandInUIThread((a) =>
                {
                    userActionsService.SaveDataModelToFile(data, fileName);
                });

            }
            finally
            {
                autoTestService.AutomationAPIInProgress = false;
            }
        }

        /// <summary>
        /// Any exception from starting the server is caught and dropped, so the caller gets no sign
        /// of failure.
        /// </summary>
        public void StartRemoteServer(string addr)
        {
            try
            {
                RemoteActionsServer.StartServer(this, addr);
            }
            catch
            {
            }

        }

        public void StopRemoteServer()
        {
            RemoteActionsServer.StopServer();
        }

        /// <summary>
        /// Returns null when no project is connected, either before the pull or after it, since
        /// executing the pull can change ConnectedToProject. Otherwise it returns one string per
        /// change, or an empty list when Changes is null.
        /// </summary>
        public List<string> Pull()
        {
            try
            {
                autoTestService.AutomationAPIInProgress = true;
                errorHandlingService.ClearLog();
                if (!LoggedInViewModel.Instance.ConnectedToProject)
                    return null;
                LoggedInViewModel.Instance.PullCommand.Execute(null);
                // Changes is captured before the second connection check, but it is returned only
                // if that check passes.
                var changes = LoggedInViewModel.Instance.PullViewModel.Changes;
                if (!LoggedInViewModel.Instance.ConnectedToProject)
                    return null;
                return changes?.Select(c => c.ToString())?.ToList()
                    ?? new List<string>();

            }
            finally
            {
                autoTestService.AutomationAPIInProgress = false;
            }
        }

        /// <summary>
        /// Returns true whenever a call reaches this object.
        /// </summary>
        public bool IsActive()
        {
            return true;
        }

        public bool CloseCurrent()
        {
            try
            {
                autoTestService.AutomationAPIInProgress = true;
                errorHandlingService.ClearLog();
                // The view is reloaded only when a document was actually closed.
                if (documentService.CloseActiveDocument())
                {
                    LoggedInViewModel.Instance.ReloadCommand.Execute(null);
                    return true;
                }

                return false;
            }
            finally
            {
                autoTestService.AutomationAPIInProgress = false;
            }
        }

        public void Logout()
        {
            try
            {
                autoTestService.AutomationAPIInProgress = true;
                errorHandlingService.ClearLog();
                // Logs out only if logged in, then deletes each distinct working folder
                // recursively.
                if (connectionService.IsLoggedIn())
                    connectionService.Logout(false, false);
			    foreach (var workingFoder in workingFolders.Distinct())
			    {
				    try
				    {
						System.IO.Directory.Delete(workingFoder, true);
					}
				    catch
				    {
				    }
			    }
			    // The list is cleared even when some deletions failed, so those folders are not
			    // retried.
			    workingFolders.Clear();
            }
            finally
            {
                autoTestService.AutomationAPIInProgress = false;
            }
            
        }

        /// <summary>
        /// Keeps only Error and Exception entries, so warnings are left out. It neither clears the
        /// log nor sets the automation flag.
        /// </summary>
        public List<string> GetLastErrors()
        {
            return errorHandlingService.WarningsAndErrors
                .Where(e => e.Level == LogEntry.Status.Error || e.Level == LogEntry.Status.Exception)
                .Select(e => e.Message).ToList();
        }

        /// <summary>
        /// Returns false when no project is connected, when changes cannot be applied, or when
        /// there are no pending changes. Returning true means only that the accept command was
        /// dispatched to the UI thread.
        /// </summary>
        public bool ApplyChanges()
        {
            try
            {
                autoTestService.AutomationAPIInProgress = true;
                errorHandlingService.ClearLog();
                if (!LoggedInViewModel.Instance.ConnectedToProject)
                    return false;

                if (!LoggedInViewModel.Instance.PullViewModel.CanApplyChanges)
                    return false;
                
                // Changes is filled by a previous Pull. This line assumes Changes is not null,
                // whereas Pull checks for null.
                if (!LoggedInViewModel.Instance.PullViewModel.Changes.Any())
                    return false;

                userActionsService.RunCommandInUIThread((a) =>
                {
                    LoggedInViewModel.Instance.PullViewModel.AcceptCommand.Execute(null);
                });
                return true;
            }
            finally
            {
                autoTestService.AutomationAPIInProgress = false;
            }

        }

        public void EnableCopper()
        {
            try
            {
                autoTestService.AutomationAPIInProgress = true;
                errorHandlingService.ClearLog();
                settingsService.TurnOnCopperCollaboration();
            }
            finally
            {
                autoTestService.AutomationAPIInProgress = false;
            }
        }

        public void EnableVias()
        {
            try
            {
                autoTestService.AutomationAPIInProgress = true;
                errorHandlingService.ClearLog();
                settingsService.TurnOnViasCollaboration();
            }
            finally
            {
                autoTestService.AutomationAPIInProgress = false;
            }
        }
    }
}
