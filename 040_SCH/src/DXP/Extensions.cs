/*
 * Adds typed extension methods over host interfaces whose own members take and return untyped
 * values. Arguments declared as specific interfaces are widened to object, and enum arguments are
 * converted to int. Object results are narrowed with the as operator, while int results are turned
 * back into enums by an explicit cast. Each helper makes one forwarding call and keeps no state,
 * so call order and side effects are those of the wrapped member. Getters map to an Internal_
 * member, while setters and actions reuse the wrapped member's own name. ref and out parameters
 * pass straight through.
 */
using System;

namespace DXP;

/// <summary>
/// Typed overloads for the two vault commands. Both take the view as IServerDocumentView and
/// forward it unchanged apart from widening it to object.
/// </summary>
public static class IEDMSItemEditorCommandsHelper
{
    /// <summary>
    /// argParameters is passed by reference, so any change the wrapped command makes to the
    /// parameter string is visible to the caller after return. The inner call has an object
    /// argument, and C# prefers an applicable instance member over any extension method. That call
    /// therefore binds to the interface's own member rather than recursing into this helper.
    /// </summary>
    public static void Command_LinkToReleaseVault(this IEDMSItemEditorCommands edmsitemeditorcommandsIntf, IServerDocumentView argView, ref string argParameters)
    {
        object i = argView;
        edmsitemeditorcommandsIntf.Command_LinkToReleaseVault(i, ref argParameters);
    }

    /// <summary>
    /// Uses the same pattern as the link command: the view is widened to object and argParameters
    /// is shared by reference with the wrapped command.
    /// </summary>
    public static void Command_ReleaseToVault(this IEDMSItemEditorCommands edmsitemeditorcommandsIntf, IServerDocumentView argView, ref string argParameters)
    {
        object i = argView;
        edmsitemeditorcommandsIntf.Command_ReleaseToVault(i, ref argParameters);
    }
}

public static class IReleasedItemDocumentHelper
{
    /// <summary>
    /// Forwards the vault as object and the item GUID string unchanged. Neither value is checked
    /// here, so a null vault or an empty GUID reaches the wrapped member exactly as given.
    /// </summary>
    public static void SetState_Item(this IReleasedItemDocument releaseditemdocumentIntf, IEDMS_Vault argVault, string argItemGUID)
    {
        object i = argVault;
        releaseditemdocumentIntf.SetState_Item(i, argItemGUID);
    }

    /// <summary>
    /// Widens the notification to object. A null argNotification is forwarded as a null object
    /// reference.
    /// </summary>
    public static void Notify(this IReleasedItemDocument releaseditemdocumentIntf, INotification argNotification)
    {
        object i = argNotification;
        releaseditemdocumentIntf.Notify(i);
    }
}

public static class IPluginsRegistryItemHelper
{
    /// <summary>
    /// The explicit cast from int to enum never fails. An int that matches no named TPluginsStatus
    /// member still becomes a TPluginsStatus holding that number, so a switch over the named
    /// members would fall through to its default case.
    /// </summary>
    public static TPluginsStatus GetStatus(this IPluginsRegistryItem pluginsregistryitemIntf)
    {
        return (TPluginsStatus)pluginsregistryitemIntf.Internal_GetStatus();
    }

    /// <summary>
    /// Converts the enum to its numeric value with an explicit cast, and that int is what the
    /// wrapped SetStatus receives.
    /// </summary>
    public static void SetStatus(this IPluginsRegistryItem pluginsregistryitemIntf, TPluginsStatus argValue)
    {
        int i = (int)argValue;
        pluginsregistryitemIntf.SetStatus(i);
    }

    /// <summary>
    /// Narrowing with as returns null both when Internal_GetPlatformVersions returns null and when
    /// its result does not implement IPluginsPlatformVersions. A type mismatch raises no exception;
    /// it shows up only as a null return.
    /// </summary>
    public static IPluginsPlatformVersions GetPlatformVersions(this IPluginsRegistryItem pluginsregistryitemIntf)
    {
        return pluginsregistryitemIntf.Internal_GetPlatformVersions() as IPluginsPlatformVersions;
    }

    /// <summary>
    /// The auto-run action enum is sent as its int value.
    /// </summary>
    public static void StartAutoRun(this IPluginsRegistryItem pluginsregistryitemIntf, TPluginAutoRunAction argutoRunAction)
    {
        int i = (int)argutoRunAction;
        pluginsregistryitemIntf.StartAutoRun(i);
    }
}

public static class IPluginsRegistryHelper
{
    /// <summary>
    /// argIndex is forwarded without any range check, so handling of a bad index is up to
    /// Internal_GetItem. A result that is not an IPluginsRegistryItem comes back as null.
    /// </summary>
    public static IPluginsRegistryItem GetItem(this IPluginsRegistry pluginsregistryIntf, int argIndex)
    {
        return pluginsregistryIntf.Internal_GetItem(argIndex) as IPluginsRegistryItem;
    }

