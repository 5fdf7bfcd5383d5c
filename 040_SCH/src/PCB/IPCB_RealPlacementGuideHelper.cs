/*
 * Returns the source primitive of a real placement guide, narrowed to IPCB_Primitive; any other
 * type gives null.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_RealPlacementGuideHelper
    {
        public static IPCB_Primitive GetState_SourceObject(this IPCB_RealPlacementGuide pcb_realplacementguideIntf /* this */)
        {
            return pcb_realplacementguideIntf.Internal_GetState_SourceObject() as IPCB_Primitive;
        }

    }
}
