/*
 * Casts a manufacturing layer entry's raw layer kind integer to TManufacturingLayerKind without a
 * range check.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufacturingInfo_LayerDataHelper
    {
        public static TManufacturingLayerKind GetLayerKind(this IPCB_ManufacturingInfo_LayerData pcb_manufacturinginfo_layerdataIntf /* this */)
        {
            return (TManufacturingLayerKind)pcb_manufacturinginfo_layerdataIntf.Internal_GetLayerKind();
        }

    }
}