    /// <summary>
    /// Widens the item to object. Items returned by GetItem, FindItemByGUID or
    /// CreatePluginsRegistryItem are already typed and can be passed here as they are.
    /// </summary>
    public static void AddItem(this IPluginsRegistry pluginsregistryIntf, IPluginsRegistryItem argPluginRegistryItem)
    {
        object i = argPluginRegistryItem;
        pluginsregistryIntf.AddItem(i);
    }

    /// <summary>
    /// Uses the same widening as AddItem, forwarding the item to the wrapped RemoveItem.
    /// </summary>
    public static void RemoveItem(this IPluginsRegistry pluginsregistryIntf, IPluginsRegistryItem argPluginRegistryItem)
    {
        object i = argPluginRegistryItem;
        pluginsregistryIntf.RemoveItem(i);
    }

    /// <summary>
    /// A null return covers two cases: a null from Internal_FindItemByGUID, and a result of another
    /// type removed by as. The caller cannot tell these apart from the return value alone.
    /// </summary>
    public static IPluginsRegistryItem FindItemByGUID(this IPluginsRegistry pluginsregistryIntf, string argGUID)
    {
        return pluginsregistryIntf.Internal_FindItemByGUID(argGUID) as IPluginsRegistryItem;
    }

    /// <summary>
    /// Widens the item to object and forwards it to the wrapped UpdateItem.
    /// </summary>
    public static void UpdateItem(this IPluginsRegistry pluginsregistryIntf, IPluginsRegistryItem argPluginRegistryItem)
    {
        object i = argPluginRegistryItem;
        pluginsregistryIntf.UpdateItem(i);
    }

    /// <summary>
    /// Only calls Internal_CreatePluginsRegistryItem and narrows the result; this method does not
    /// call AddItem itself.
    /// </summary>
    public static IPluginsRegistryItem CreatePluginsRegistryItem(this IPluginsRegistry pluginsregistryIntf)
    {
        return pluginsregistryIntf.Internal_CreatePluginsRegistryItem() as IPluginsRegistryItem;
    }

    /// <summary>
    /// Follows the same lookup and null pattern as FindItemByGUID, but keyed by argHRID.
    /// </summary>
    public static IPluginsRegistryItem FindItemByHRID(this IPluginsRegistry pluginsregistryIntf, string argHRID)
    {
        return pluginsregistryIntf.Internal_FindItemByHRID(argHRID) as IPluginsRegistryItem;
    }
}

public static class IEDMS_ConfigurationHelper
{
    /// <summary>
    /// Narrows the result to IEDMS_ConfigurationItem with as, returning null when the result is
    /// missing or of another type.
    /// </summary>
    public static IEDMS_ConfigurationItem Preferences(this IEDMS_Configuration edms_configurationIntf)
    {
        return edms_configurationIntf.Internal_Preferences() as IEDMS_ConfigurationItem;
    }

    /// <summary>
    /// The index is forwarded unchecked. Templates, out jobs and Preferences all come back typed as
    /// IEDMS_ConfigurationItem.
    /// </summary>
    public static IEDMS_ConfigurationItem GetTemplate(this IEDMS_Configuration edms_configurationIntf, int argIndex)
    {
        return edms_configurationIntf.Internal_GetTemplate(argIndex) as IEDMS_ConfigurationItem;
    }

    /// <summary>
    /// Same pattern as GetTemplate, but reads through Internal_GetOutJob.
    /// </summary>
    public static IEDMS_ConfigurationItem GetOutJob(this IEDMS_Configuration edms_configurationIntf, int argIndex)
    {
        return edms_configurationIntf.Internal_GetOutJob(argIndex) as IEDMS_ConfigurationItem;
    }

    /// <summary>
    /// Combines both conversions used here: the TConfigItemType argument goes in as an int, and the
    /// result comes out narrowed with as.
    /// </summary>
    public static IEDMS_ConfigurationItem SelectItem(this IEDMS_Configuration edms_configurationIntf, TConfigItemType argItemType)
    {
        int i = (int)argItemType;
        return edms_configurationIntf.Internal_SelectItem(i) as IEDMS_ConfigurationItem;
    }
}

public static class IDMS_ConfigurationManagerHelper
{
    /// <summary>
    /// Returns the configuration narrowed to IEDMS_Configuration. The IEDMS_ConfigurationHelper
    /// extensions above can then be called on it directly.
    /// </summary>
    public static IEDMS_Configuration Configuration(this IDMS_ConfigurationManager dms_configurationmanagerIntf)
    {
        return dms_configurationmanagerIntf.Internal_Configuration() as IEDMS_Configuration;
    }

    /// <summary>
    /// Obsolete without a message or error flag, so each call compiles with a warning rather than
    /// an error; the forwarding still runs.
    /// </summary>
    [Obsolete]
    public static void SetConfigurationVault(this IDMS_ConfigurationManager dms_configurationmanagerIntf, IEDMS_Vault argValue)
    {
        object i = argValue;
        dms_configurationmanagerIntf.SetConfigurationVault(i);
    }

