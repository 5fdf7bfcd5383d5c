using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides the interface for the items which manages the communication between two or more Vault Explorers.
/// <example>
/// Example code:
/// <sub>
/// 
/// The process of creation a vault notification manager is shown in the following code snippet
/// 
/// <code>
/// // If the vault notificaiton object does not exists
/// if (Vault.g_VaultNotification == null) 
///    // Create a new vault notificaiton object.
///    Vault.g_VaultNotification = new VEN_Manager();
/// </code>
/// </sub>
/// </example>
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVEN_Manager
{
    #region MethodsHidden
    /// <summary>
    /// Sends a notification to registered observers. The notification comes from current Vault Explorer instance.
    /// </summary>
    [DispId(3497)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DispatchNotification(object argNotification);
    
    /// <summary>
    /// Sends a notification to registered observers. The notification comes from different Vault Explorer instance.
    /// </summary>
    [DispId(3498)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ReceiveNotification(object argNotification);
    #endregion
}
