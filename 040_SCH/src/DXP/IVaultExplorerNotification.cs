using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides a general interface for all the notifications that are exchanged between the observers and a Vault Explorer.
/// This represents the base interface for the all other vault explorer notifications.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVaultExplorerNotification
{
    #region MethodsHidden
    /// <summary>
    /// Represents the IVaultExplorerForm object which originates the notification. This object represents the Vault browser dialog, which receives the notification.
    /// 
    /// @see DXP::IVaultExplorerForm
    /// </summary>
    [DispId(3492)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSender();
    
    /// <summary>
    /// Represents the IVault object which is affected by the notification. This can possibly be another vault than the sender vault.
    /// 
    /// @see DXP::IVault
    /// </summary>
    [DispId(3493)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVault();
    #endregion
    
    #region MethodsVisible
    /// <summary>
    /// Parameters of the vault
    /// 
    /// @see IVaultServices::Parameters()
    /// </summary>
    [DispId(3494)]
    string GetParameters();
    #endregion
    
    #region MethodsHidden
    /// <summary>
    /// Represents the context of the notification. By this context the Vault Explorers recognize, if they are interested or not interested in the exchanged notifications.
    /// </summary>
    [DispId(3495)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetContext();
    #endregion
}
