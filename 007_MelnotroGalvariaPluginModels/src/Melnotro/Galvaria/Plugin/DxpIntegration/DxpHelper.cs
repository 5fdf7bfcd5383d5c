using DXP;
using EDP;
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model.Workspaces;
using Melnotro.Galvaria.Plugin.BelrozaAPI;
using Melnotro.Galvaria.Plugin.Infrastructure;

namespace Melnotro.Galvaria.Plugin.DxpIntegration;

/// <summary>
/// The plug-in's access to the host (no part held it; written from its callers in the module, the
/// repository and the services): the workspace and its projects and documents, the portal sign-in, the
/// workspace-server connection (EDP.Utils' server manager from the host library EDMSInterface.dll), the
/// workspace lists of the "EDMSInterface" server module (whose commands Consts names), and the host commands and web pages the panel opens. Addresses of the quote service and of
/// the web pages are settings in the host options (server "Galvaria", section "Urls").
/// </summary>
public static class DxpHelper
{
    private const string EdmsModuleName = "EDMSInterface";
    private const string UrlsSection = "Urls";
    private const string PcbKind = "PCB";
    private const string DefaultBelrozaGraphqlUrl = "http://127.0.0.1:5000/graphql";

    #region Settings and pages

    /// <summary>
    /// The quote service address: the "BelrozaGraphqlUrl" setting, or a service on this machine.
    /// </summary>
    public static string GetBelrozaGraphqlUrl()
    {
        var url = ReadUrlSetting("BelrozaGraphqlUrl");
        return string.IsNullOrEmpty(url) ? DefaultBelrozaGraphqlUrl : url!;
    }

    public static void OpenA365LearnMorePage() => OpenPage("LearnMoreUrl");

    public static void ViewTermsOfServicePage() => OpenPage("TermsOfServiceUrl");

    public static void ViewPrivatePolicyPage() => OpenPage("PrivacyPolicyUrl");

    public static void OpenAllOrdersPage() => OpenPage("AllOrdersUrl");

    public static void ShowSignUpDialog() => OpenPage("SignUpUrl");

    private static void OpenPage(string settingName)
    {
        var url = ReadUrlSetting(settingName);
        if (!string.IsNullOrEmpty(url))
            ProcessHelper.SafeStartProcess(url);
    }

    private static string? ReadUrlSetting(string name)
    {
        var optionsManager = GlobalVars.Client?.GetOptionsManager();
        var reader = optionsManager?.GetOptionsReader(Consts.ServerModuleName, null);
        return reader?.ReadString(UrlsSection, name, null);
    }

    #endregion

    #region Feature, sign-in and connection

    /// <summary>
    /// Galvaria is offered to a signed-in user the quote service accepts: the portal session is exchanged
    /// for a service token, and no token means no Galvaria.
    /// </summary>
    public static async Task<bool> IsGalvariaFeatureAvailable()
    {
        if (!IsLoggedIn) return false;
        var token = await BelrozaToken.GetAsync();
        return !string.IsNullOrEmpty(token);
    }

    public static bool IsLoggedIn => GlobalVars.Client?.GetDXPMelnotroPortal()?.LoggedIn() == true;

    public static string GetSessionHandle() => GetServerManager()?.GetSessionID() ?? string.Empty;

    public static bool IsConnectedToServer => EDP.Utils.IsConnectedToServer();

    public static IEDMS_DiscoveryServiceManager? GetDiscoveryService() => GetServerManager()?.GetDiscoveryService();

    public static IVcsManager? GetVcsManager() => GetServerManager()?.Internal_GetVCSManager() as IVcsManager;

    public static void ShowSignInDialog() => RunCommand(Consts.GlobalCommand.SignInCommand);

    public static void LoginWithUI() => RunCommand(Consts.GlobalCommand.LoginWithUICommand);

    public static void LoginOnPremServer(IWorkspaceConnectionInfo connection)
    {
        var afs = GetAfsManager();
        if (afs != null)
            afs.LoginOnPremServer_Async(connection.Id, connection.Name);
        else
            RunCommand(Consts.GlobalCommand.LoginOnPremServerCommand, "VaultGUID=" + connection.Id);
    }

    public static void ShowCreateWorkspaceDialog() => GetAfsManager()?.AddNewWorkspace();

    /// <summary>
    /// Cloud projects are made available online in a workspace; other projects are converted to managed
    /// projects of the connected server.
    /// </summary>
    public static void ShowMakeAvailableOnlineDialog(WorkspaceConnectionType workspaceConnectionType)
    {
        RunCommand(workspaceConnectionType == WorkspaceConnectionType.Cloud
            ? Consts.GlobalCommand.MakeAvailableOnlineCommand
            : Consts.GlobalCommand.ConvertToManagedObjectCommand);
    }

    private static void RunCommand(string process, string parameters = "")
    {
        (GlobalVars.Client as IProcessLauncher)?.SendMessage(process, ref parameters, null);
    }

    private static IEDMS_DXPServerManager? GetServerManager() => EDP.Utils.GetDXPServerManager();

    private static IEDMS_AFSManager? GetAfsManager() => GlobalVars.Client?.GetServerModuleByName(EdmsModuleName) as IEDMS_AFSManager;

    #endregion

    #region Workspaces

    public static bool IsWorkspacesLoaded => GetAfsManager()?.GetIsWorkspacesLoaded() == true;

