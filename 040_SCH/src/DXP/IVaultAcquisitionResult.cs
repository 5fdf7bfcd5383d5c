using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides acquisition results when calling the @ref Internal_RunAcquisition "RunAcquisition" method, such as the number of revisions that have been acquired in the specified vault and all acquired revisision objects.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVaultAcquisitionResult : IEDM_Result, IEDM_Object
{
    #region MethodsVisible
    /// <summary>
    /// Gets the number of revisions acquired in the specified vault.
    /// </summary>
    [DispId(4681)]
    int GetAcquiredRevisionCount();
    #endregion

    #region MethodsHidden
    /// <summary>
    /// Gets the acquired revision with the specified index.
    /// @see DXP::IVaultAcquiredNode
    /// </summary>
    [DispId(4687)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAcquiredRevision(int argIndex);
    #endregion
}
