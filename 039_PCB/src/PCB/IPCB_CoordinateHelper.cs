/*
 * Lets callers read and write a coordinate object's unit style as a TUnitStyle enum instead of an
 * int. The objects returned by its Text, Track1 and Track2 members come back typed as
 * IPCB_Primitive.
 */
namespace PCB {
    public static class IPCB_CoordinateHelper {
        public static TUnitStyle GetState_Style(this IPCB_Coordinate pcb_coordinateIntf) {
            int vStyle = pcb_coordinateIntf.Internal_GetState_Style();
            return (TUnitStyle)vStyle;
        }
        public static void SetState_Style(this IPCB_Coordinate pcb_coordinateIntf, TUnitStyle argValue) {
            int vargValue = (int)(argValue);
            pcb_coordinateIntf.SetState_Style(vargValue);
        }
        /// <summary>
        /// Text, Track1 and Track2 all return the general IPCB_Primitive type, so callers that need
        /// a more specific primitive interface must cast again. A result that is not a primitive
        /// becomes null.
        /// </summary>
        public static PCB.IPCB_Primitive Text(this IPCB_Coordinate pcb_coordinateIntf) {
            object vText = pcb_coordinateIntf.Internal_Text();
            return vText as PCB.IPCB_Primitive;
        }
        public static PCB.IPCB_Primitive Track1(this IPCB_Coordinate pcb_coordinateIntf) {
            object vTrack1 = pcb_coordinateIntf.Internal_Track1();
            return vTrack1 as PCB.IPCB_Primitive;
        }
        public static PCB.IPCB_Primitive Track2(this IPCB_Coordinate pcb_coordinateIntf) {
            object vTrack2 = pcb_coordinateIntf.Internal_Track2();
            return vTrack2 as PCB.IPCB_Primitive;
        }
    } // IPCB_CoordinateHelper
} // namespace
