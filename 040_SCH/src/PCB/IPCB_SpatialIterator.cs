using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Interface IPCB_SpatialIterator Spatial iterator interface.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SpatialIterator : IPCB_AbstractIterator {
        /// <summary>
        /// This call adds a filter to the iteration; it takes no arguments.
        /// </summary>
        [DispId(524420)]
        void AddFilter_ProcessSpecialLayers();
    }

    /// <summary>
    /// Interface IPCB_SpatialIterator2 An interface that describes primitives that are inside a spatial region.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SpatialIterator2 : IPCB_SpatialIterator, IPCB_AbstractIterator {
        /// <summary>
        /// The flag is set before iterating, and only this derived interface exposes it.
        /// </summary>
        [DispId(528073)]
        void SetState_ProcessGroups(bool argValue);
    }
}