    [Obsolete]
    public static IEDMS_Vault GetConfigurationVault(this IDMS_ConfigurationManager dms_configurationmanagerIntf)
    {
        return dms_configurationmanagerIntf.Internal_GetConfigurationVault() as IEDMS_Vault;
    }

    /// <summary>
    /// Narrows the untyped result of Internal_GetConfigurationList to IInterfaceList with as.
    /// </summary>
    public static IInterfaceList GetConfigurationList(this IDMS_ConfigurationManager dms_configurationmanagerIntf)
    {
        return dms_configurationmanagerIntf.Internal_GetConfigurationList() as IInterfaceList;
    }
}

public static class ICommentedDocumentHelper
{
    /// <summary>
    /// Widens the thread holder to object. GetActiveCommentThread below reads back through a
    /// separate Internal_ member.
    /// </summary>
    public static void SetActiveCommentThread(this ICommentedDocument commenteddocumentIntf, IEDMS_CommentThreadHolder argCommentThread)
    {
        object i = argCommentThread;
        commenteddocumentIntf.SetActiveCommentThread(i);
    }

    /// <summary>
    /// Returns null when Internal_GetActiveCommentThread gives null or an object that is not an
    /// IEDMS_CommentThreadHolder.
    /// </summary>
    public static IEDMS_CommentThreadHolder GetActiveCommentThread(this ICommentedDocument commenteddocumentIntf)
    {
        return commenteddocumentIntf.Internal_GetActiveCommentThread() as IEDMS_CommentThreadHolder;
    }

    /// <summary>
    /// Widens the holder to object and forwards it to the wrapped AddCommentThread.
    /// </summary>
    public static void AddCommentThread(this ICommentedDocument commenteddocumentIntf, IEDMS_CommentThreadHolder argCommentThread)
    {
        object i = argCommentThread;
        commenteddocumentIntf.AddCommentThread(i);
    }

    /// <summary>
    /// The index passes through unchecked, and the result is narrowed with as.
    /// </summary>
    public static IEDMS_CommentThreadHolder GetCommentThread(this ICommentedDocument commenteddocumentIntf, int argIndex)
    {
        return commenteddocumentIntf.Internal_GetCommentThread(argIndex) as IEDMS_CommentThreadHolder;
    }

    /// <summary>
    /// The bool comes straight from the wrapped member; this helper adds no meaning to true or
    /// false.
    /// </summary>
    public static bool SelectCommentThread(this ICommentedDocument commenteddocumentIntf, IEDMS_CommentThreadHolder argCommentThread)
    {
        object i = argCommentThread;
        return commenteddocumentIntf.SelectCommentThread(i);
    }

    /// <summary>
    /// Looks up by argThreadGUID with the same null-on-mismatch narrowing as the other getters.
    /// </summary>
    public static IEDMS_CommentThreadHolder GetCommentThreadByGUID(this ICommentedDocument commenteddocumentIntf, string argThreadGUID)
    {
        return commenteddocumentIntf.Internal_GetCommentThreadByGUID(argThreadGUID) as IEDMS_CommentThreadHolder;
    }
}

public static class IVcsBasedProjectCommandsHelper
{
    /// <summary>
    /// Widens project, vault and file names to object in parameter order, and passes the three
    /// strings unchanged. All three widened values share type object, so swapping them would still
    /// compile; only this order keeps them correct.
    /// </summary>
    public static bool AddProjectToVCSNoUI(this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf, IVcsProject argVCSProject, IVcsDesignVault argDesignVault, IVcsFileNames argFileNames, string argProject, string argProjectVCSPath, string argComment)
    {
        object i = argVCSProject;
        object j = argDesignVault;
        object q = argFileNames;
        return vcsbasedprojectcommandsIntf.AddProjectToVCSNoUI(i, j, q, argProject, argProjectVCSPath, argComment);
    }

    /// <summary>
    /// Only the project and the vault are widened; the file name and VCS path strings pass through.
    /// </summary>
    public static void AddProjectFolderToVCS(this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf, IVcsProject argVCSProject, IVcsDesignVault argDesignVault, string argProjectFileName, string argProjectVCSPath)
    {
        object i = argVCSProject;
        object j = argDesignVault;
        vcsbasedprojectcommandsIntf.AddProjectFolderToVCS(i, j, argProjectFileName, argProjectVCSPath);
    }

    /// <summary>
    /// Only the design vault needs widening. The local path, VCS path, relative path and
    /// argRevisionID follow in that order.
    /// </summary>
    public static void CheckoutProjectNoUI(this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf, IVcsDesignVault argDesignVault, string argLocalPath, string argVCSPath, string argRelPath, int argRevisionID)
    {
        object i = argDesignVault;
        vcsbasedprojectcommandsIntf.CheckoutProjectNoUI(i, argLocalPath, argVCSPath, argRelPath, argRevisionID);
    }

    public static void CommitProject(this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf, IVcsProject argVCSProject, string argProject)
    {
        object i = argVCSProject;
        vcsbasedprojectcommandsIntf.CommitProject(i, argProject);
    }

