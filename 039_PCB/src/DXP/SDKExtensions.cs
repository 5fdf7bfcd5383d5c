/*
 * Gives the DXP SDK interfaces typed extension methods over members that take and return object or
 * Int32. Most getters call an Internal_ member and turn its object into the wanted interface with
 * an as cast, or its Int32 into an enum with a plain cast. The action and setter helpers do the
 * reverse before calling the interface member of the same name: interface arguments become object
 * locals and enums become int. Out values come back through temporaries and are then copied or
 * converted into the caller's types. The classes hold no state and need no call order, but many
 * getters return objects (services, repositories, search conditions, message items) that the other
 * helpers here then work on.
 */
using System;
using System.Windows.Forms;

#region IEDMS_VCSManagerHelper
namespace DXP
{
	/// <summary>
	/// Typed reads over the VCS manager's repository entries. The same argIndex goes to the
	/// repository-type, provider-type and repository lookups, so for one index the three can be
	/// read side by side; the GUID lookup works from an identifier string instead.
	/// </summary>
	public static class IEDMS_VCSManagerHelper
	{
        public static TRepositoryType GetVCSRepositoryType(this IEDMS_VCSManager edms_vcsmanagerIntf, Int32 argIndex)
        {
            // The Int32 is cast straight to the enum, and C# does no range check on that cast. For
            // example, a returned 7 with no named TRepositoryType member gives (TRepositoryType)7
            // and raises no error, so a switch over the result needs a default branch.
            Int32 tmp = edms_vcsmanagerIntf.Internal_GetVCSRepositoryType(argIndex);
            return (TRepositoryType)(tmp);
        }
        public static TProviderType GetVCSProviderType(this IEDMS_VCSManager edms_vcsmanagerIntf, Int32 argIndex)
        {
            // Same unchecked int-to-enum cast as the repository type above. A value the enum does
            // not name passes through as an unnamed TProviderType.
            Int32 tmp = edms_vcsmanagerIntf.Internal_GetVCSProviderType(argIndex);
            return (TProviderType)(tmp);
        }
        public static IVCSRepository GetVCSRepositoryByGUID(this IEDMS_VCSManager edms_vcsmanagerIntf, String argGUID)
        {
            // The as cast gives null in two cases: the internal call returned null, or it returned
            // an object that does not implement IVCSRepository. Callers must null-check and cannot
            // tell the two cases apart.
            object tmp = edms_vcsmanagerIntf.Internal_GetVCSRepositoryByGUID(argGUID);
            return tmp as IVCSRepository;
        }
        public static IVCSRepository GetVCSRepositoryByIndex(this IEDMS_VCSManager edms_vcsmanagerIntf, Int32 argIndex)
        {
            // Null handling is the same as the GUID lookup: a null or non-matching object becomes
            // null rather than throwing an InvalidCastException.
            object tmp = edms_vcsmanagerIntf.Internal_GetVCSRepositoryByIndex(argIndex);
            return tmp as IVCSRepository;
        }
	}
}
#endregion

#region IEDMS_DXPServerManagerHelper
namespace DXP
{
    /// <summary>
    /// Entry points from the server manager to its services. Every method here calls a
    /// parameterless Internal_ getter and as-casts the object it returns, so any of them can yield
    /// null and the result should be checked before use.
    /// </summary>
    public static class IEDMS_DXPServerManagerHelper
    {
        public static IEDMS_DiscoveryServiceManager GetDiscoveryService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetDiscoveryService();
            // The object is cast to IEDMS_DiscoveryServiceManager; any other type comes back as
            // null.
            return tmp as IEDMS_DiscoveryServiceManager;
        }
        public static IEDMS_CommentsService GetCommentsService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetCommentsService();
            // Null-safe cast of the comments service object; the result is null if the object is
            // absent or of another type.
            return tmp as IEDMS_CommentsService;
        }
        public static IEDMS_ManagedProjectsService GetProjectsService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetProjectsService();
            // The result is null unless the returned object implements
            // IEDMS_ManagedProjectsService.
            return tmp as IEDMS_ManagedProjectsService;
        }
        public static IDMS_ConfigurationManager GetConfigManager(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetConfigManager();
            // The return type is IDMS_ConfigurationManager, with no E after the I, unlike its
            // neighbours; the as cast targets exactly that interface.
            return tmp as IDMS_ConfigurationManager;
        }
        public static IEDMS_DXPServerUserInfo GetUserInfo(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetUserInfo();
            // The user-info object is as-cast and may be null.
            return tmp as IEDMS_DXPServerUserInfo;
        }
        public static IEDMS_Vault GetEnterpriseVault(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetEnterpriseVault();
            // The vault returned here has the IEDMS_Vault type taken by the vault popup helpers
            // below as argCurrentVault.
            return tmp as IEDMS_Vault;
        }
        public static IEDMS_VCSManager GetVCSManager(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetVCSManager();
            // The result feeds the IEDMS_VCSManager helpers above. For example,
            // server.GetVCSManager()?.GetVCSRepositoryByIndex(0) reaches repository 0, and a null
            // at either step ends the chain.
            return tmp as IEDMS_VCSManager;
        }
        public static IEDMS_NotificationService GetNotificationService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetNotificationService();
            // Same as-cast pattern; the result is null on a type mismatch.
            return tmp as IEDMS_NotificationService;
        }
        public static IEDMS_SimpleLockService GetSimpleLockService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetSimpleLockService();
            // The lock service object is as-cast and may be null.
            return tmp as IEDMS_SimpleLockService;
        }
        public static IEDMS_LibraryService GetLibraryService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetLibraryService();
            // The library service object is as-cast and may be null.
            return tmp as IEDMS_LibraryService;
        }
        public static IEDMS_EDS GetEDS(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetEDS();
            // The object is cast to IEDMS_EDS and may be null.
            return tmp as IEDMS_EDS;
        }
        public static IEDMS_TaskService GetTaskService(this IEDMS_DXPServerManager edms_dxpservermanagerIntf)
        {
            object tmp = edms_dxpservermanagerIntf.Internal_GetTaskService();
            // The task service object is as-cast and may be null.
            return tmp as IEDMS_TaskService;
        }
    }
}
#endregion

