/*
 * Extension methods give a layer stack document helper typed access to its board and its parent
 * document. Each forwards to an Internal_ getter and narrows the untyped result with as, so a
 * result of another type comes back as null.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILayerStackServerDocumentHelperHelper
    {
        public static IPCB_Board GetBoard(this ILayerStackServerDocumentHelper layerstackserverdocumenthelperIntf /* this */)
        {
            return layerstackserverdocumenthelperIntf.Internal_GetBoard() as IPCB_Board;
        }

        public static DXP.IServerDocument GetParentPcbDocument(this ILayerStackServerDocumentHelper layerstackserverdocumenthelperIntf /* this */)
        {
            return layerstackserverdocumenthelperIntf.Internal_GetParentPcbDocument() as DXP.IServerDocument;
        }

    }
}
