/*
 * Manages a board region's layer stack and its bending lines. The stack is read or replaced;
 * bending lines are fetched by index, created from two end points with a fold index, radius and
 * angle, or deleted. Returned objects are cast with as, so a result of an unexpected type is null.
 */
namespace PCB
{
    public static class IPCB_BoardRegionHelper
    {

        public static IPCB_LayerStack GetState_LayerStack(this IPCB_BoardRegion pcb_boardregionIntf)
        {
            object retValue = pcb_boardregionIntf.Internal_GetState_LayerStack();

            return (retValue as IPCB_LayerStack);
        }
        public static void SetState_LayerStack(this IPCB_BoardRegion pcb_boardregionIntf, IPCB_LayerStack argValue)
        {
            object argValue_Ignored = argValue;

            pcb_boardregionIntf.SetState_LayerStack(argValue_Ignored);
        }

        /// <summary>
        /// The index is passed through unchecked.
        /// </summary>
        public static IPCB_BendingLine GetBendingLines(this IPCB_BoardRegion pcb_boardregionIntf, int argIndex)
        {
            object retValue = pcb_boardregionIntf.Internal_GetBendingLines(argIndex);

            return (retValue as IPCB_BendingLine);
        }
        public static IPCB_BendingLine CreateBendingLine(this IPCB_BoardRegion pcb_boardregionIntf, CoordPoint argFromPoint, CoordPoint argToPoint, int argFoldIndex, int argRadius, double argAngle)
        {
            ICoordPoint argFromPoint_I = argFromPoint;
            ICoordPoint argToPoint_I = argToPoint;

            // Only the points need converting to ICoordPoint; fold index, radius and angle go
            // through as they are.
            object retValue = pcb_boardregionIntf.Internal_CreateBendingLine(argFromPoint_I, argToPoint_I, argFoldIndex, argRadius, argAngle);

            return (retValue as IPCB_BendingLine);
        }
        public static void DeleteBendingLine(this IPCB_BoardRegion pcb_boardregionIntf, IPCB_BendingLine argBendingLine)
        {
            // The object-typed local keeps this call from resolving back to this helper.
            object argBendingLine_Ignored = argBendingLine;

            pcb_boardregionIntf.DeleteBendingLine(argBendingLine_Ignored);
        }
    }
}