#region IEDesignData_VcsBasedProjectActionsHelper
namespace DXP
{
    /// <summary>
    /// Project and repository actions for VCS-based projects. These helpers accept typed vault,
    /// project and file-name arguments and hand them on as object.
    /// </summary>
    public static class IEDesignData_VcsBasedProjectActionsHelper
    {

        public static Boolean AddProjectToVCS(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsProject argVCSProject, IVcsDesignVault argDesignVault, String argProjectFileName, String argProjectVCSPath, String argComment)
        {
            // Holding the typed arguments in object locals makes the call below bind to the
            // interface's own AddProjectToVCS, which takes object. An instance member that fits
            // the call is preferred over this extension, so the call does not recurse.
            object tmpargVCSProject = argVCSProject;
            object tmpargDesignVault = argDesignVault;
            // The Boolean from the interface is returned unchanged.
            Boolean tmp = edesigndata_vcsbasedprojectactionsIntf.AddProjectToVCS(tmpargVCSProject, tmpargDesignVault, argProjectFileName, argProjectVCSPath, argComment);
            return tmp;
        }
        public static void AddProjectFolderToVCS(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsProject argVCSProject, IVcsDesignVault argDesignVault, String argProjectFileName, String argProjectVCSPath)
        {
            // The same widening to object as AddProjectToVCS, but no comment is passed and nothing
            // is returned.
            object tmpargVCSProject = argVCSProject;
            object tmpargDesignVault = argDesignVault;
            edesigndata_vcsbasedprojectactionsIntf.AddProjectFolderToVCS(tmpargVCSProject, tmpargDesignVault, argProjectFileName, argProjectVCSPath);
        }
        public static void CheckOut(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsDesignVault argVcsDesignVault, String argProjectVCSPath, String argWorkingCopyDir, String argRelPath, Int32 argRevisionId)
        {
            // Only the vault is widened. The path strings and argRevisionId reach the interface
            // call unchanged, in the same order.
            object tmpargVcsDesignVault = argVcsDesignVault;
            edesigndata_vcsbasedprojectactionsIntf.CheckOut(tmpargVcsDesignVault, argProjectVCSPath, argWorkingCopyDir, argRelPath, argRevisionId);
        }
        public static void CommitProject(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsProject argVCSProject, String argProject)
        {
            // The project is widened to object and the project string is passed as given.
            object tmpargVCSProject = argVCSProject;
            edesigndata_vcsbasedprojectactionsIntf.CommitProject(tmpargVCSProject, argProject);
        }
        public static Boolean OpenDialog(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, out IVcsDesignVault argVcsDesignVault, out String argProjectName, out String argWorkingCopyDir, out String argProjectRepositoryPath, out String argManagedProjectGUID, out String argProjectType)
        {
            // The out arguments are handed straight through, so they hold whatever the interface
            // call assigns; C# requires every out parameter to be set before a normal return,
            // whatever the Boolean result.
            Boolean tmp = edesigndata_vcsbasedprojectactionsIntf.OpenDialog(out argVcsDesignVault, out argProjectName, out argWorkingCopyDir, out argProjectRepositoryPath, out argManagedProjectGUID, out argProjectType);
            return tmp;
        }
        /// <summary>
        /// Marked Obsolete, so the compiler warns at each call site but the method still works. It
        /// takes the project name in and gives the vault out, while ConvertDialogEx below uses a
        /// ref parameter string instead.
        /// </summary>
        [Obsolete]
        public static Boolean ConvertDialog(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, String argProjectName, out IVcsDesignVault argVcsDesignVault)
        {
            Boolean tmp = edesigndata_vcsbasedprojectactionsIntf.ConvertDialog(argProjectName, out argVcsDesignVault);
            return tmp;
        }
        public static Boolean AddVCSRepository(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, String argRepositoryName, String argRepositoryPath, String argManagedRepositoryGUID, String argWorkingCopyDir, TProviderType argProviderType, TCreateKind argCreateKind, TRepositoryType argRepositoryType)
        {
            // The three enums are narrowed to their int values. Every one of them is an Int32 at
            // the call, so swapping two of them in the argument list would still compile and
            // silently send the wrong value; keep the order provider, create kind, repository
            // type.
            Int32 tmpargProviderType = (int)argProviderType;
            Int32 tmpargCreateKind = (int)argCreateKind;
            Int32 tmpargRepositoryType = (int)argRepositoryType;
            Boolean tmp = edesigndata_vcsbasedprojectactionsIntf.AddVCSRepository(argRepositoryName, argRepositoryPath, argManagedRepositoryGUID, argWorkingCopyDir, tmpargProviderType, tmpargCreateKind, tmpargRepositoryType);
            return tmp;
        }

