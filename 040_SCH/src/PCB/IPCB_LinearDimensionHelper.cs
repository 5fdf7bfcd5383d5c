/*
 * Exposes the pieces a linear dimension is drawn from: its text, the two tracks of each of its two
 * arrows, the two tracks of the main line, and the two extension lines. Each method calls the
 * matching Internal_ member and casts the result with as. It returns the typed IPCB_Text or
 * IPCB_Track, or null when the returned object is not of that type.
 */
using DXP;

namespace PCB{
    public static class IPCB_LinearDimensionHelper
    {
        /**
         * The dimension text
         */
        public static PCB.IPCB_Text Text(this PCB.IPCB_LinearDimension pcb_lineardimensionIntf)
        {
            // A null here means the dimension returned no object of the expected text type;
            // nothing in this helper substitutes a default.
            return pcb_lineardimensionIntf.Internal_Text() as PCB.IPCB_Text;
        }
        
        /**
         * The first dimension arrow - first track
         */
        public static PCB.IPCB_Track Arrow1_Track1(this PCB.IPCB_LinearDimension pcb_lineardimensionIntf)
        {
            // The helper returns whatever track object the dimension hands back; it creates no
            // track of its own.
            return pcb_lineardimensionIntf.Internal_Arrow1_Track1() as PCB.IPCB_Track;
        }
        
        /**
         * The first dimension arrow - second track
         */
        public static PCB.IPCB_Track Arrow1_Track2(this PCB.IPCB_LinearDimension pcb_lineardimensionIntf)
        {
            return pcb_lineardimensionIntf.Internal_Arrow1_Track2() as PCB.IPCB_Track;
        }
        
        /**
         * The second dimension arrow - first track
         */
        public static PCB.IPCB_Track Arrow2_Track1(this PCB.IPCB_LinearDimension pcb_lineardimensionIntf)
        {
            return pcb_lineardimensionIntf.Internal_Arrow2_Track1() as PCB.IPCB_Track;
        }
        
        /**
         * The second dimension arrow - second track
         */
        public static PCB.IPCB_Track Arrow2_Track2(this PCB.IPCB_LinearDimension pcb_lineardimensionIntf)
        {
            return pcb_lineardimensionIntf.Internal_Arrow2_Track2() as PCB.IPCB_Track;
        }
        
        /**
         * The main dimension line - first track
         */
        public static PCB.IPCB_Track Line_Track1(this PCB.IPCB_LinearDimension pcb_lineardimensionIntf)
        {
            return pcb_lineardimensionIntf.Internal_Line_Track1() as PCB.IPCB_Track;
        }
        
        /**
         * The main dimension line - second track
         */
        public static PCB.IPCB_Track Line_Track2(this PCB.IPCB_LinearDimension pcb_lineardimensionIntf)
        {
            return pcb_lineardimensionIntf.Internal_Line_Track2() as PCB.IPCB_Track;
        }
        
        /**
         * The first extension line
         */
        public static PCB.IPCB_Track Extension1_Track(this PCB.IPCB_LinearDimension pcb_lineardimensionIntf)
        {
            // Each extension line has a single track, so unlike the arrows and the main line there
            // is no Track1/Track2 pair here.
            return pcb_lineardimensionIntf.Internal_Extension1_Track() as PCB.IPCB_Track;
        }
        
        /**
         * The second extension line
         */
        public static PCB.IPCB_Track Extension2_Track(this PCB.IPCB_LinearDimension pcb_lineardimensionIntf)
        {
            return pcb_lineardimensionIntf.Internal_Extension2_Track() as PCB.IPCB_Track;
        }        
    }
}
