/*
 * Typed access to a leader dimension's parts: its shape setting, its text, a dot arc, a circle
 * arc, two arrow tracks, four square tracks and indexed line tracks. The shape crosses the
 * interface as int and is cast to and from TShape. Every part is read through an Internal_
 * accessor and cast with as, so a null or differently typed object gives null.
 */
namespace PCB
{
    public static class IPCB_LeaderDimensionHelper
    {
        public static TShape GetState_Shape(this IPCB_LeaderDimension pcb_leaderdimensionIntf) {
            int result = pcb_leaderdimensionIntf.Internal_GetState_Shape();
            return (TShape)result;
        }

        public static void SetState_Shape(this IPCB_LeaderDimension pcb_leaderdimensionIntf, TShape argValue) {
            // The int local selects the interface's int overload instead of this extension.
            int argValueLocalVariable = (int)argValue;
            pcb_leaderdimensionIntf.SetState_Shape(argValueLocalVariable);
        }

        public static IPCB_Text Text(this IPCB_LeaderDimension pcb_leaderdimensionIntf) {
            object result = pcb_leaderdimensionIntf.Internal_Text();
            return result as IPCB_Text;
        }

        /// <summary>
        /// Dot_Arc and Circle_Arc are fetched without reference to GetState_Shape, and nothing here
        /// checks the shape before returning a part.
        /// </summary>
        public static IPCB_Arc Dot_Arc(this IPCB_LeaderDimension pcb_leaderdimensionIntf) {
            object result = pcb_leaderdimensionIntf.Internal_Dot_Arc();
            return result as IPCB_Arc;
        }

        public static IPCB_Arc Circle_Arc(this IPCB_LeaderDimension pcb_leaderdimensionIntf) {
            object result = pcb_leaderdimensionIntf.Internal_Circle_Arc();
            return result as IPCB_Arc;
        }

        public static IPCB_Track Arrow_Track1(this IPCB_LeaderDimension pcb_leaderdimensionIntf) {
            object result = pcb_leaderdimensionIntf.Internal_Arrow_Track1();
            return result as IPCB_Track;
        }

        public static IPCB_Track Arrow_Track2(this IPCB_LeaderDimension pcb_leaderdimensionIntf) {
            object result = pcb_leaderdimensionIntf.Internal_Arrow_Track2();
            return result as IPCB_Track;
        }

        /// <summary>
        /// The four square tracks come from four separate accessors, not from an index.
        /// </summary>
        public static IPCB_Track Square_Track1(this IPCB_LeaderDimension pcb_leaderdimensionIntf) {
            object result = pcb_leaderdimensionIntf.Internal_Square_Track1();
            return result as IPCB_Track;
        }

        public static IPCB_Track Square_Track2(this IPCB_LeaderDimension pcb_leaderdimensionIntf) {
            object result = pcb_leaderdimensionIntf.Internal_Square_Track2();
            return result as IPCB_Track;
        }

        public static IPCB_Track Square_Track3(this IPCB_LeaderDimension pcb_leaderdimensionIntf) {
            object result = pcb_leaderdimensionIntf.Internal_Square_Track3();
            return result as IPCB_Track;
        }

        public static IPCB_Track Square_Track4(this IPCB_LeaderDimension pcb_leaderdimensionIntf) {
            object result = pcb_leaderdimensionIntf.Internal_Square_Track4();
            return result as IPCB_Track;
        }

        /// <summary>
        /// Only the line tracks take an index, and argI is passed through unchecked.
        /// </summary>
        public static IPCB_Track Line_Track(this IPCB_LeaderDimension pcb_leaderdimensionIntf, int argI) {
            object result = pcb_leaderdimensionIntf.Internal_Line_Track(argI);
            return result as IPCB_Track;
        }
    }
}
