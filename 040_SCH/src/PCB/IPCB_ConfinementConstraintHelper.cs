/*
 * Reads and writes a confinement constraint's kind, layer, bounding rectangle and polygon
 * segments, and hands it a component list for GetConfinedComponents. Enum values cross as int. On
 * reading, the rectangle and segments are wrapped in new CoordRect and PolySegment objects; on
 * writing, they are passed as ICoordRect and IPolySegment.
 */
namespace PCB
{
    public static class IPCB_ConfinementConstraintHelper
    {
        static public TConfinementStyle GetState_Kind(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf)
        {
            return (TConfinementStyle)pcb_confinementconstraintIntf.Internal_GetState_Kind();
        }
        static public TV6_Layer GetState_ConstraintLayer(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf)
        {
            return (TV6_Layer)pcb_confinementconstraintIntf.Internal_GetState_ConstraintLayer();
        }
        static public PCB.CoordRect GetState_BoundingRectangle(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf)
        {
            return new CoordRect(pcb_confinementconstraintIntf.Internal_GetState_BoundingRectangle() as ICoordRect);
        }
        /// <summary>
        /// argI picks the segment and is not range checked here; SetState_Segments takes the same
        /// index.
        /// </summary>
        static public PCB.PolySegment GetState_Segments(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, int argI)
        {
            return new PolySegment(pcb_confinementconstraintIntf.Internal_GetState_Segments(argI) as IPolySegment);
        }
        static public void SetState_Kind(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, TConfinementStyle argValue)
        {
            int i = (int)argValue;
            pcb_confinementconstraintIntf.SetState_Kind(i);
        }
        static public void SetState_ConstraintLayer(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, TV6_Layer argValue)
        {
            int i = (int)argValue;
            pcb_confinementconstraintIntf.SetState_ConstraintLayer(i);
        }
        static public void SetState_BoundingRectangle(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, PCB.CoordRect argBR)
        {
            ICoordRect i = argBR;
            pcb_confinementconstraintIntf.SetState_BoundingRectangle(i);
        }
        static public void SetState_Segments(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, int argI, PCB.PolySegment argValue)
        {
            IPolySegment i = argValue;
            pcb_confinementconstraintIntf.SetState_Segments(argI, i);
        }
        static public bool GetConfinedComponents(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, DXP.IInterfaceList argComponents)
        {
            // The list goes over as object, which keeps the call off this extension and on the
            // constraint's own member. The bool result is returned exactly as the constraint gives
            // it.
            object i = argComponents;
            return pcb_confinementconstraintIntf.GetConfinedComponents(i);
        }
    }
}
