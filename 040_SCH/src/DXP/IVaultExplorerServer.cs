using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides an interface for modal and simple Vault Explorer instances. It is recommended to make the system references using only one of these Vault Explorers.
/// 
/// @note You can not use both vault explorers together in your client applications.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVaultExplorerServer
{
    #region MethodsHidden
    /// <summary>
    /// Retrieves modal instance of the Vault Explorer.
    /// </summary>
    [DispId(3730)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModalVaultExplorer();
    
    /// <summary>
    /// Retrieves simple instance of Vault Explorer.
    /// </summary>
    [DispId(3731)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_SimpleVaultExplorer();
    
    /// <summary>
    /// Sends notification to the modal instance of the Vault Explorer.
    /// </summary>
    [DispId(3732)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void NotifyModalVaultExplorer(object argNotification);
    
    /// <summary>
    /// Sends notification to the simple instnce of the Vault Explorer.
    /// </summary>
    [DispId(3733)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void NotifySimpleVaultExplorer(object argNotification);
    #endregion
}
