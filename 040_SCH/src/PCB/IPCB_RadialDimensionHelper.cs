/*
 * Exposes a radial dimension's text, its two arrow tracks and its two line tracks. Each is read
 * through the matching Internal_ member and cast with as, so a returned object of another type
 * arrives as null.
 */
using DXP;

namespace PCB
{
    public static class IPCB_RadialDimensionHelper
    {
        /**
         * The dimension text
         */
        public static PCB.IPCB_Text Text(this PCB.IPCB_RadialDimension pcb_radialdimensionIntf)
        {
            return pcb_radialdimensionIntf.Internal_Text() as PCB.IPCB_Text;
        }
        
        /**
         * The arrow - first track
         */
        public static PCB.IPCB_Track Arrow_Track1(this PCB.IPCB_RadialDimension pcb_radialdimensionIntf)
        {
            // A radial dimension has a single arrow, so its tracks are numbered only Track1 and
            // Track2, with no Arrow1/Arrow2 split as in the linear dimension.
            return pcb_radialdimensionIntf.Internal_Arrow_Track1() as PCB.IPCB_Track;
        }
        
        /**
         * The arrow - second track
         */
        public static PCB.IPCB_Track Arrow_Track2(this PCB.IPCB_RadialDimension pcb_radialdimensionIntf)
        {
            return pcb_radialdimensionIntf.Internal_Arrow_Track2() as PCB.IPCB_Track;
        }
        
        /**
         * The first line - part of the circle
         */
        public static PCB.IPCB_Track Line1_Track(this PCB.IPCB_RadialDimension pcb_radialdimensionIntf)
        {
            return pcb_radialdimensionIntf.Internal_Line1_Track() as PCB.IPCB_Track;
        }
        
        /**
         * The second line - radial
         */
        public static PCB.IPCB_Track Line2_Track(this PCB.IPCB_RadialDimension pcb_radialdimensionIntf)
        {
            return pcb_radialdimensionIntf.Internal_Line2_Track() as PCB.IPCB_Track;
        }        
    }
}
