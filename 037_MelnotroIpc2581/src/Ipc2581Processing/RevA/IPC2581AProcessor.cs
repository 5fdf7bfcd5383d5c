/*
 * Builds a revision "A" result from a board. It wraps the board object, passes both to the shared
 * extension and returns the filled data instance.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions;
    using PcbBoard = Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.Board;

    public class IPC2581AProcessor : IIPC2581PCBProcessor
    {
        /// <summary>
        /// Explicit interface member typed as object; it forwards to the public overload, so both
        /// entry points produce the same result.
        /// </summary>
        object IIPC2581PCBProcessor.ParsePCB(PCB.IPCB_Board rootBoard, bool isWiseSupport)
        {
            return ParsePCB(rootBoard, isWiseSupport);
        }

        public IPC2581Data ParsePCB(PCB.IPCB_Board rootBoard, bool isWiseSupport)
        {
            IPC2581Data data = new IPC2581Data { Revision = "A" };
            PcbBoard board = new PcbBoard(rootBoard);
            // Called as a static method rather than as an extension. It receives the new data
            // instance, the wrapped board and isWiseSupport, and that same data instance is what
            // gets returned.
            IPC2581DataExtensions.AddRootBoard(data, board, isWiseSupport);
            return data;
        }
    }
}
