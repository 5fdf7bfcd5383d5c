/*
 * Hands out the parts of an angular dimension as typed PCB objects: its text, two arcs, two arrows
 * of two tracks each, and two extension tracks. Each extension method calls the matching Internal_
 * accessor on the dimension and converts the result with as, so a type mismatch gives null instead
 * of an exception.
 */
namespace PCB
{
    public static class IPCB_AngularDimensionHelper
    {
        static public PCB.IPCB_Text Text(this IPCB_AngularDimension pcb_angulardimensionIntf)
        {
            // When the returned object does not implement IPCB_Text, as yields null instead of
            // throwing, so callers should test the result. The same holds for every accessor
            // below.
            return pcb_angulardimensionIntf.Internal_Text() as IPCB_Text;
        }
        static public PCB.IPCB_Arc Arc1(this IPCB_AngularDimension pcb_angulardimensionIntf)
        {
            return pcb_angulardimensionIntf.Internal_Arc1() as IPCB_Arc;
        }
        static public PCB.IPCB_Arc Arc2(this IPCB_AngularDimension pcb_angulardimensionIntf)
        {
            return pcb_angulardimensionIntf.Internal_Arc2() as IPCB_Arc;
        }
        /// <summary>
        /// Each arrow is fetched as two tracks by two separate calls, Track1 and Track2.
        /// </summary>
        static public PCB.IPCB_Track Arrow1_Track1(this IPCB_AngularDimension pcb_angulardimensionIntf)
        {
            return pcb_angulardimensionIntf.Internal_Arrow1_Track1() as IPCB_Track;
        }
        static public PCB.IPCB_Track Arrow1_Track2(this IPCB_AngularDimension pcb_angulardimensionIntf)
        {
            return pcb_angulardimensionIntf.Internal_Arrow1_Track2() as IPCB_Track;
        }
        static public PCB.IPCB_Track Arrow2_Track1(this IPCB_AngularDimension pcb_angulardimensionIntf)
        {
            return pcb_angulardimensionIntf.Internal_Arrow2_Track1() as IPCB_Track;
        }
        static public PCB.IPCB_Track Arrow2_Track2(this IPCB_AngularDimension pcb_angulardimensionIntf)
        {
            return pcb_angulardimensionIntf.Internal_Arrow2_Track2() as IPCB_Track;
        }
        static public PCB.IPCB_Track Extension1_Track(this IPCB_AngularDimension pcb_angulardimensionIntf)
        {
            return pcb_angulardimensionIntf.Internal_Extension1_Track() as IPCB_Track;
        }
        static public PCB.IPCB_Track Extension2_Track(this IPCB_AngularDimension pcb_angulardimensionIntf)
        {
            return pcb_angulardimensionIntf.Internal_Extension2_Track() as IPCB_Track;
        }
    }
}