    /// <summary>
    /// argEnabled receives whatever Internal_GetVcsProvider writes, and the returned provider is
    /// narrowed separately. A null result therefore does not by itself say anything about
    /// argEnabled.
    /// </summary>
    public static IVcsProvider GetVcsProvider(this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf, int argIndex, out bool argEnabled)
    {
        return vcsbasedprojectcommandsIntf.Internal_GetVcsProvider(argIndex, out argEnabled) as IVcsProvider;
    }

    /// <summary>
    /// Converts three enums to int. The wrapped member takes three ints in the order provider type,
    /// create kind, repository type, so the distinct enum types here are what stop them being
    /// swapped.
    /// </summary>
    public static bool AddVCSRepository(this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf, string argRepositoryName, string argRepositoryPath, string argManagedRepositoryGUID, string argWorkingCopyDir, TProviderType argProviderType, TCreateKind argCreateKind, TRepositoryType argRepositoryType)
    {
        int i = (int)argProviderType;
        int j = (int)argCreateKind;
        int q = (int)argRepositoryType;
        return vcsbasedprojectcommandsIntf.AddVCSRepository(argRepositoryName, argRepositoryPath, argManagedRepositoryGUID, argWorkingCopyDir, i, j, q);
    }

    /// <summary>
    /// Returns the design vault for argRepositoryGUID narrowed with as, so null when absent or of
    /// another type.
    /// </summary>
    public static IVcsDesignVault GetDesignVaultByGUID(this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf, string argRepositoryGUID)
    {
        return vcsbasedprojectcommandsIntf.Internal_GetDesignVaultByGUID(argRepositoryGUID) as IVcsDesignVault;
    }

    /// <summary>
    /// argProjectVCSPath goes by reference, so the wrapped member can read the current path and
    /// write back a new one. Its bool result is returned unchanged.
    /// </summary>
    public static bool SelectRepositoryPath(this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf, IVcsDesignVault argDesignVault, ref string argProjectVCSPath)
    {
        object i = argDesignVault;
        return vcsbasedprojectcommandsIntf.SelectRepositoryPath(i, ref argProjectVCSPath);
    }

    /// <summary>
    /// Works like GetDesignVaultByGUID but is keyed by a repository path string.
    /// </summary>
    public static IVcsDesignVault GetDesignVaultByPath(this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf, string argRepositoryPath)
    {
        return vcsbasedprojectcommandsIntf.Internal_GetDesignVaultByPath(argRepositoryPath) as IVcsDesignVault;
    }
}

public static class IULB_URLResultHelper
{
    /// <summary>
    /// Getter paired with SetURLs below. It narrows to IStrings and returns null on a type
    /// mismatch.
    /// </summary>
    public static IStrings GetURLs(this IULB_URLResult ulb_urlresultIntf)
    {
        return ulb_urlresultIntf.Internal_GetURLs() as IStrings;
    }

    /// <summary>
    /// Widens the IStrings value to object before forwarding.
    /// </summary>
    public static void SetURLs(this IULB_URLResult ulb_urlresultIntf, IStrings argValue)
    {
        object i = argValue;
        ulb_urlresultIntf.SetURLs(i);
    }
}

public static class IEDMS_CommentThreadHelper
{
    /// <summary>
    /// Forwards the comment index unchecked and narrows the result to IEDMS_Comment.
    /// </summary>
    public static IEDMS_Comment GetComment(this IEDMS_CommentThread edms_commentthreadIntf, int argIndex)
    {
        return edms_commentthreadIntf.Internal_GetComment(argIndex) as IEDMS_Comment;
    }
}

public static class IEDMS_CommentsServiceHelper
{
    /// <summary>
    /// argErrorMsg is an out string written by Internal_GetThread. The thread is narrowed
    /// separately, so whether a null thread comes with a message depends on the wrapped member.
    /// </summary>
    public static IEDMS_CommentThread GetThread(this IEDMS_CommentsService edms_commentsserviceIntf, int argIndex, string argManagedProjectGUID, out string argErrorMsg)
    {
        return edms_commentsserviceIntf.Internal_GetThread(argIndex, argManagedProjectGUID, out argErrorMsg) as IEDMS_CommentThread;
    }

    /// <summary>
    /// Uses the same out-message pattern as GetThread, returning the holders narrowed to
    /// IInterfaceList.
    /// </summary>
    public static IInterfaceList GetThreadHolders(this IEDMS_CommentsService edms_commentsserviceIntf, string argManagedProjectGUID, out string argErrorMsg)
    {
        return edms_commentsserviceIntf.Internal_GetThreadHolders(argManagedProjectGUID, out argErrorMsg) as IInterfaceList;
    }

    /// <summary>
    /// Narrows the comments service preferences with as.
    /// </summary>
    public static IEDMS_CommentsServicePreferences Preferences(this IEDMS_CommentsService edms_commentsserviceIntf)
    {
        return edms_commentsserviceIntf.Internal_Preferences() as IEDMS_CommentsServicePreferences;
    }
}

