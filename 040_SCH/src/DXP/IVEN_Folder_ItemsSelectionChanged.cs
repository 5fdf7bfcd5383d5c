using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides an interface for the Vault Explorer's selection changed notification. This notofication will be sent to observers when the selected set of items in the folder which is REALIZED(Displayed) by the Vault Explorer.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVEN_Folder_ItemsSelectionChanged : IVaultExplorerNotification
{
    #region MethodsHidden
    /// <summary>
    /// Enables observers in the item representations.
    /// </summary>
    [DispId(3710)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItem();
    
    /// <summary>
    /// Enables observers in the item revision representations.
    /// </summary>
    [DispId(3736)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevision();
    #endregion
}
