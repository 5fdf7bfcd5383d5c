using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Represents the interface with scripting capacities for the VCS background thread.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVcsBackgroundThread
{
    #region MethodsHidden
    /// <summary>
    /// Sends the mulitple status notification to the VCS.
    /// @see DXP::IVcsProvider::ReportMultipleStatus()
    /// </summary>
    [DispId(1155)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ReportStatus(object argVCSProject, string argFullPath, ITransportSet argStatus);
    #endregion
}
