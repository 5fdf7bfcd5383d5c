using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides an interface to the Vault Explorer.
/// The stage gate and user workspace can call the Vault browser as a modal dialog.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVaultExplorerForm
{
    #region MethodsVisible
    /// <summary>
    /// GUID of the current folder in the vault.
    /// 
    /// The information must be changed using the @ref SetState_Vault method.
    /// </summary>
    [DispId(3662)]
    string CurrentFolderGUID();
    
    /// <summary>
    /// GUID of the current vault.
    /// 
    /// The information must be changed using the @ref SetState_Vault method.
    /// </summary>
    [DispId(3663)]
    string CurrentVaultGUID();
    
    /// <summary>
    /// GUID of the current item.
    /// 
    /// The information must be changed using the @ref SetState_Vault method.
    /// </summary>
    [DispId(3664)]
    string CurrentItemGUID();
    
    /// <summary>
    /// GUID of the current item revision.
    /// 
    /// The information must be changed using the @ref SetState_Vault method.
    /// </summary>
    [DispId(3665)]
    string CurrentRevisionGUID();
    
    /// <summary>
    /// Represents the internal access to the selected folder.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3666)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CurrentFolder();
    
    /// <summary>
    /// Represents the internal access to the preselected vault. This vault is active in the explorer.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3667)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CurrentVault();
    
    /// <summary>
    /// Represents the internal access to the preselected item.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3668)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CurrentItem();
    
    /// <summary>
    /// Represents the internal access to the preselected item revision.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3669)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CurrentRevision();
    
    /// <summary>
    /// The function decides to refresh the contents of the current vault.
    /// </summary>
    [DispId(3670)]
    void SetState_RefreshCurrentVault();
    
    /// <summary>
    /// Gets the GUIDs of the selected items. The GUIDs are put into the supplied argItems variable.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3671)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void GetSelectedItemGUIDs(object argItems);
    
    /// <summary>
    /// Gets the GUIDs of the selected item revisions. The GUIDs are put into the supplied argItemRevisions variable.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3672)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void GetSelectedItemRevisionGUIDs(object argItemRevisons);
    
    /// <summary>
    /// Represents the filter content type of the item revisions which are to be displayed by the Vault Explorer on the active panel.
    /// </summary>
    [DispId(3673)]
    string GetContentTypeFilter();
    
    /// <summary>
    /// Sets the filter content type of the item revisions.
    /// </summary>
    [DispId(3674)]
    void SetContentTypeFilter(string argValue);
    
    /// <summary>
    /// Represents the filter of folder types which are to be displayed by the Vault Explorer.
    /// </summary>
    [DispId(3675)]
    string GetFolderTypeFilter();
    
    /// <summary>
    /// Sets the filter of folder type to be displayed by Vault Explorer in the current tree panel.
    /// </summary>
    [DispId(3676)]
    void SetFolderTypeFilter(string argValue);
    
    /// <summary>
    /// Returns the information about vault root visibility in vault explorer.
    /// </summary>
    [DispId(3677)]
    bool GetShowVaultRoot();
    
    /// <summary>
    /// sets the vault root visibility of the Vault Explorer. If the value is set to false, it will only show folders other than vault root.
    /// </summary>
    [DispId(3678)]
    void SetShowVaultRoot(bool argShow);
    
    /// <summary>
    /// Returns the visibility of the search tab on the side tabs too. If the value is true, the Vault Explorer's search tab will be visible in the tabs.
    /// </summary>
    [DispId(3679)]
    bool GetShowSearch();
    
    /// <summary>
    /// Sets the visibility of the search tab on the side tabs too. If the value is set true, the Vault Explorer's search tab will be visible in the tabs.
    /// </summary>
    [DispId(3680)]
    void SetShowSearch(bool argShow);
    
    /// <summary>
    /// Gets information about any requested action from the Vault Explorer. The value is use the EDM_VaultModalAction enumeration.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3681)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModalAction();
    
    /// <summary>
    /// Sets an action from the modal dialog. The action is issued to the client after leaving the Vault Explorer. The value is one of the EDM_VaultModalAction enumerations.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3682)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetModalAction(object argValue);
    
    /// <summary>
    /// Gets the folder selection changes status from the vault explorer. The information will be one of the EDM_VaultExplorer_FolderSelectionChange enumeration values.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3683)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetFolderSelectionChange();
    
    /// <summary>
    /// Sets the folder selection change status.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3684)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetFolderSelectionChange(object argValue);
    
    /// <summary>
    /// Sets the array of panels which are to be visible on the panel under vault explorer.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3685)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetVisiblePanels(ITransportSet argVisiblePanels);
    
    /// <summary>
    /// Sets the initial width of tree panel under vault explorer.
    /// </summary>
    [DispId(3686)]
    void SetTreePanelWidth(int argWidth);
    
    /// <summary>
    /// Sets the initial height of Details panel in the vault explorer.
    /// </summary>
    [DispId(3687)]
    void SetDetailsPanelHeight(int argHeight);
    
    /// <summary>
    /// Sets the options for browsing items in the vault explorer.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3688)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetBrowseItemsOption(ITransportSet argOptions);
    
    /// <summary>
    /// Represents the array of options which are to be displayed by the vault explorer.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3689)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ITransportSet Internal_GetBrowseItemsOption();
    
    /// <summary>
    /// Retrieves the array of panels that are visible on the panel under vault explorer.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3690)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ITransportSet Internal_GetVisiblePanels();
    
    /// <summary>
    /// Retrieves the initial width of tree panel under vault explorer.
    /// </summary>
    [DispId(3691)]
    int GetTreePanelWidth();
    
    /// <summary>
    /// Retrieves the initial height of details panel under vault explorer.
    /// </summary>
    [DispId(3692)]
    int GetDetailsPanelHeight();
    
    /// <summary>
    /// Shows or hides the panel buttons on the vault explorer.
    /// </summary>
    [DispId(3693)]
    void ShowHidePanelButtons(bool argShow);
    
    /// <summary>
    /// Represents the internal access to the form of the vault explorer.
    /// <note type="warning">
    /// This function is not supported in DXP scripting.
    /// </note>
    /// </summary>
    [DispId(3694)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AsForm();
    
    /// <summary>
    /// Gets the prefix of the layout section name of the vault explorer.
    /// </summary>
    [DispId(3695)]
    string SectionNamePrefix();
    
    /// <summary>
    /// Redirects the vault explorer to a specified item revision in the vault.
    /// </summary>
    [DispId(3696)]
    void SetState_Vault(bool argWait, string argVaultGUID, string argFocusFolderGUID, string argItemGUID, string argRevisionGUID, int argPageInFolder, int argPageSize, bool argFiltered);
    
    /// <summary>
    /// Inserts a new navigation waypoint. The navigation point is inserted after the last one. This function deactivates the forward navigation points before inserting the new one.
    /// </summary>
    [DispId(3697)]
    void AddNavigationWayPoint(string argVaultGUID, string argFolderGUID, string argItemGUID, string argRevisionGUID, string argDescription, int argPageInFolder, int argPageSize, bool argFiltered);
    
    /// <summary>
    /// Removes all the navigation waypoints from the modal navigation group.
    /// </summary>
    [DispId(3698)]
    void ClearModalNavigation();
    
    /// <summary>
    /// Checks the status of visibility of the vault explorer.
    /// </summary>
    [DispId(3699)]
    bool GetVisible();
    
    /// <summary>
    /// Initializes the vault explorer form.
    /// </summary>
    [DispId(3700)]
    void EnsureFormInitialized(bool argctivateVault);
    
    /// <summary>
    /// System method which in some cases is used to send notification just to the vault explorer.
    /// </summary>
    [DispId(3701)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ReceiveNotification(object argNotification);
    #endregion
}
