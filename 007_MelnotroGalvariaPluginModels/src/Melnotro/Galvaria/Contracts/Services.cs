// Galvaria contracts (Melnotro.Galvaria.Contracts, an assembly no part holds): the repository, service and
// serializer interfaces the plug-in's Repository, Services and Serialization classes implement, with the
// members those classes declare.
using System.Collections.Generic;
using System.Threading.Tasks;
using DXP;
using EDP;
using Infrastructure.Messaging.Interfaces;
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using Melnotro.Galvaria.Contracts.Model.Validations;
using Melnotro.Galvaria.Contracts.Model.Workspaces;
using Melnotro.Galvaria.Contracts.Repositories;

namespace Melnotro.Galvaria.Contracts.Serialization
{
    /// <summary>
    /// Serializes any object to a string; indents defaults to true, so a caller that passes only
    /// the object asks for indented output.
    /// </summary>
    public interface ILogSerializer
    {
        string Serialize(object obj, bool indents = true);
    }
}

namespace Melnotro.Galvaria.Contracts.Services
{
    /// <summary>
    /// Every member returns void and takes only a name, plus an int or a bool for the two value
    /// members, so tracking gives callers nothing back to act on.
    /// </summary>
    public interface IAnalyticsMonitorService
    {
        void TrackFeature(string feature);
        void TrackFeatureStart(string feature);
        void TrackFeatureStop(string feature);
        void TrackFeatureCancel(string feature);
        void TrackValue(string name, int value);
        void TrackValueBoolean(string name, bool value);
    }

    public interface IIntegrationService
    {
        /// <summary>
        /// MainViewModel exposes this service as IntegrationService. IRepository declares a member
        /// of the same name, and so does DxpHelper, which opens the page stored under the
        /// LearnMoreUrl setting and does nothing when that setting is empty.
        /// </summary>
        void OpenA365LearnMorePage();
    }

    public interface IDesignDataProviderService
    {
        /// <summary>
        /// This call is synchronous and is handed the repository by its caller, unlike
        /// IRepository.GetProjectDesignData, which is awaited and takes only the project.
        /// </summary>
        IProjectDesignData GetProjectDesignData(IProjectInfo projectInfo, IRepository repository);
    }

    public interface IProjectInfoProviderService
    {
        /// <summary>
        /// There are four ways to reach an IProjectInfo: the current project, a project file path,
        /// a host project or a server document.
        /// </summary>
        IProjectInfo GetCurrentProjectInfo();
        IProjectInfo GetProjectInfo(string projectFilePath);
        IProjectInfo GetProjectInfo(IProject project);
        IProjectInfo GetProjectInfo(IServerDocument document);
        /// <summary>
        /// force defaults to false, so a caller that wants the forced behaviour must pass true
        /// explicitly.
        /// </summary>
        void FillProjectDocumentsPath(IProject project, IProjectInfo info, bool force = false);
    }

    public interface IRapidQuoteRequestService
    {
        /// <summary>
        /// The result is nullable, so callers must handle a request that yields no response;
        /// IRepository.GetRapidQuote declares no such null.
        /// </summary>
        Task<IRapidQuoteResponse?> RequestQuote(IRepository repository, IProjectInfo projectInfo, IProjectDesignData projectDesignData);
    }

    public interface IDesignValidatorService
    {
        /// <summary>
        /// Returns a plain IEnumerable, where IRepository.GetProjectViolations returns an array.
        /// </summary>
        Task<IEnumerable<IViolationInfo>> ValidateDesign(IProjectInfo projectInfo, IRepository repository);
    }
}