        public static IVcsDesignVault FindDesignVaultByName(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, String argName)
        {
            // The as cast gives null when no vault object comes back or when it is not an
            // IVcsDesignVault.
            object tmp = edesigndata_vcsbasedprojectactionsIntf.Internal_FindDesignVaultByName(argName);
            return tmp as IVcsDesignVault;
        }
        public static IVcsDesignVault GetDesignVaultByName(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, String argName)
        {
            // Same null-on-mismatch cast as FindDesignVaultByName, through a separate Internal_
            // member.
            object tmp = edesigndata_vcsbasedprojectactionsIntf.Internal_GetDesignVaultByName(argName);
            return tmp as IVcsDesignVault;
        }
        public static Boolean AddProjectToVCSNoUI(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsProject argVCSProject, IVcsDesignVault argDesignVault, IVcsFileNames argFileNames, String argProject, String argProjectVCSPath, String argComment)
        {
            // Three arguments are widened here, including the IVcsFileNames set. Their order in
            // the call must follow the interface's object parameters, because swapped object
            // arguments would still compile.
            object tmpargVCSProject = argVCSProject;
            object tmpargDesignVault = argDesignVault;
            object tmpargFileNames = argFileNames;
            Boolean tmp = edesigndata_vcsbasedprojectactionsIntf.AddProjectToVCSNoUI(tmpargVCSProject, tmpargDesignVault, tmpargFileNames, argProject, argProjectVCSPath, argComment);
            return tmp;
        }
        public static Boolean CanAddProjectToVCS(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsDesignVault argDesignVault, String argProject, String argProjectVCSPath, out String argMessage)
        {
            object tmpargDesignVault = argDesignVault;
            // argMessage is assigned by the interface call and is returned to the caller alongside
            // the Boolean.
            Boolean tmp = edesigndata_vcsbasedprojectactionsIntf.CanAddProjectToVCS(tmpargDesignVault, argProject, argProjectVCSPath, out argMessage);
            return tmp;
        }
        public static Boolean SelectRepositoryPath(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, IVcsDesignVault argDesignVault, ref String argProjectVCSPath)
        {
            // argProjectVCSPath is a ref parameter: the caller's current path goes in, and the
            // caller's variable holds whatever the interface call leaves in it when it returns.
            object tmpargDesignVault = argDesignVault;
            Boolean tmp = edesigndata_vcsbasedprojectactionsIntf.SelectRepositoryPath(tmpargDesignVault, ref argProjectVCSPath);
            return tmp;
        }
        public static Boolean ConvertDialogEx(this IEDesignData_VcsBasedProjectActions edesigndata_vcsbasedprojectactionsIntf, ref String argParameters, out IVcsDesignVault argVcsDesignVault)
        {
            // argParameters is a ref parameter, so the same string carries input in and, after the
            // call, whatever the interface call leaves in it; argVcsDesignVault is set by the
            // call.
            Boolean tmp = edesigndata_vcsbasedprojectactionsIntf.ConvertDialogEx(ref argParameters, out argVcsDesignVault);
            return tmp;
        }
    }
}
#endregion

#region IEDesignData_VaultAspectItemsPopupHelper
namespace DXP
{
    /// <summary>
    /// Typed wrappers for the vault items popup. Folder, item, revision, vault and list arguments
    /// are widened to object before each interface call, and Booleans, ints and strings pass
    /// through unchanged.
    /// </summary>
    public static class IEDesignData_VaultAspectItemsPopupHelper
    {

