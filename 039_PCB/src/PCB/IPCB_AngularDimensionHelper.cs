/*
 * Extension methods that hand back an angular dimension's text, two arcs, four arrow tracks and
 * two extension tracks as typed PCB objects. Each one calls the matching Internal_ accessor on the
 * dimension, which returns a plain object, and converts it with an as cast. The methods keep no
 * state and can be called in any order.
 */
namespace PCB
{
    public static class IPCB_AngularDimensionHelper
    {
        public static IPCB_Text Text(this IPCB_AngularDimension pcb_angulardimensionIntf) {
            object result = pcb_angulardimensionIntf.Internal_Text();
            // The as cast gives null both when the accessor returns null and when the object does
            // not implement IPCB_Text, so a null result cannot tell those two cases apart.
            return result as IPCB_Text;
        }

        /// <summary>
        /// Arc1 and Arc2 come from separate accessors and take no index, unlike the indexed parts
        /// of the baseline dimension.
        /// </summary>
        public static IPCB_Arc Arc1(this IPCB_AngularDimension pcb_angulardimensionIntf) {
            object result = pcb_angulardimensionIntf.Internal_Arc1();
            return result as IPCB_Arc;
        }

        public static IPCB_Arc Arc2(this IPCB_AngularDimension pcb_angulardimensionIntf) {
            object result = pcb_angulardimensionIntf.Internal_Arc2();
            return result as IPCB_Arc;
        }

        public static IPCB_Track Arrow1_Track1(this IPCB_AngularDimension pcb_angulardimensionIntf) {
            object result = pcb_angulardimensionIntf.Internal_Arrow1_Track1();
            return result as IPCB_Track;
        }

        public static IPCB_Track Arrow1_Track2(this IPCB_AngularDimension pcb_angulardimensionIntf) {
            object result = pcb_angulardimensionIntf.Internal_Arrow1_Track2();
            return result as IPCB_Track;
        }

        public static IPCB_Track Arrow2_Track1(this IPCB_AngularDimension pcb_angulardimensionIntf) {
            object result = pcb_angulardimensionIntf.Internal_Arrow2_Track1();
            return result as IPCB_Track;
        }

        public static IPCB_Track Arrow2_Track2(this IPCB_AngularDimension pcb_angulardimensionIntf) {
            object result = pcb_angulardimensionIntf.Internal_Arrow2_Track2();
            return result as IPCB_Track;
        }

        public static IPCB_Track Extension1_Track(this IPCB_AngularDimension pcb_angulardimensionIntf) {
            object result = pcb_angulardimensionIntf.Internal_Extension1_Track();
            return result as IPCB_Track;
        }

        public static IPCB_Track Extension2_Track(this IPCB_AngularDimension pcb_angulardimensionIntf) {
            object result = pcb_angulardimensionIntf.Internal_Extension2_Track();
            return result as IPCB_Track;
        }
    }
}
