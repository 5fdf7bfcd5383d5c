using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides details of refreshed folder in the Vault Explorer.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVEN_Folder_Refresh : IVaultExplorerNotification
{
    #region MethodsHidden
    /// <summary>
    /// Represents an integer value that carries information on the state of folder. The value obtained using this method is an EDM_FolderRefreshState enumeration value.
    /// @see DXP::EDM_FolderRefreshState
    /// </summary>
    [DispId(3712)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetFolderRefreshState();
    #endregion
    
    #region MethodsVisible
    /// <summary>
    /// GUID for the folder which is REALIZED(Displayed) by the Vault Explorer.
    /// </summary>
    [DispId(3713)]
    string GetFolderGUID();
    #endregion
}
