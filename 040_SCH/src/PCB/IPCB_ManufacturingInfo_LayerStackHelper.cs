/*
 * Fetches per-layer manufacturing data by layer index, narrowing the result to
 * IPCB_ManufacturingInfo_LayerData with as. The index is passed unchecked.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufacturingInfo_LayerStackHelper
    {
        public static IPCB_ManufacturingInfo_LayerData GetLayerData(this IPCB_ManufacturingInfo_LayerStack pcb_manufacturinginfo_layerstackIntf /* this */, int argLayerIndex)
        {
            return pcb_manufacturinginfo_layerstackIntf.Internal_GetLayerData(argLayerIndex) as IPCB_ManufacturingInfo_LayerData;
        }

    }
}