        public static void AddMenuItem(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IMenuItemAdapter argMenuItem)
        {
            // The menu item adapter is widened to object before the call.
            object tmpargMenuItem = argMenuItem;
            edesigndata_vaultaspectitemspopupIntf.AddMenuItem(tmpargMenuItem);
        }
        public static void EditItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argCurrentVault, IULB_Folder argFolder, IULB_Item argItem, IULB_ItemRevision argRevision)
        {
            // The four arguments are widened in the order vault, folder, item, revision; the order
            // must match the interface call, because swapped objects still compile.
            object tmpargCurrentVault = argCurrentVault;
            object tmpargFolder = argFolder;
            object tmpargItem = argItem;
            object tmpargRevision = argRevision;
            edesigndata_vaultaspectitemspopupIntf.EditItemRevision(tmpargCurrentVault, tmpargFolder, tmpargItem, tmpargRevision);
        }
        public static Boolean CanEditItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argCurrentVault, IULB_Folder argFolder, IULB_ItemRevision argRevision)
        {
            // No item argument here, only vault, folder and revision; the Boolean from the
            // interface is returned as is.
            object tmpargCurrentVault = argCurrentVault;
            object tmpargFolder = argFolder;
            object tmpargRevision = argRevision;
            Boolean tmp = edesigndata_vaultaspectitemspopupIntf.CanEditItemRevision(tmpargCurrentVault, tmpargFolder, tmpargRevision);
            return tmp;
        }
        public static void BatchEditItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argCurrentVault, IULB_Folder argCurrentFolder, IInterfaceList argSelectedItems, IInterfaceList argSelectedRevisions)
        {
            // The selected items and revisions travel as two separate IInterfaceList objects,
            // widened like the single-item arguments.
            object tmpargCurrentVault = argCurrentVault;
            object tmpargCurrentFolder = argCurrentFolder;
            object tmpargSelectedItems = argSelectedItems;
            object tmpargSelectedRevisions = argSelectedRevisions;
            edesigndata_vaultaspectitemspopupIntf.BatchEditItemRevision(tmpargCurrentVault, tmpargCurrentFolder, tmpargSelectedItems, tmpargSelectedRevisions);
        }
        public static Boolean CanCloneItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argCurrentVault, IULB_Folder argFolder, IULB_ItemRevision argRevision)
        {
            // Mirrors CanEditItemRevision: the same three widened arguments, with the Boolean
            // returned unchanged.
            object tmpargCurrentVault = argCurrentVault;
            object tmpargFolder = argFolder;
            object tmpargRevision = argRevision;
            Boolean tmp = edesigndata_vaultaspectitemspopupIntf.CanCloneItemRevision(tmpargCurrentVault, tmpargFolder, tmpargRevision);
            return tmp;
        }
        public static void CloneItemRevision(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, IEDMS_Vault argCurrentVault, IULB_Folder argFolder, IULB_Item argItem, IULB_ItemRevision argRevision)
        {
            // Same argument set and order as EditItemRevision.
            object tmpargCurrentVault = argCurrentVault;
            object tmpargFolder = argFolder;
            object tmpargItem = argItem;
            object tmpargRevision = argRevision;
            edesigndata_vaultaspectitemspopupIntf.CloneItemRevision(tmpargCurrentVault, tmpargFolder, tmpargItem, tmpargRevision);
        }
        public static void Popup(this IEDesignData_VaultAspectItemsPopup edesigndata_vaultaspectitemspopupIntf, int argX, int argY, IVEN_Broadcaster argOwner, IReleasedItemForm_ModalAction_FactoriesAccessible argGetFactories, IEDMS_Vault argCurrentVault, IULB_Folder argCurrentFolder, IInterfaceList argSelectedItems, IInterfaceList argSelectedRevisions, String argCurrentContentTypeFilter, Boolean argAllowEditing, Boolean argIsSimpleMode, Boolean argAllowPlace)
        {
            // Six interface arguments are widened. argX, argY, the filter string and the three
            // Boolean flags pass straight through, and the call interleaves the widened locals and
            // the plain values in the original parameter order.
            object tmpargOwner = argOwner;
            object tmpargGetFactories = argGetFactories;
            object tmpargCurrentVault = argCurrentVault;
            object tmpargCurrentFolder = argCurrentFolder;
            object tmpargSelectedItems = argSelectedItems;
            object tmpargSelectedRevisions = argSelectedRevisions;
            edesigndata_vaultaspectitemspopupIntf.Popup(argX, argY, tmpargOwner, tmpargGetFactories, tmpargCurrentVault, tmpargCurrentFolder, tmpargSelectedItems, tmpargSelectedRevisions, argCurrentContentTypeFilter, argAllowEditing, argIsSimpleMode, argAllowPlace);
        }
    }
}
#endregion