public static class IEDMS_VCSManagerHelper
{
    /// <summary>
    /// Both enum getters cast an int straight to the enum, so an index result that matches no named
    /// member still becomes a value of that enum.
    /// </summary>
    public static TRepositoryType GetVCSRepositoryType(this IEDMS_VCSManager edms_vcsmanagerIntf, int argIndex)
    {
        return (TRepositoryType)edms_vcsmanagerIntf.Internal_GetVCSRepositoryType(argIndex);
    }

    /// <summary>
    /// Same cast as GetVCSRepositoryType, but yields TProviderType.
    /// </summary>
    public static TProviderType GetVCSProviderType(this IEDMS_VCSManager edms_vcsmanagerIntf, int argIndex)
    {
        return (TProviderType)edms_vcsmanagerIntf.Internal_GetVCSProviderType(argIndex);
    }

    /// <summary>
    /// Returns null when no IVCSRepository comes back for argGUID.
    /// </summary>
    public static IVCSRepository GetVCSRepositoryByGUID(this IEDMS_VCSManager edms_vcsmanagerIntf, string argGUID)
    {
        return edms_vcsmanagerIntf.Internal_GetVCSRepositoryByGUID(argGUID) as IVCSRepository;
    }

    /// <summary>
    /// Like GetVCSRepositoryByGUID, but keyed by index with no range check here.
    /// </summary>
    public static IVCSRepository GetVCSRepositoryByIndex(this IEDMS_VCSManager edms_vcsmanagerIntf, int argIndex)
    {
        return edms_vcsmanagerIntf.Internal_GetVCSRepositoryByIndex(argIndex) as IVCSRepository;
    }
}

/// <summary>
/// Typed accessors for services reached through the server manager. Each getter calls its Internal_
/// counterpart once per call and caches nothing, so repeated calls repeat the underlying call.
/// </summary>
public static class IEDMS_DXPServerManagerHelper
{
    public static IEDMS_DiscoveryServiceManager GetDiscoveryService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetDiscoveryService() as IEDMS_DiscoveryServiceManager;
    }

    public static IEDMS_CommentsService GetCommentsService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetCommentsService() as IEDMS_CommentsService;
    }

    public static IEDMS_ManagedProjectsService GetProjectsService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetProjectsService() as IEDMS_ManagedProjectsService;
    }

    public static IDMS_ConfigurationManager GetConfigManager(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetConfigManager() as IDMS_ConfigurationManager;
    }

    public static IEDMS_DXPServerUserInfo GetUserInfo(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetUserInfo() as IEDMS_DXPServerUserInfo;
    }

    public static IEDMS_Vault GetEnterpriseVault(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetEnterpriseVault() as IEDMS_Vault;
    }

    public static IEDMS_VCSManager GetVCSManager(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetVCSManager() as IEDMS_VCSManager;
    }

    public static IEDMS_NotificationService GetNotificationService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetNotificationService() as IEDMS_NotificationService;
    }

    public static IEDMS_SimpleLockService GetSimpleLockService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetSimpleLockService() as IEDMS_SimpleLockService;
    }

    public static IEDMS_LibraryService GetLibraryService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetLibraryService() as IEDMS_LibraryService;
    }

    public static IEDMS_EDS GetEDS(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetEDS() as IEDMS_EDS;
    }

    public static IEDMS_TaskService GetTaskService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetTaskService() as IEDMS_TaskService;
    }

    public static IEDMS_SettingsService GetSettingsService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetSettingsService() as IEDMS_SettingsService;
    }

    public static IEDMS_SearchTemplatesService GetSearchTemplatesService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetSearchTemplatesService() as IEDMS_SearchTemplatesService;
    }

    public static IEDMS_PlmSyncService GetPlmSyncService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetPlmSyncService() as IEDMS_PlmSyncService;
    }

    /// <summary>
    /// The only accessor in this class that takes an argument. argGroupGUID is forwarded unchanged
    /// and the result is narrowed to IStrings.
    /// </summary>
    public static IStrings GetUsersInGroup(this IEDMS_DXPServerManager edms_dxpservermanagerIntf, string argGroupGUID)
    {
        return edms_dxpservermanagerIntf.Internal_GetUsersInGroup(argGroupGUID) as IStrings;
    }

    public static IEDM_ShareManager GetShareManager(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetShareManager() as IEDM_ShareManager;
    }

    public static IEDMS_DictionariesManagerWrapper GetDictionariesManagerWrapper(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
    {
        return edms_dxpservermanagerIntf.Internal_GetDictionariesManagerWrapper() as IEDMS_DictionariesManagerWrapper;
    }
}

public static class IEDesignData_VcsBasedProjectActionsHelper
{
    /// <summary>
    /// Unlike AddProjectToVCSNoUI it takes no file-name list, only a project file name string.
    /// Project and vault are widened in that order.
    /// </summary>
    public static bool AddProjectToVCS(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsProject argVCSProject, IVcsDesignVault argDesignVault, string argProjectFileName, string argProjectVCSPath, string argComment)
    {
        object i = argVCSProject;
        object j = argDesignVault;
        return edesigndata_vcsbasedprojectactionsIntf.AddProjectToVCS(i, j, argProjectFileName, argProjectVCSPath, argComment);
    }

