using System.Runtime.InteropServices;

namespace Melnotro.Designer.LayerStackManager.Hosting
{
    /// <summary>
    /// Implemented by the host and passed to LayerStackManagerHost.Run; the editor calls back to
    /// let the host show its own dialogs for the current stack. Written for this build from
    /// HostDataExchangeService, its only caller.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerStackManagerCallBack
    {
        /// <summary>
        /// stackData is the whole master stack as |key=value| text; substackId names the substack.
        /// </summary>
        void RunDrillPairConfiguration(long modalParentHandle, [MarshalAs(UnmanagedType.LPWStr)] string stackData, [MarshalAs(UnmanagedType.LPWStr)] string substackId);

        void RunImpedanceCalculation(long modalParentHandle, [MarshalAs(UnmanagedType.LPWStr)] string stackData, [MarshalAs(UnmanagedType.LPWStr)] string substackId);
    }
}