#region IDXPMessageSubItemHelper
namespace DXP
{
    /// <summary>
    /// A sub-item that yields further sub-items, so message details form a tree.
    /// </summary>
    public static class IDXPMessageSubItemHelper
    {
        public static IDXPMessageSubItem GetItem(this IDXPMessageSubItem dxpmessagesubitemIntf, int argIndex)
        {
            // Children are fetched by index and as-cast. A path such as
            // details.GetRootItem().GetItem(0).GetItem(1) walks down the tree, and any step can
            // return null.
            object tmp = dxpmessagesubitemIntf.Internal_GetItem(argIndex);
            return tmp as IDXPMessageSubItem;
        }
    }
}
#endregion

#region IDXPMessageItemDetailsHelper
namespace DXP
{
    /// <summary>
    /// Gives access to the root of the IDXPMessageSubItem tree above.
    /// </summary>
    public static class IDXPMessageItemDetailsHelper
    {
        public static IDXPMessageSubItem GetRootItem(this IDXPMessageItemDetails dxpmessageitemdetailsIntf)
        {
            // The root is as-cast to IDXPMessageSubItem and may be null.
            object tmp = dxpmessageitemdetailsIntf.Internal_GetRootItem();
            return tmp as IDXPMessageSubItem;
        }
    }
}
#endregion

#region IProductInfoHelper
namespace DXP
{
    /// <summary>
    /// Product info wrappers: a custom splash screen and license expiry details.
    /// </summary>
    public static class IProductInfoHelper
    {
        public static IDXPSplash CustomSplash(this IProductInfo productinfoIntf)
        {
            // The result is null if no splash object is returned or it is not an IDXPSplash.
            object tmp = productinfoIntf.Internal_CustomSplash();
            return tmp as IDXPSplash;
        }
        public static Boolean GetLicenseExpirationInfo(this IProductInfo productinfoIntf, IInterfaceList argLicenseExpirationList, out int argMinDaysLeft, out String argInfo)
        {
            // Only the list is widened. The two out values are assigned by the interface call and
            // reach the caller without conversion.
            object tmpargLicenseExpirationList = argLicenseExpirationList;
            Boolean tmp = productinfoIntf.GetLicenseExpirationInfo(tmpargLicenseExpirationList, out argMinDaysLeft, out argInfo);
            return tmp;
        }
    }
}
#endregion

#region IDXPExtensionManagerSettingsHelper
namespace DXP
{
    /// <summary>
    /// Converts the check-frequency setting between TUpdateCheckFrequency and the Int32 that the
    /// interface stores.
    /// </summary>
    public static class IDXPExtensionManagerSettingsHelper
    {
        public static TUpdateCheckFrequency GetState_CheckFrequency(this IDXPExtensionManagerSettings dxpextensionmanagersettingsIntf)
        {
            // The cast to TUpdateCheckFrequency is unchecked, so an int the enum does not name
            // comes back as an unnamed enum value.
            Int32 tmp = dxpextensionmanagersettingsIntf.Internal_GetState_CheckFrequency();
            return (TUpdateCheckFrequency)(tmp);
        }
        public static void SetState_CheckFrequency(this IDXPExtensionManagerSettings dxpextensionmanagersettingsIntf, TUpdateCheckFrequency argValue)
        {
            // The enum's underlying int is what gets written.
            Int32 tmpargValue = (int)argValue;
            dxpextensionmanagersettingsIntf.SetState_CheckFrequency(tmpargValue);
        }
    }
}
#endregion

#region IDXPExtensionManagerHelper
namespace DXP
{
    /// <summary>
    /// Reaches the settings object that the check-frequency helpers above work on.
    /// </summary>
    public static class IDXPExtensionManagerHelper
    {
        public static IDXPExtensionManagerSettings GetState_Settings(this IDXPExtensionManager dxpextensionmanagerIntf)
        {
            // The settings object is as-cast and may be null; check it before calling
            // GetState_CheckFrequency on it.
            object tmp = dxpextensionmanagerIntf.Internal_GetState_Settings();
            return tmp as IDXPExtensionManagerSettings;
        }
    }
}
#endregion

#region ICloudVCSVcsProjectHelper
namespace DXP
{
    /// <summary>
    /// Working-copy and commit wrappers for a cloud VCS project, each taking an IVcsFileNames set.
    /// </summary>
    public static class ICloudVCSVcsProjectHelper
    {

        public static Boolean SaveToWorkingCopy(this ICloudVCSVcsProject cloudvcsvcsprojectIntf, IVcsFileNames argFileNames)
        {
            // The file-name set is widened to object, and the Boolean from the interface is
            // returned unchanged.
            object tmpargFileNames = argFileNames;
            Boolean tmp = cloudvcsvcsprojectIntf.SaveToWorkingCopy(tmpargFileNames);
            return tmp;
        }
        public static Boolean RemoveFromWorkingCopy(this ICloudVCSVcsProject cloudvcsvcsprojectIntf, IVcsFileNames argFileNames)
        {
            // Same widening and pass-through as SaveToWorkingCopy.
            object tmpargFileNames = argFileNames;
            Boolean tmp = cloudvcsvcsprojectIntf.RemoveFromWorkingCopy(tmpargFileNames);
            return tmp;
        }
        public static int CommitWithDialog(this ICloudVCSVcsProject cloudvcsvcsprojectIntf, IVcsFileNames argFileNames, String argComment)
        {
            object tmpargFileNames = argFileNames;
            // The int from the interface call is returned unchanged.
            int tmp = cloudvcsvcsprojectIntf.CommitWithDialog(tmpargFileNames, argComment);
            return tmp;
        }
    }
}
#endregion

