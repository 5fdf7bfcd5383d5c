/*
 * Reads and writes a region shape's segment at index argI. The IPolySegment result is wrapped in a
 * new PolySegment, and a PolySegment is passed back as IPolySegment; the index is not checked
 * here.
 */
namespace PCB
{
    public static class IPCB_RegionShapeHelper
    {
        public static PolySegment GetState_ShapeSegment(this IPCB_RegionShape pcb_regionshapeIntf, int argI) {
            object result = pcb_regionshapeIntf.Internal_GetState_ShapeSegment(argI);
            return new PolySegment(result as IPolySegment);
        }

        public static void SetState_ShapeSegment(this IPCB_RegionShape pcb_regionshapeIntf, int argI, PolySegment argValue) {
            IPolySegment argValueLocalVariable = argValue;
            pcb_regionshapeIntf.SetState_ShapeSegment(argI, argValueLocalVariable);
        }
    }
}
