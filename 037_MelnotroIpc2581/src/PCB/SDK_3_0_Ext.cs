// Host SDK shim no part declares, written from its callers (BoardVia.Parse): the hole tolerance
// calls of SDK 3.0 routed to the host interfaces (IPCB_Via tolerances, IPCB_Board empty value).
namespace PCB
{
    public static class SDK_3_0_Ext
    {
        /// <summary>
        /// True when the board uses this value to mean "no tolerance set".
        /// </summary>
        public static bool IsEmptyHoleToleranceValue(IPCB_Board board, int value)
        {
            return board.IsEmptyHoleToleranceValue(value);
        }

        public static int GetState_HolePositiveTolerance(IPCB_Via via)
        {
            return via.GetState_HolePositiveTolerance();
        }

        public static int GetState_HoleNegativeTolerance(IPCB_Via via)
        {
            return via.GetState_HoleNegativeTolerance();
        }
    }
}