#region IEDM_SearchConditionStrictQueryHelper
namespace DXP
{
    /// <summary>
    /// Exposes the term of a strict query condition.
    /// </summary>
    public static class IEDM_SearchConditionStrictQueryHelper
    {
        public static IEDM_SearchConditionTerm GetTerm(this IEDM_SearchConditionStrictQuery edm_searchconditionstrictqueryIntf)
        {
            // The term is as-cast to IEDM_SearchConditionTerm and may be null.
            object tmp = edm_searchconditionstrictqueryIntf.Internal_GetTerm();
            return tmp as IEDM_SearchConditionTerm;
        }
    }
}
#endregion

#region IEDM_SearchConditionWildcardQueryHelper
namespace DXP
{
	/// <summary>
	/// Counterpart of the strict-query helper with the same return type, so both query kinds give
	/// terms of one interface.
	/// </summary>
	public static class IEDM_SearchConditionWildcardQueryHelper
	{
        public static IEDM_SearchConditionTerm GetTerm(this IEDM_SearchConditionWildcardQuery edm_searchconditionwildcardqueryIntf)
        {
            object tmp = edm_searchconditionwildcardqueryIntf.Internal_GetTerm();
            return tmp as IEDM_SearchConditionTerm;
        }
	}
}
#endregion

#region IEDM_SearchConditionBooleanQueryItemHelper
namespace DXP
{
    /// <summary>
    /// One entry in a boolean query: a condition plus an occur flag. The Create methods give
    /// conditions of the three query kinds, so nested queries can be built, e.g.
    /// options.CreateBooleanCondition() then AddItem() then item.CreateStrictCondition() then
    /// GetTerm().
    /// </summary>
    public static class IEDM_SearchConditionBooleanQueryItemHelper
    {
        public static IEDM_SearchCondition GetCondition(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf)
        {
            object tmp = edm_searchconditionbooleanqueryitemIntf.Internal_GetCondition();
            // Reads the item's condition through an as cast; the result may be null.
            return tmp as IEDM_SearchCondition;
        }
        public static void SetCondition(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf, IEDM_SearchCondition argValue)
        {
            // The condition is widened to object before the interface setter.
            object tmpargValue = argValue;
            edm_searchconditionbooleanqueryitemIntf.SetCondition(tmpargValue);
        }
        public static TEDM_SearchConditionOccur GetOccur(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf)
        {
            // Unchecked cast from Int32 to TEDM_SearchConditionOccur; SetOccur below writes the
            // enum's underlying int.
            Int32 tmp = edm_searchconditionbooleanqueryitemIntf.Internal_GetOccur();
            return (TEDM_SearchConditionOccur)(tmp);
        }
        public static void SetOccur(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf, TEDM_SearchConditionOccur argValue)
        {
            Int32 tmpargValue = (int)argValue;
            edm_searchconditionbooleanqueryitemIntf.SetOccur(tmpargValue);
        }
        public static IEDM_SearchConditionBooleanQuery CreateBooleanCondition(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf)
        {
            // The three Create helpers differ only in the Internal_ call and the interface they
            // cast to; each returns null on a mismatch.
            object tmp = edm_searchconditionbooleanqueryitemIntf.Internal_CreateBooleanCondition();
            return tmp as IEDM_SearchConditionBooleanQuery;
        }
        public static IEDM_SearchConditionStrictQuery CreateStrictCondition(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf)
        {
            object tmp = edm_searchconditionbooleanqueryitemIntf.Internal_CreateStrictCondition();
            return tmp as IEDM_SearchConditionStrictQuery;
        }
        public static IEDM_SearchConditionWildcardQuery CreateWildcardCondition(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf)
        {
            object tmp = edm_searchconditionbooleanqueryitemIntf.Internal_CreateWildcardCondition();
            return tmp as IEDM_SearchConditionWildcardQuery;
        }
    }
}
#endregion

#region IEDM_SearchConditionBooleanQueryHelper
namespace DXP
{
    public static class IEDM_SearchConditionBooleanQueryHelper
    {

