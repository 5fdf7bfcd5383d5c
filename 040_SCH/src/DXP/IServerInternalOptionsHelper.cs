using System.Runtime.Versioning;
using System.Runtime.InteropServices.Marshalling;
using Melnotro.Utilities;
using Melnotro.DataCopy;
using Melnotro.VaultAcquisition;
using Utf8JsonRpc;

namespace DXP
{
/// <summary>
/// Typed access to the options manager.
/// </summary>
public static class IServerInternalOptionsHelper
{
    /// <summary>
    /// Returns null when the host value is not an IServerInternalOptionsManager.
    /// </summary>
    public static IServerInternalOptionsManager GetOptionsManager(this IServerInternalOptions serverinternaloptionsIntf)
    {
        return serverinternaloptionsIntf.Internal_GetOptionsManager() as IServerInternalOptionsManager;
    }
}
}