namespace Melnotro.Galvaria.Contracts.Repositories
{
    /// <summary>
    /// The panel view models reach the project through this gateway: ProjectViewModel quotes,
    /// validates, submits and lists orders through it, and BomIssuesViewModel reads the BOM issues
    /// address from it.
    /// </summary>
    public interface IRepository
    {
        void RunDrcCheck(IProjectInfo projectInfo);
        Task<byte[]> GetGetPreviewImageAsync(IProjectInfo projectInfo);
        void UpdateBoardPreferences(IProjectInfo projectInfo, IBoardPreferences boardPreferences);
        /// <summary>
        /// ProjectViewModel assigns the awaited array straight to Orders, both after each submit
        /// and from the list-orders command.
        /// </summary>
        Task<ISubmittedOrder[]> LoadSubmittedOrdersInfo(IProjectInfo projectInfo);
        Task<IProjectDesignData> GetProjectDesignData(IProjectInfo projectInfo);
        /// <summary>
        /// ProjectViewModel awaits this first in a quote and reads the result through null checks
        /// throughout.
        /// </summary>
        Task<IRapidQuoteResponse> GetRapidQuote(IProjectInfo projectInfo);
        Task<IEnumerable<string>> GetPartIdsFromAlnevioIds(IEnumerable<string> alnevioIds);
        /// <summary>
        /// ProjectViewModel appends these after the quote's own violations.
        /// </summary>
        Task<IViolationInfo[]> GetProjectViolations(IProjectInfo projectInfo);
        IList<string> GetProjectFiles(string projectFullPath);
        string GetSessionId();
        string GetBelrozaProjectId(IProjectInfo projectInfo);
        string GetBelrozaComponentId(IProjectInfo projectInfo, string revisionGuid, string componentName);
        IViolationInfo CreateEmptyBomViolation();
        string CommitProject(IProjectInfo projectInfo, string comment);
        /// <summary>
        /// ProjectViewModel reloads the orders list once this task finishes.
        /// </summary>
        Task SubmitOrder(IProjectInfo projectInfo);
        IProjectInfo GetProjectInfo(IProject project);
        void SetBoardsCount(IProjectInfo projectInfo, int count);
        void SetRapidQuoteRequestInfo(IProjectInfo projectInfo, IRapidQuoteResponse quoteResponse);
        void SetProjectDesignData(IProjectInfo projectInfo, IProjectDesignData projectDesignData);
        string GetCurrentProjectUnitSystem(IProjectInfo projectInfo);
        bool IsProjectStateChanged(IProjectInfo projectInfo);
        bool IsSourceDocumentIsLoaded(IProjectInfo projectInfo);
        /// <summary>
        /// ProjectViewModel passes here only the violations from GetProjectViolations, not those
        /// the quote carries, together with the quote's HasBomViolations flag.
        /// </summary>
        void ReportViolations(IProjectInfo projectInfo, IViolationInfo[] violations, bool hasBomViolations);
        (IDocument WorkspaceDoc, IServerDocument ServerDocument) TryActualizeProjectDocumentPath(IProjectInfo projectInfo);
        /// <summary>
        /// BomIssuesViewModel.Url calls this on every read, with a project that may be null.
        /// </summary>
        string GetBomIssuesUrl(IProjectInfo projectInfo);
        /// <summary>
        /// ProjectViewModel appends this single violation at the end of its list whenever the quote
        /// reports BOM violations, handing over its own messenger.
        /// </summary>
        IViolationInfo CreateBomViolation(IProjectInfo projectInfo, IMessenger messenger);
        void ShowBomIssuesView(IProjectInfo projectInfo, IMessenger messenger);
        /// <summary>
        /// featureClass defaults to null.
        /// </summary>
        void ReportFeature(string featureName, string featureClass = null);
        bool GetUserAgreeWithTermsOfService();
        void SetUserAgreeWithTermsOfService(bool value);
        /// <summary>
        /// ProjectViewModel calls this with its ProjectInfo, which is still null until
        /// SetProjectInfo has run.
        /// </summary>
        ConnectionState GetConnectionState(IProjectInfo projectInfo);
        void ShowSignInDialog();
        void ShowSignUpDialog();
        void OpenA365LearnMorePage();
        void ViewTermsOfServicePage();
        void ViewPrivatePolicyPage();
        void ShowCreateWorkspaceDialog();
        void LoginWithUI();
        IList<IWorkspaceConnectionInfo> GetAvailableWorkspaceConnections();
        void LoginToWorkspace(IWorkspaceConnectionInfo connection);
        void LoginOnPremServer(IWorkspaceConnectionInfo connection);
        IWorkspaceConnectionInfo CreateWorkspaceConnection(IProjectInfo projectInfo);
        void ShowMakeAvailableOnlineDialog(WorkspaceConnectionType workspaceConnectionType);
        bool IsCurrentConnectionWorkspace();
        string GetConnectedWorkspaceGuid();
        void OpenAllOrdersPage();
        /// <summary>
        /// ProjectViewModel.OpenOrderCommand is bound directly to this method, so it receives
        /// whatever command parameter the view passes.
        /// </summary>
        void OpenOrderInfo(ISubmittedOrder order);
    }
}
