/*
 * Typed access to a confinement constraint: its kind, its layer, its bounding rectangle and its
 * indexed polygon segments, plus a query for the components it confines. Getters turn the
 * interface's int or object results into enums, a new CoordRect or a new PolySegment. Setters turn
 * the typed value back into the int or interface type that the constraint's own method takes.
 */
namespace PCB
{
    public static class IPCB_ConfinementConstraintHelper
    {
        public static TConfinementStyle GetState_Kind(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf) {
            int result = pcb_confinementconstraintIntf.Internal_GetState_Kind();
            return (TConfinementStyle)result;
        }

        public static TV6_Layer GetState_ConstraintLayer(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf) {
            int result = pcb_confinementconstraintIntf.Internal_GetState_ConstraintLayer();
            return (TV6_Layer)result;
        }

        public static CoordRect GetState_BoundingRectangle(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf) {
            object result = pcb_confinementconstraintIntf.Internal_GetState_BoundingRectangle();
            return new CoordRect(result as ICoordRect);
        }

        public static PolySegment GetState_Segments(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, int argI) {
            object result = pcb_confinementconstraintIntf.Internal_GetState_Segments(argI);
            // argI is not checked here, and the segment comes back as a new PolySegment built from
            // the IPolySegment result.
            return new PolySegment(result as IPolySegment);
        }

        public static void SetState_Kind(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, TConfinementStyle argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_confinementconstraintIntf.SetState_Kind(argValueLocalVariable);
        }

        public static void SetState_ConstraintLayer(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, TV6_Layer argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_confinementconstraintIntf.SetState_ConstraintLayer(argValueLocalVariable);
        }

        public static void SetState_BoundingRectangle(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, CoordRect argBR) {
            // The ICoordRect local makes the call bind to the interface's overload instead of
            // recursing into this extension.
            ICoordRect argBRLocalVariable = argBR;
            pcb_confinementconstraintIntf.SetState_BoundingRectangle(argBRLocalVariable);
        }

        public static void SetState_Segments(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, int argI, PolySegment argValue) {
            IPolySegment argValueLocalVariable = argValue;
            pcb_confinementconstraintIntf.SetState_Segments(argI, argValueLocalVariable);
        }

        public static bool GetConfinedComponents(this IPCB_ConfinementConstraint pcb_confinementconstraintIntf, DXP.IInterfaceList argComponents) {
            // The caller's list is passed as object, so the constraint receives a reference to
            // that same list, and its bool result is passed back unchanged.
            object argComponentsLocalVariable = argComponents;
            bool result = pcb_confinementconstraintIntf.GetConfinedComponents(argComponentsLocalVariable);
            return result;
        }
    }
}
