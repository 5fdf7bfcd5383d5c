using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_LayerObjectIterator interface represents a pcb layer object
    /// iterator.
    /// </summary>
    public static class IPCB_LayerObjectIteratorHelper
    {
        /// <summary>
        /// The LayerObject method returns a secondary primitive object that
        /// belongs to a layer I.e. a child primitive.
        /// </summary>
        public static IPCB_LayerObject LayerObject(this IPCB_LayerObjectIterator pcb_layerobjectiteratorIntf)
        {
            // Null when the iterator's current item is not an IPCB_LayerObject.
            return pcb_layerobjectiteratorIntf.Internal_LayerObject() as IPCB_LayerObject;
        }
    }
}