    /// <summary>
    /// Matches IVcsBasedProjectCommandsHelper.AddProjectFolderToVCS in parameters and widening.
    /// </summary>
    public static void AddProjectFolderToVCS(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsProject argVCSProject, IVcsDesignVault argDesignVault, string argProjectFileName, string argProjectVCSPath)
    {
        object i = argVCSProject;
        object j = argDesignVault;
        edesigndata_vcsbasedprojectactionsIntf.AddProjectFolderToVCS(i, j, argProjectFileName, argProjectVCSPath);
    }

    /// <summary>
    /// The order differs from CheckoutProjectNoUI. Here the VCS path comes before the working copy
    /// directory, while there the local path comes first. Both are plain strings, so a swap
    /// compiles.
    /// </summary>
    public static void CheckOut(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsDesignVault argVcsDesignVault, string argProjectVCSPath, string argWorkingCopyDir, string argRelPath, int argRevisionId)
    {
        object i = argVcsDesignVault;
        edesigndata_vcsbasedprojectactionsIntf.CheckOut(i, argProjectVCSPath, argWorkingCopyDir, argRelPath, argRevisionId);
    }

    /// <summary>
    /// Widens the VCS project to object and passes argProject unchanged.
    /// </summary>
    public static void CommitProject(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsProject argVCSProject, string argProject)
    {
        object i = argVCSProject;
        edesigndata_vcsbasedprojectactionsIntf.CommitProject(i, argProject);
    }

    /// <summary>
    /// Every out parameter, including the typed argVcsDesignVault, is forwarded directly. Out
    /// arguments must match the wrapped parameter type exactly, so that vault is not widened as the
    /// inputs are.
    /// </summary>
    public static bool OpenDialog(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, out IVcsDesignVault argVcsDesignVault, out string argProjectName, out string argWorkingCopyDir, out string argProjectRepositoryPath, out string argManagedProjectGUID, out string argProjectType)
    {
        return edesigndata_vcsbasedprojectactionsIntf.OpenDialog(out argVcsDesignVault, out argProjectName, out argWorkingCopyDir, out argProjectRepositoryPath, out argManagedProjectGUID, out argProjectType);
    }

    /// <summary>
    /// Obsolete with a warning only. ConvertDialogEx below takes a ref parameter string in place of
    /// argProjectName.
    /// </summary>
    [Obsolete]
    public static bool ConvertDialog(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, string argProjectName, out IVcsDesignVault argVcsDesignVault)
    {
        return edesigndata_vcsbasedprojectactionsIntf.ConvertDialog(argProjectName, out argVcsDesignVault);
    }

    /// <summary>
    /// Same three int conversions and order as IVcsBasedProjectCommandsHelper.AddVCSRepository.
    /// </summary>
    public static bool AddVCSRepository(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, string argRepositoryName, string argRepositoryPath, string argManagedRepositoryGUID, string argWorkingCopyDir, TProviderType argProviderType, TCreateKind argCreateKind, TRepositoryType argRepositoryType)
    {
        int i = (int)argProviderType;
        int j = (int)argCreateKind;
        int q = (int)argRepositoryType;
        return edesigndata_vcsbasedprojectactionsIntf.AddVCSRepository(argRepositoryName, argRepositoryPath, argManagedRepositoryGUID, argWorkingCopyDir, i, j, q);
    }

    /// <summary>
    /// Maps to Internal_FindDesignVaultByName, returning null when the result is not an
    /// IVcsDesignVault.
    /// </summary>
    public static IVcsDesignVault FindDesignVaultByName(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, string argName)
    {
        return edesigndata_vcsbasedprojectactionsIntf.Internal_FindDesignVaultByName(argName) as IVcsDesignVault;
    }

    /// <summary>
    /// Maps to a different member, Internal_GetDesignVaultByName, but uses the same
    /// null-on-mismatch narrowing.
    /// </summary>
    public static IVcsDesignVault GetDesignVaultByName(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, string argName)
    {
        return edesigndata_vcsbasedprojectactionsIntf.Internal_GetDesignVaultByName(argName) as IVcsDesignVault;
    }

    /// <summary>
    /// Same widening of project, vault and file names as the other AddProjectToVCSNoUI helper.
    /// </summary>
    public static bool AddProjectToVCSNoUI(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsProject argVCSProject, IVcsDesignVault argDesignVault, IVcsFileNames argFileNames, string argProject, string argProjectVCSPath, string argComment)
    {
        object i = argVCSProject;
        object j = argDesignVault;
        object q = argFileNames;
        return edesigndata_vcsbasedprojectactionsIntf.AddProjectToVCSNoUI(i, j, q, argProject, argProjectVCSPath, argComment);
    }

