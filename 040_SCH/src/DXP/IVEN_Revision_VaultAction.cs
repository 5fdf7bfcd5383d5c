using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides details of a vault action in an item revision which is REALIZED(Displayed) by the Vault Explorer.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVEN_Revision_VaultAction : IVaultExplorerNotification
{
    #region MethodsHidden
    /// <summary>
    /// Represents an integer value that carries information on the state of action. The value obtained using this method is an EDM_ItemRevisionVaultAction enumeration value.
    /// @see DXP::EDM_ItemRevisionVaultAction
    /// </summary>
    [DispId(3717)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetAction();
    #endregion
}
