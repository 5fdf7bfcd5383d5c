using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    // Generic IDispatch Interface - Base ID 522561
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufactruingRuleList
    {
        /// <summary>
        /// Adds a rule to the list.
        /// </summary>
        [DispId(522561)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddPCBRule(
            object argPCBRule);

        /// <summary>
        /// Adds a rule to the list.
        /// </summary>
        [DispId(522562)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddManufacturingRule(
            int argKind,
            object argLayerSet,
            int argValue);
    }
}
