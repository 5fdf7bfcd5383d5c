/*
 * Turns the holes section's raw via options into a typed TManufacturingViaOptionSet by way of
 * DXP.SetHelper, called with a fixed second argument of 6.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufacturingInfo_HolesHelper
    {
        public static TManufacturingViaOptionSet GetViaOptions(this IPCB_ManufacturingInfo_Holes pcb_manufacturinginfo_holesIntf /* this */)
        {
            return new TManufacturingViaOptionSet(DXP.SetHelper<TManufacturingViaOption>.GetEnumSet(pcb_manufacturinginfo_holesIntf.Internal_GetViaOptions(), 6));
        }

    }
}