    /// <summary>
    /// argMessage is an out string from the wrapped member, and both it and the bool result pass
    /// through unchanged.
    /// </summary>
    public static bool CanAddProjectToVCS(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsDesignVault argDesignVault, string argProject, string argProjectVCSPath, out string argMessage)
    {
        object i = argDesignVault;
        return edesigndata_vcsbasedprojectactionsIntf.CanAddProjectToVCS(i, argProject, argProjectVCSPath, out argMessage);
    }

    /// <summary>
    /// argProjectVCSPath is passed by reference, so the wrapped member can replace the path the
    /// caller supplied.
    /// </summary>
    public static bool SelectRepositoryPath(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsDesignVault argDesignVault, ref string argProjectVCSPath)
    {
        object i = argDesignVault;
        return edesigndata_vcsbasedprojectactionsIntf.SelectRepositoryPath(i, ref argProjectVCSPath);
    }

    /// <summary>
    /// argParameters goes in by reference and may come back changed. The vault is an out value
    /// passed directly.
    /// </summary>
    public static bool ConvertDialogEx(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, ref string argParameters, out IVcsDesignVault argVcsDesignVault)
    {
        return edesigndata_vcsbasedprojectactionsIntf.ConvertDialogEx(ref argParameters, out argVcsDesignVault);
    }

    /// <summary>
    /// Takes the same set and order of out values as OpenDialog.
    /// </summary>
    public static bool LinkDialog(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, out IVcsDesignVault argVcsDesignVault, out string argProjectName, out string argWorkingCopyDir, out string argProjectRepositoryPath, out string argManagedProjectGUID, out string argProjectType)
    {
        return edesigndata_vcsbasedprojectactionsIntf.LinkDialog(out argVcsDesignVault, out argProjectName, out argWorkingCopyDir, out argProjectRepositoryPath, out argManagedProjectGUID, out argProjectType);
    }

    /// <summary>
    /// The source project is the only input and is widened to object. The seven out values,
    /// including argProjectParameters typed IInterfaces, pass through directly as in OpenDialog.
    /// </summary>
    public static bool CloneDialog(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IEDMS_ManagedProject argSourceProject, out IVcsDesignVault argVcsDesignVault, out string argProjectName, out string argWorkingCopyDir, out string argProjectRepositoryPath, out string argManagedProjectGUID, out string argProjectType, out IInterfaces argProjectParameters)
    {
        object i = argSourceProject;
        return edesigndata_vcsbasedprojectactionsIntf.CloneDialog(i, out argVcsDesignVault, out argProjectName, out argWorkingCopyDir, out argProjectRepositoryPath, out argManagedProjectGUID, out argProjectType, out argProjectParameters);
    }
}

public static class IEDesignData_VaultAspectItemsPopupHelper
{
    /// <summary>
    /// Widens the menu item adapter to object before forwarding it to the popup.
    /// </summary>
    public static void AddMenuItem(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IMenuItemAdapter argMenuItem)
    {
        object i = argMenuItem;
        edesigndata_vaultaspectitemspopupIntf.AddMenuItem(i);
    }

