using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides access to the properties of a acquired node (folder or item revision).
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVaultAcquiredNode
{
    #region MethodsVisible
    /// <summary>
    /// Gets the source node GUID.
    /// </summary>
    [DispId(4686)]
    string GetSourceNodeGUID();

    /// <summary>
    /// Gets the target node GUID.
    /// </summary>
    [DispId(4676)]
    string GetTagetNodeGUID();
    #endregion

    #region MethodsHidden
    /// <summary>
    /// Gets the type of node.
    /// @see DXP::EDM_VaultAcquisitionNodeKind
    /// </summary>
    [DispId(4677)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetNodeKind();
    #endregion
}
