/*
 * Exposes an embedded board's child board as IPCB_Board and its origin mode as a
 * TEmbeddedBoardOriginMode enum, converting to and from the int that the embedded board's members
 * use.
 */
namespace PCB {
    public static class IPCB_EmbeddedBoardHelper {
        public static PCB.IPCB_Board GetState_ChildBoard(this PCB.IPCB_EmbeddedBoard pcb_embeddedboardIntf) {
            object vChildBoard = pcb_embeddedboardIntf.Internal_GetState_ChildBoard();
            return vChildBoard as PCB.IPCB_Board;
        }
        public static TEmbeddedBoardOriginMode GetState_OriginMode(this IPCB_EmbeddedBoard pcb_embeddedboardIntf) {
            int vOriginMode = pcb_embeddedboardIntf.Internal_GetState_OriginMode();
            return (TEmbeddedBoardOriginMode)vOriginMode;
        }
        /// <summary>
        /// The enum is sent as its underlying int, with no check that it is a named value.
        /// </summary>
        public static void SetState_OriginMode(this IPCB_EmbeddedBoard pcb_embeddedboardIntf, TEmbeddedBoardOriginMode argValue) {
            int vargValue = (int)(argValue);
            pcb_embeddedboardIntf.SetState_OriginMode(vargValue);
        }
    } // IPCB_EmbeddedBoardHelper
} // namespace