    /// <summary>
    /// Widens vault, folder, item and revision to object in that order. CanEditItemRevision takes
    /// the same vault, folder and revision but no item.
    /// </summary>
    public static void EditItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argCurrentVault, IULB_Folder argFolder, IULB_Item argItem, IULB_ItemRevision argRevision)
    {
        object i = argCurrentVault;
        object j = argFolder;
        object q = argItem;
        object r = argRevision;
        edesigndata_vaultaspectitemspopupIntf.EditItemRevision(i, j, q, r);
    }

    /// <summary>
    /// The bool comes straight from the wrapped check.
    /// </summary>
    public static bool CanEditItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argCurrentVault, IULB_Folder argFolder, IULB_ItemRevision argRevision)
    {
        object i = argCurrentVault;
        object j = argFolder;
        object q = argRevision;
        return edesigndata_vaultaspectitemspopupIntf.CanEditItemRevision(i, j, q);
    }

    /// <summary>
    /// The selected item and revision lists are forwarded as two separate objects, after the vault
    /// and folder.
    /// </summary>
    public static void BatchEditItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argCurrentVault, IULB_Folder argCurrentFolder, IInterfaceList argSelectedItems, IInterfaceList argSelectedRevisions)
    {
        object i = argCurrentVault;
        object j = argCurrentFolder;
        object q = argSelectedItems;
        object r = argSelectedRevisions;
        edesigndata_vaultaspectitemspopupIntf.BatchEditItemRevision(i, j, q, r);
    }

    /// <summary>
    /// Takes the same three arguments as CanEditItemRevision.
    /// </summary>
    public static bool CanCloneItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argCurrentVault, IULB_Folder argFolder, IULB_ItemRevision argRevision)
    {
        object i = argCurrentVault;
        object j = argFolder;
        object q = argRevision;
        return edesigndata_vaultaspectitemspopupIntf.CanCloneItemRevision(i, j, q);
    }

    /// <summary>
    /// Uses the same four-argument order as EditItemRevision.
    /// </summary>
    public static void CloneItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argCurrentVault, IULB_Folder argFolder, IULB_Item argItem, IULB_ItemRevision argRevision)
    {
        object i = argCurrentVault;
        object j = argFolder;
        object q = argItem;
        object r = argRevision;
        edesigndata_vaultaspectitemspopupIntf.CloneItemRevision(i, j, q, r);
    }

    /// <summary>
    /// argX, argY, the content type filter and the three bool flags pass through unchanged. The six
    /// interface arguments are widened to object in parameter order and placed between the
    /// coordinates and the filter.
    /// </summary>
    public static void Popup(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, int argX, int argY, IVEN_Broadcaster argOwner, IReleasedItemForm_ModalAction_FactoriesAccessible argGetFactories, IEDMS_Vault argCurrentVault, IULB_Folder argCurrentFolder, IInterfaceList argSelectedItems, IInterfaceList argSelectedRevisions, string argCurrentContentTypeFilter, bool argAllowEditing, bool argIsSimpleMode, bool argAllowPlace)
    {
        object i = argOwner;
        object j = argGetFactories;
        object q = argCurrentVault;
        object r = argCurrentFolder;
        object s = argSelectedItems;
        object t = argSelectedRevisions;
        edesigndata_vaultaspectitemspopupIntf.Popup(argX, argY, i, j, q, r, s, t, argCurrentContentTypeFilter, argAllowEditing, argIsSimpleMode, argAllowPlace);
    }

    /// <summary>
    /// argFactoty is the third widened value but sits after argContentTypeGUID, matching the
    /// wrapped order of vault, folder, content type GUID, factories.
    /// </summary>
    public static void CreateAndEditItem(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argVault, IULB_Folder argFolder, string argContentTypeGUID, IReleasedItemForm_ModalAction_FactoriesAccessible argFactoty)
    {
        object i = argVault;
        object j = argFolder;
        object q = argFactoty;
        edesigndata_vaultaspectitemspopupIntf.CreateAndEditItem(i, j, argContentTypeGUID, q);
    }

    /// <summary>
    /// Widens the vault and the revision, in that order.
    /// </summary>
    public static void PlaceItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argVault, IULB_ItemRevision argRevision)
    {
        object i = argVault;
        object j = argRevision;
        edesigndata_vaultaspectitemspopupIntf.PlaceItemRevision(i, j);
    }

    /// <summary>
    /// Checks the same vault and revision pair as PlaceItemRevision and returns the wrapped bool
    /// unchanged.
    /// </summary>
    public static bool CanPlaceItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argVault, IULB_ItemRevision argRevision)
    {
        object i = argVault;
        object j = argRevision;
        return edesigndata_vaultaspectitemspopupIntf.CanPlaceItemRevision(i, j);
    }

    /// <summary>
    /// Same as Popup, with a seventh widened value, argParamSet, appended after argAllowPlace.
    /// </summary>
    public static void PopupEx(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, int argX, int argY, IVEN_Broadcaster argOwner, IReleasedItemForm_ModalAction_FactoriesAccessible argGetFactories, IEDMS_Vault argCurrentVault, IULB_Folder argCurrentFolder, IInterfaceList argSelectedItems, IInterfaceList argSelectedRevisions, string argCurrentContentTypeFilter, bool argAllowEditing, bool argIsSimpleMode, bool argAllowPlace, IEDMS_NamedInterfaceList argParamSet)
    {
        object i = argOwner;
        object j = argGetFactories;
        object q = argCurrentVault;
        object r = argCurrentFolder;
        object s = argSelectedItems;
        object t = argSelectedRevisions;
        object u = argParamSet;
        edesigndata_vaultaspectitemspopupIntf.PopupEx(argX, argY, i, j, q, r, s, t, argCurrentContentTypeFilter, argAllowEditing, argIsSimpleMode, argAllowPlace, u);
    }

    /// <summary>
    /// Widens the parameter set to object before forwarding it.
    /// </summary>
    public static void ExportData(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_NamedInterfaceList argParamSet)
    {
        object i = argParamSet;
        edesigndata_vaultaspectitemspopupIntf.ExportData(i);
    }

    /// <summary>
    /// Returns the wrapped member's bool unchanged. The vault and then the item list are widened.
    /// </summary>
    public static bool CascadeDelete(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argVault, IInterfaceList argItems)
    {
        object i = argVault;
        object j = argItems;
        return edesigndata_vaultaspectitemspopupIntf.CascadeDelete(i, j);
    }

    /// <summary>
    /// The ancestor revision comes before the current one. Both are IULB_ItemRevision, so swapping
    /// them compiles, and only the parameter order tells them apart.
    /// </summary>
    public static void ProcessRevisionRelations(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argVault, IULB_ItemRevision argAncestorRevision, IULB_ItemRevision argCurrentRevision)
    {
        object i = argVault;
        object j = argAncestorRevision;
        object q = argCurrentRevision;
        edesigndata_vaultaspectitemspopupIntf.ProcessRevisionRelations(i, j, q);
    }
}
