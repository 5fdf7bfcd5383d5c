/*
 * Carries out remote test commands against the mechatronic module's home view model. Push, Pull
 * and ApplyChanges each raise the auto-test service's AutomationAPIInProgress flag, clear the
 * error log, wait for model initialization and run a view-model command, then lower the flag in
 * finally. SaveDataModelToFile takes the same flag and log steps but hands the save to the user
 * actions service on the UI thread. StartRemoteServer registers this instance with
 * RemoteActionsServer so that incoming gRPC calls reach these methods.
 */
namespace Melnotro.CollaborationPanel.Business.AutoTest
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.Composition;
  using System.Linq;
  using System.ServiceModel;
  using System.Threading;
  using System.Threading.Tasks;
  using Melnotro.Designer.Mechatronic;
  using Melnotro.Designer.Mechatronic.Contracts;
  using Melnotro.Designer.Mechatronic.Contracts.Composition;
  using Melnotro.Designer.Mechatronic.Contracts.Server;
  using Melnotro.Designer.Mechatronic.Core.Interfaces;
  using Melnotro.Mechatronic.Remoting;

  public class RemoteActions : IRemoteActionsService
  {
    [Import]
    private IUserActionsService userActionsService;

    /// <summary>
    /// AllowDefault lets composition succeed without an IAutoTestCommunicationService export, in
    /// which case this field stays null.
    /// </summary>
    [Import(AllowDefault = true)]
    private IAutoTestCommunicationService autoTestService;

    [Import]
    private IErrorHandlingService errorHandlingService;

    private MechatronicModule mechatronicModule;

    /// <summary>
    /// SatisfyImportsOnce fills the three imported fields, so it must run before any method below
    /// that uses them.
    /// </summary>
    public RemoteActions(IComponentCompositionService composition, MechatronicModule mechatronicModule)
    {
      composition.SatisfyImportsOnce(this);
      this.mechatronicModule = mechatronicModule;
    }

    public static string IsMCADTestsMachineKey => @"HKEY_LOCAL_MACHINE\SOFTWARE\Melnotro\Builds\Melnotro MCADTests";

    public bool Login(string serverName, string userName, string password)
    {
      throw new InvalidOperationException();
    }

    public bool InitialPull(string serverProjectName)
    {
      throw new InvalidOperationException();
    }
    
    public void Push(string commentText)
    {
        try
        {
            autoTestService.AutomationAPIInProgress = true;
            errorHandlingService.ClearLog();
            // Waits for model initialization and for the pull command to appear before the push
            // comment is set.
            InitCoDesignerAsNeeded();

            mechatronicModule.MainViewModel.HomeViewModel.PushComment = commentText;

            mechatronicModule.MainViewModel.HomeViewModel.OnPostCommand();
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

            // The check is inside the try, so an empty or null name still resets the in-progress
            // flag through finally.
            if (String.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("The fileName is empty");
            }

            UserActionsData data = new UserActionsData();
            data.Parameters = new Dictionary<string, string>();
      
            // The lambda ignores its argument and captures data and fileName, so the save receives
            // an empty Parameters dictionary.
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
    
    public void StartRemoteServer(string addr)
    {
        try
        {
            RemoteActionsServer.StartServer(this, addr);
        }
        catch (Exception e)
        {
            // Any startup failure is logged and swallowed, so callers get no exception.
            // RemoteActionsServer.RemoteActions is assigned before Start, so it may already point
            // here.
            errorHandlingService.Logger.Error(e, "Failed to start server");
        }
    }

        public void StopRemoteServer()
        {
            RemoteActionsServer.StopServer();
        }

        /// <summary>
        /// Starts the initialization task only if nothing has started it yet, and waits for it;
        /// Wait rethrows a faulted task as AggregateException. It then polls every 100 ms until
        /// DefaultPullCommand is set and gives up after about 20 seconds without raising an error.
        /// </summary>
        private void InitCoDesignerAsNeeded()
        {
            if (mechatronicModule.ModelInitTask.Status == TaskStatus.Created)
            {
                mechatronicModule.ModelInitTask.Start();
            }

            mechatronicModule.ModelInitTask.Wait();
            DateTime start = DateTime.Now;
            while (mechatronicModule.MainViewModel.HomeViewModel.DefaultPullCommand == null && (DateTime.Now - start).Seconds < 20)
            {
                Thread.CurrentThread.Join(100);
            }
        }

        public List<string> Pull()
        {
          try
          {
            autoTestService.AutomationAPIInProgress = true;
            errorHandlingService.ClearLog();
            InitCoDesignerAsNeeded();

            mechatronicModule.MainViewModel.HomeViewModel.DefaultPullCommand.Execute(null);
          
          // A null PullChanges or Changes yields an empty list instead of null, and each change
          // becomes its ToString text.
          return mechatronicModule.MainViewModel.HomeViewModel.PullChanges?.Changes?.ToList().Select(c => c.ToString()).ToList() ?? new List<string>();
          }
          finally
          {
              autoTestService.AutomationAPIInProgress = false;
          }
        }

    public bool ApplyChanges()
    {
      try
      {
        autoTestService.AutomationAPIInProgress = true;
        errorHandlingService.ClearLog();
        InitCoDesignerAsNeeded();

        // Returns false without executing anything when no pulled changes are present.
        if (mechatronicModule.MainViewModel.HomeViewModel.PullChanges.Changes == null || !mechatronicModule.MainViewModel.HomeViewModel.PullChanges.Changes.Any())
        {
          return false;
        }

        mechatronicModule.MainViewModel.HomeViewModel.PullChanges.ApplyChangesCommand.Execute(null);

        return true;
      }
      finally
      {
        autoTestService.AutomationAPIInProgress = false;
      }
    }

    public bool IsActive()
    {
      return true;
    }

    public bool CloseCurrent()
    {
      throw new NotSupportedException();
    }

    public void Logout()
    {
      throw new InvalidOperationException();
    }

    public List<string> GetLastErrors()
    {
      // Keeps only ERROR and WARNING entries and returns their messages in the order the error
      // service lists them.
      return errorHandlingService.WarningsAndErrors.Where(e => e.Level == LogEntry.Status.ERROR || e.Level == LogEntry.Status.WARNING).Select(e => e.Message).ToList();
    }

    public void EnableCopper()
    {
      throw new NotSupportedException();
    }

    public void EnableVias()
    {
      throw new NotSupportedException();
    }
    
  }
}
