/*
 * Turns a host board into an IPC-2581 Rev B document. It wraps the host board in the Board model
 * and hands that model, with the Wise support flag, to the document builder.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB
{
    using System.IO;

    using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
    using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
    using Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions;

    using PCB;

    public class IPC2581BProcessor : IIPC2581PCBProcessor
    {
        #region IIPC2581PCBProcessor Members

        /// <summary>
        /// The interface form returns object and forwards to the typed public method, so both paths
        /// produce the same document.
        /// </summary>
        object IIPC2581PCBProcessor.ParsePCB(IPCB_Board rootBoard, bool isWiseSupport)
        {
            return this.ParsePCB(rootBoard, isWiseSupport);
        }

        public IPC2581Type ParsePCB(IPCB_Board rootBoard, bool isWiseSupport)
        {
            Board board = new Board(rootBoard);

            return IPC2581Extensions.Create(board, isWiseSupport);
        }

        #endregion
    }
}
