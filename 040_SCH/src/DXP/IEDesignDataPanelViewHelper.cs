using System.Runtime.Versioning;
using System.Runtime.InteropServices.Marshalling;
using Melnotro.Utilities;
using Melnotro.DataCopy;
using Melnotro.VaultAcquisition;
using Utf8JsonRpc;

namespace DXP
{
/// <summary>
/// Typed access to the panel view's command set.
/// </summary>
public static class IEDesignDataPanelViewHelper
{
    /// <summary>
    /// Returns null when the host object is not an IEDesignDataCommands.
    /// </summary>
    public static IEDesignDataCommands GetCommandsInterface(this IEDesignDataPanelView edesigndatapanelviewIntf)
    {
        return edesigndatapanelviewIntf.Internal_GetCommandsInterface() as IEDesignDataCommands;
    }
}
}
