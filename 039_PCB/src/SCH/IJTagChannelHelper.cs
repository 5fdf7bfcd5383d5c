/*
 * Drives a JTAG channel with TTapState and TSelectMode enums and reads back its devices and its
 * owning port. Enum arguments are cast to int before the channel's own members are called, and
 * TTapState results are cast back from int without range checks. Object results are cast with as,
 * so a result of another type becomes null.
 */
namespace SCH
{
    public static class IJTagChannelHelper
    {
        public static SCH.IJTagDevice GetDevice(this SCH.IJTagChannel jtagchannelIntf, int argIndex)
        {
            object dmproxy_result = jtagchannelIntf.Internal_GetDevice(argIndex);
            return dmproxy_result as SCH.IJTagDevice;
        }

        public static void SelectChain(this SCH.IJTagChannel jtagchannelIntf, SCH.TSelectMode argMode)
        {
            int dmproxy_temptargetargument_2 = (int)argMode;
            jtagchannelIntf.SelectChain(dmproxy_temptargetargument_2);
        }

        /// <summary>
        /// Any int becomes a TTapState, so a value outside the named states passes through
        /// unnoticed.
        /// </summary>
        public static SCH.TTapState CurrentTapState(this SCH.IJTagChannel jtagchannelIntf)
        {
            int dmproxy_result = jtagchannelIntf.Internal_CurrentTapState();
            return (SCH.TTapState)(dmproxy_result);
        }

        /// <summary>
        /// Both states go through as ints in from-then-to order; swapping the arguments reverses
        /// the requested move.
        /// </summary>
        public static void MoveFromStateToState(this SCH.IJTagChannel jtagchannelIntf, SCH.TTapState argStateFrom, SCH.TTapState argStateTo)
        {
            int dmproxy_temptargetargument_2 = (int)argStateFrom;
            int dmproxy_temptargetargument_3 = (int)argStateTo;
            jtagchannelIntf.MoveFromStateToState(dmproxy_temptargetargument_2, dmproxy_temptargetargument_3);
        }

        public static void MoveToState(this SCH.IJTagChannel jtagchannelIntf, SCH.TTapState argState)
        {
            int dmproxy_temptargetargument_2 = (int)argState;
            jtagchannelIntf.MoveToState(dmproxy_temptargetargument_2);
        }

        /// <summary>
        /// ForceToState and MoveToState send the same int for a given state and differ only in
        /// which channel member receives it.
        /// </summary>
        public static void ForceToState(this SCH.IJTagChannel jtagchannelIntf, SCH.TTapState argState)
        {
            int dmproxy_temptargetargument_2 = (int)argState;
            jtagchannelIntf.ForceToState(dmproxy_temptargetargument_2);
        }

        public static SCH.IJtagPort GetOwnerJtagPort(this SCH.IJTagChannel jtagchannelIntf)
        {
            object dmproxy_result = jtagchannelIntf.Internal_GetOwnerJtagPort();
            return dmproxy_result as SCH.IJtagPort;
        }
    }
}
