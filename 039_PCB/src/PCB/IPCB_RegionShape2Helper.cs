/*
 * Typed edge access for a region shape: reading an edge by index, appending one, or inserting one
 * at an index. Where an edge kind is given, it is passed as an enum and sent on as its number.
 * Every result is as-cast to IPCB_ShapeEdge, so a result that is not an edge comes back as null.
 */
using ADCore;
using DXP;

namespace PCB
{
    public static class IPCB_RegionShape2Helper
    {
        public static IPCB_ShapeEdge GetState_Edge(this IPCB_RegionShape2 pcb_regionshape2Intf, int argI)
        {
            object activeObject = pcb_regionshape2Intf.Internal_GetState_Edge(argI);
            return activeObject as IPCB_ShapeEdge;
        }

        public static IPCB_ShapeEdge Add(this IPCB_RegionShape2 pcb_regionshape2Intf, TPCB_ShapeEdgeType argType)
        {
            int argumentValue = (int)argType;
            object activeObject = pcb_regionshape2Intf.Internal_Add(argumentValue);
            return activeObject as IPCB_ShapeEdge;
        }

        public static IPCB_ShapeEdge Insert(this IPCB_RegionShape2 pcb_regionshape2Intf, int argIndex, TPCB_ShapeEdgeType argType)
        {
            // Only the edge type is converted; argIndex goes through exactly as given.
            int argumentValue = (int)argType;
            object activeObject = pcb_regionshape2Intf.Internal_Insert(argIndex, argumentValue);
            return activeObject as IPCB_ShapeEdge;
        }
    }
}
