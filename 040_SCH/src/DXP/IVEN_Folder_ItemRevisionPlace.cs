using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides details of one item revision, which is REALIZED(Displayed) by the Vault explorer.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVEN_Folder_ItemRevisionPlace : IVaultExplorerNotification
{
    #region MethodsHidden
    /// <summary>
    /// Represents the IPC_Item. It may provide an interface for the item properties.
    /// @see DXP::IPC_Item
    /// </summary>
    [DispId(4052)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItem();
    
    /// <summary>
    /// Represents the IPC_ItemRevision. It may provide an interface for the item revision properties..
    /// @see DXP::IPC_ItemRevision
    /// </summary>
    [DispId(4053)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevision();
    #endregion
}
