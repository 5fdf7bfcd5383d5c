/*
 * Gets and sets one segment of a region shape by index. Reads wrap the result in a new
 * PolySegment, and writes pass the segment as IPolySegment.
 */
namespace PCB
{
    public static class IPCB_RegionShapeHelper
    {
        static public PCB.PolySegment GetState_ShapeSegment(this IPCB_RegionShape pcb_regionshapeIntf, int argI)
        {
            // argI is not range checked here.
            return new PolySegment(pcb_regionshapeIntf.Internal_GetState_ShapeSegment(argI) as IPolySegment);
        }
        static public void SetState_ShapeSegment(this IPCB_RegionShape pcb_regionshapeIntf, int argI, PCB.PolySegment argValue)
        {
            IPolySegment i = argValue;
            pcb_regionshapeIntf.SetState_ShapeSegment(argI, i);
        }
    }
}