        /// <summary>
        /// Items are fetched by index and as-cast, so a null or foreign object comes back as null.
        /// </summary>
        public static IEDM_SearchConditionBooleanQueryItem GetItem(this IEDM_SearchConditionBooleanQuery edm_searchconditionbooleanqueryIntf, Int32 argIndex)
        {
            object tmp = edm_searchconditionbooleanqueryIntf.Internal_GetItem(argIndex);
            return tmp as IEDM_SearchConditionBooleanQueryItem;
        }
        /// <summary>
        /// The added item is returned through the same null-on-mismatch cast as GetItem.
        /// </summary>
        public static IEDM_SearchConditionBooleanQueryItem AddItem(this IEDM_SearchConditionBooleanQuery edm_searchconditionbooleanqueryIntf)
        {
            object tmp = edm_searchconditionbooleanqueryIntf.Internal_AddItem();
            return tmp as IEDM_SearchConditionBooleanQueryItem;
        }
    }
}
#endregion

#region IEDM_RawSearchOptionsHelper
namespace DXP
{
    /// <summary>
    /// The top of a raw search: holds the root condition and creates conditions of the three query
    /// kinds.
    /// </summary>
    public static class IEDM_RawSearchOptionsHelper
    {

        public static IEDM_SearchCondition GetCondition(this IEDM_RawSearchOptions edm_rawsearchoptionsIntf)
        {
            object tmp = edm_rawsearchoptionsIntf.Internal_GetCondition();
            // The root condition is read with an as cast and may be null.
            return tmp as IEDM_SearchCondition;
        }
        public static void SetCondition(this IEDM_RawSearchOptions edm_rawsearchoptionsIntf, IEDM_SearchCondition argValue)
        {
            // The condition is widened to object before the interface setter.
            object tmpargValue = argValue;
            edm_rawsearchoptionsIntf.SetCondition(tmpargValue);
        }
        public static IEDM_SearchConditionBooleanQuery CreateBooleanCondition(this IEDM_RawSearchOptions edm_rawsearchoptionsIntf)
        {
            // These three Create helpers have the same shape as those on the boolean query item,
            // so condition building works the same at the root and inside nested items.
            object tmp = edm_rawsearchoptionsIntf.Internal_CreateBooleanCondition();
            return tmp as IEDM_SearchConditionBooleanQuery;
        }
        public static IEDM_SearchConditionStrictQuery CreateStrictCondition(this IEDM_RawSearchOptions edm_rawsearchoptionsIntf)
        {
            object tmp = edm_rawsearchoptionsIntf.Internal_CreateStrictCondition();
            return tmp as IEDM_SearchConditionStrictQuery;
        }
        public static IEDM_SearchConditionWildcardQuery CreateWildcardCondition(this IEDM_RawSearchOptions edm_rawsearchoptionsIntf)
        {
            object tmp = edm_rawsearchoptionsIntf.Internal_CreateWildcardCondition();
            return tmp as IEDM_SearchConditionWildcardQuery;
        }
    }
}
#endregion

#region IEDM_RawSearchResultHelper
namespace DXP
{
	/// <summary>
	/// Indexed access to raw search items, plus appending.
	/// </summary>
	public static class IEDM_RawSearchResultHelper
	{
        public static IEDM_SearchItem GetSearchItem(this IEDM_RawSearchResult edm_rawsearchresultIntf, Int32 argIndex)
        {
            // The item at argIndex is as-cast to IEDM_SearchItem and may be null.
            object tmp = edm_rawsearchresultIntf.Internal_GetSearchItem(argIndex);
            return tmp as IEDM_SearchItem;
        }
        public static void SetSearchItem(this IEDM_RawSearchResult edm_rawsearchresultIntf, Int32 argIndex, IEDM_SearchItem argRecord)
        {
            // argIndex is passed unchanged and the record is widened to object.
            object tmpargRecord = argRecord;
            edm_rawsearchresultIntf.SetSearchItem(argIndex, tmpargRecord);
        }
        public static void AddSearchItem(this IEDM_RawSearchResult edm_rawsearchresultIntf, IEDM_SearchItem argRecord)
        {
            // Appends through the interface call with the record widened to object.
            object tmpargRecord = argRecord;
            edm_rawsearchresultIntf.AddSearchItem(tmpargRecord);
        }
	}
}
#endregion

#region IEDM_AsyncRawSearchResultHelper
namespace DXP
{
    /// <summary>
    /// Wraps the IEDM_RawSearchResult that holds the search items.
    /// </summary>
    public static class IEDM_AsyncRawSearchResultHelper
    {
        public static IEDM_RawSearchResult GetResult(this IEDM_AsyncRawSearchResult edm_asyncrawsearchresultIntf)
        {
            object tmp = edm_asyncrawsearchresultIntf.Internal_GetResult();
            // The result is read through an as cast and may be null.
            return tmp as IEDM_RawSearchResult;
        }
        public static void SetResult(this IEDM_AsyncRawSearchResult edm_asyncrawsearchresultIntf, IEDM_RawSearchResult argValue)
        {
            // The result is widened to object before the interface setter.
            object tmpargValue = argValue;
            edm_asyncrawsearchresultIntf.SetResult(tmpargValue);
        }
    }
}
#endregion

