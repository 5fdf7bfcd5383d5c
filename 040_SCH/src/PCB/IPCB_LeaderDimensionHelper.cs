/*
 * Exposes a leader dimension's shape and the primitives it is drawn from. The shape is read and
 * written as a TShape enum over an int. The text, the dot and circle arcs, two arrow tracks and
 * four square tracks each come from a parameterless accessor, while line tracks are fetched by
 * index. Every result is cast from a plain object with as, so a part of another type, or a missing
 * one, reads as null.
 */
namespace PCB
{
    public static class IPCB_LeaderDimensionHelper
    {
        public static TShape GetState_Shape(this IPCB_LeaderDimension pcb_leaderdimensionIntf)
        {
            int retValue = pcb_leaderdimensionIntf.Internal_GetState_Shape();

            // No range check is made, so an int with no matching TShape member still converts.
            return (TShape)retValue;
        }
        public static void SetState_Shape(this IPCB_LeaderDimension pcb_leaderdimensionIntf, TShape argValue)
        {
            // Passing the int means this call binds to the leader's own member rather than back to
            // this helper.
            int argValue_I = (int)argValue;

            pcb_leaderdimensionIntf.SetState_Shape(argValue_I);
        }
        public static IPCB_Text Text(this IPCB_LeaderDimension pcb_leaderdimensionIntf)
        {
            object retValue = pcb_leaderdimensionIntf.Internal_Text();

            return (retValue as IPCB_Text);
        }
        /// <summary>
        /// Dot_Arc and Circle_Arc each return an IPCB_Arc; every other part accessor here returns
        /// an IPCB_Text or IPCB_Track.
        /// </summary>
        public static IPCB_Arc Dot_Arc(this IPCB_LeaderDimension pcb_leaderdimensionIntf)
        {
            object retValue = pcb_leaderdimensionIntf.Internal_Dot_Arc();

            return (retValue as IPCB_Arc);
        }
        public static IPCB_Arc Circle_Arc(this IPCB_LeaderDimension pcb_leaderdimensionIntf)
        {
            object retValue = pcb_leaderdimensionIntf.Internal_Circle_Arc();

            return (retValue as IPCB_Arc);
        }
        public static IPCB_Track Arrow_Track1(this IPCB_LeaderDimension pcb_leaderdimensionIntf)
        {
            object retValue = pcb_leaderdimensionIntf.Internal_Arrow_Track1();

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Arrow_Track2(this IPCB_LeaderDimension pcb_leaderdimensionIntf)
        {
            object retValue = pcb_leaderdimensionIntf.Internal_Arrow_Track2();

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Square_Track1(this IPCB_LeaderDimension pcb_leaderdimensionIntf)
        {
            object retValue = pcb_leaderdimensionIntf.Internal_Square_Track1();

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Square_Track2(this IPCB_LeaderDimension pcb_leaderdimensionIntf)
        {
            object retValue = pcb_leaderdimensionIntf.Internal_Square_Track2();

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Square_Track3(this IPCB_LeaderDimension pcb_leaderdimensionIntf)
        {
            object retValue = pcb_leaderdimensionIntf.Internal_Square_Track3();

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Square_Track4(this IPCB_LeaderDimension pcb_leaderdimensionIntf)
        {
            object retValue = pcb_leaderdimensionIntf.Internal_Square_Track4();

            return (retValue as IPCB_Track);
        }
        /// <summary>
        /// Line_Track is the only indexed accessor here; argI goes through unchecked.
        /// </summary>
        public static IPCB_Track Line_Track(this IPCB_LeaderDimension pcb_leaderdimensionIntf, int argI)
        {
            object retValue = pcb_leaderdimensionIntf.Internal_Line_Track(argI);

            return (retValue as IPCB_Track);
        }
    }
}