    public static IEnumerable<IEDMS_Vault> GetAfsServers() => Items<IEDMS_Vault>(GetAfsManager()?.GetOnPremServers());

    public static IEnumerable<IEDMS_UserWorkspaceInfo> GetCloudWorkspaces() => Items<IEDMS_UserWorkspaceInfo>(GetAfsManager()?.GetWorkspaces());

    public static string GetConnectedWorkspaceGuid() => GetServerManager()?.GetEnterpriseVault()?.GetVaultGUID() ?? string.Empty;

    public static bool IsCurrentConnectionWorkspace() => EDP.Utils.IsConnectedToWorkspace();

    public static bool GetIsWorkspace(string guid)
    {
        return !string.IsNullOrEmpty(guid) &&
               GetCloudWorkspaces().Any(w => string.Equals(w.GetSpaceSubscriptionGuid(), guid, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// The name of the on-premise server or cloud workspace with the given id, or null when none has it.
    /// </summary>
    public static string? GetWorkspaceHRID(string guid)
    {
        if (string.IsNullOrEmpty(guid)) return null;
        var server = GetAfsServers().FirstOrDefault(a => string.Equals(a.GetVaultGUID(), guid, StringComparison.OrdinalIgnoreCase));
        if (server != null) return server.GetHRID();
        return GetCloudWorkspaces().FirstOrDefault(w => string.Equals(w.GetSpaceSubscriptionGuid(), guid, StringComparison.OrdinalIgnoreCase))?.GetName();
    }

    public static string? GetFocusedProjectVaultHRID()
    {
        var project = GetFocusedProject() as IDXPProject;
        return project == null ? null : GetWorkspaceHRID(project.DM_VaultGUID());
    }

    private static IEnumerable<T> Items<T>(IInterfaceList? list) where T : class
    {
        if (list == null) yield break;
        for (int i = 0; i < list.GetCount(); i++)
            if (list.Get(i) is T item)
                yield return item;
    }

    #endregion

    #region Projects and documents

    private static IWorkspace? Workspace => GlobalVars.Client?.GetDXPWorkspace() as IWorkspace;

    public static IProject? GetFocusedProject() => Workspace?.Internal_DM_FocusedProject() as IProject;

    public static IProject? GetProjectByPath(string projectPath) => Workspace?.Internal_DM_GetProjectFromPath(projectPath) as IProject;

    /// <summary>
    /// The open project whose project file or one of whose documents is at the path.
    /// </summary>
    public static IProject? GetProjectByFilePath(string filePath)
    {
        var workspace = Workspace;
        if (workspace == null || string.IsNullOrEmpty(filePath)) return null;
        for (int i = 0; i < workspace.DM_ProjectCount(); i++)
        {
            if (workspace.Internal_DM_Projects(i) is not IProject project) continue;
            if (string.Equals(project.DM_ProjectFullPath(), filePath, StringComparison.OrdinalIgnoreCase))
                return project;
            for (int d = 0; d < project.DM_LogicalDocumentCount(); d++)
            {
                if (project.Internal_DM_LogicalDocuments(d) is IDocument document &&
                    string.Equals(document.DM_FullPath(), filePath, StringComparison.OrdinalIgnoreCase))
                    return project;
            }
        }
        return null;
    }

    public static bool IsFreeDocumentProject(IProject project)
    {
        var freeDocuments = Workspace?.Internal_DM_FreeDocumentsProject() as IProject;
        return freeDocuments != null && ReferenceEquals(freeDocuments, project);
    }

    public static string? GetFreeDocumentsProjectId() => (Workspace?.Internal_DM_FreeDocumentsProject() as IProject)?.DM_ManagedProjectGUID();

    public static bool IsPcbDocument(IServerDocument? document) =>
        document != null && string.Equals(document.GetKind(), PcbKind, StringComparison.OrdinalIgnoreCase);

    public static IServerDocument? GetFocusedPcbDocument()
    {
        var document = GlobalVars.Client?.GetCurrentView()?.GetOwnerDocument();
        return IsPcbDocument(document) ? document : null;
    }

    public static bool IsFocusedPcbDocument() => GetFocusedPcbDocument() != null;

    /// <summary>
    /// The project document at the path and its server document, opened (hidden) when not yet loaded.
    /// Both are null when no open project holds the path.
    /// </summary>
    public static (IDocument? WorkspaceDoc, IServerDocument? ServerDocument) LoadServerDocument(string path)
    {
        if (string.IsNullOrEmpty(path)) return (null, null);
        var project = GetProjectByFilePath(path);
        var document = project?.Internal_DM_GetDocumentFromPath(path) as IDocument;
        if (document == null) return (null, null);
        var serverDocument = IDocumentHelper.DM_ServerDocument(document)
                             ?? GlobalVars.Client?.OpenDocumentShowOrHide(document.DM_DocumentKind(), path, false);
        return (document, serverDocument);
    }

    /// <summary>
    /// Opens the layer stack manager of the board at the path.
    /// </summary>
    public static void OpenLayerStackManager(string boardFileName)
    {
        var document = GlobalVars.Client?.GetDocumentByPath(boardFileName);
        if (document != null)
            GlobalVars.Client!.ShowDocument(document);
        RunCommand("PCB:LayerStackManager");
    }

    #endregion
}