#region IEDMS_CommentsServicePreferencesHelper
namespace DXP
{
    /// <summary>
    /// Reads comment display preferences. Colours come back as plain ints, and enums and font-style
    /// sets are converted from their transported forms.
    /// </summary>
    public static class IEDMS_CommentsServicePreferencesHelper
    {
        public static Boolean SchCommentThreadColorSetDetails(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf, Int32 argIndex, out int argColor, out int argColorGradient1, out int argColorGradient2)
        {
            // The out values are received into Int32 temporaries and then copied into the caller's
            // out parameters. argIndex goes in unchanged.
            Int32 tmpargColor, tmpargColorGradient1, tmpargColorGradient2;
            Boolean tmp = edms_commentsservicepreferencesIntf.SchCommentThreadColorSetDetails(argIndex, out tmpargColor, out tmpargColorGradient1, out tmpargColorGradient2);
            argColor = tmpargColor; argColorGradient1 = tmpargColorGradient1; argColorGradient2 = tmpargColorGradient2;
            return tmp;
        }
        public static TAlignment SchCommentThreadTextAlignment(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf)
        {
            // Unchecked cast from Int32 to TAlignment.
            Int32 tmp = edms_commentsservicepreferencesIntf.Internal_SchCommentThreadTextAlignment();
            return (TAlignment)(tmp);
        }
        public static int SchCommentThreadTextColor(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf)
        {
            // The colour int is returned without conversion.
            Int32 tmp = edms_commentsservicepreferencesIntf.Internal_SchCommentThreadTextColor();
            return tmp;
        }
        public static void SchCommentThreadFontDetails(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf, out String argFontName, out Int32 argSize, out TFontStyleSet argStyle)
        {
            // argStyle is an out parameter and is unassigned on entry, so it must get a value here
            // before GetSetMask reads it.
            argStyle = new TFontStyleSet();
            ITransportSet tmpargStyle = new TransportSet(SetHelper<TFontStyle>.GetSetMask(argStyle, 4));
            // tmpargStyle is passed as out, so the interface call assigns it, and that value is
            // the one converted below.
            edms_commentsservicepreferencesIntf.SchCommentThreadFontDetails(out argFontName, out argSize, out tmpargStyle);
            // The transport set is turned back into a TFontStyleSet with the same constant 4 that
            // was passed to GetSetMask; the two calls use matching arguments.
            argStyle = new TFontStyleSet(SetHelper<TFontStyle>.GetEnumSet(tmpargStyle, 4));
        }
        public static void SchCommentThreadReferenceDetails(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf, out int argLineColor, out int argLineWidth, out TPenStyle argLineStyle)
        {
            // The colour and line style come back through Int32 temporaries, and argLineWidth is
            // passed straight through.
            Int32 tmpargLineColor, tmpargLineStyle;
            edms_commentsservicepreferencesIntf.SchCommentThreadReferenceDetails(out tmpargLineColor, out argLineWidth, out tmpargLineStyle);
            // The line style is cast to TPenStyle without a range check.
            argLineColor = tmpargLineColor; argLineStyle = (TPenStyle)tmpargLineStyle;
        }
        public static int PCBCommentThreadTextColor(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf)
        {
            // The colour int is returned unchanged.
            Int32 tmp = edms_commentsservicepreferencesIntf.Internal_PCBCommentThreadTextColor();
            return tmp;
        }
        public static void PCBCommentThreadReferenceDetails(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf, out int argLineColor, out int argLineWidth)
        {
            Int32 tmpargLineColor;
            // The colour comes back through an Int32 temporary and is copied out; the width is
            // passed directly.
            edms_commentsservicepreferencesIntf.PCBCommentThreadReferenceDetails(out tmpargLineColor, out argLineWidth);
            argLineColor = tmpargLineColor;
        }
        public static void PCBCommentThreadMaskAreaDetails(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf, out int argAreaColor, out float argAreaAlpha)
        {
            Int32 tmpargAreaColor;
            // The alpha float is passed straight through, and only the colour uses a temporary.
            edms_commentsservicepreferencesIntf.PCBCommentThreadMaskAreaDetails(out tmpargAreaColor, out argAreaAlpha);
            argAreaColor = tmpargAreaColor;
        }
    }
}
#endregion

#region IEDMS_ManagedProjectHelper
namespace DXP
{
    /// <summary>
    /// Exposes a managed project's parameter list.
    /// </summary>
    public static class IEDMS_ManagedProjectHelper
    {
        public static IInterfaceList GetParameters(this IEDMS_ManagedProject edms_managedprojectIntf)
        {
            // The list is as-cast to IInterfaceList and may be null.
            object tmp = edms_managedprojectIntf.Internal_GetParameters();
            return tmp as IInterfaceList;
        }
    }
}
#endregion
