using System;
using System.Linq;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_EmbeddedBoard interface represents a pcb EmbeddedBoard.
    ///
    /// </summary>
    public static class IPCB_EmbeddedBoardHelper
    {
        /// <summary>
        /// To get the child primitives that are embedded in the host board as a docuemt , the child primitves are ALREADY on either the top or the bottom layers of the host board.
        /// </summary>
        public static IPCB_Board GetState_ChildBoard(this IPCB_EmbeddedBoard pcb_embeddedboardIntf)
        {
            // Null when the child board is missing or is not an IPCB_Board.
            return pcb_embeddedboardIntf.Internal_GetState_ChildBoard() as IPCB_Board;
        }

        public static TEmbeddedBoardOriginMode GetState_OriginMode(this IPCB_EmbeddedBoard pcb_embeddedboardIntf)
        {
            // An Int32 outside TEmbeddedBoardOriginMode comes back as an undefined enum value.
            return (TEmbeddedBoardOriginMode)pcb_embeddedboardIntf.Internal_GetState_OriginMode();
        }

        public static void SetState_OriginMode(this IPCB_EmbeddedBoard pcb_embeddedboardIntf, TEmbeddedBoardOriginMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The origin mode crosses the interface as its Int32 value.
            pcb_embeddedboardIntf.SetState_OriginMode(dummy_argValue);
        }

        /// <summary>
        /// Is this layer viewable from PCB3D? This only works for layers in the PCB source document. Use PCB3D iterators Layer Iterator to get the layer. Whether this is a copy of that layer.
        /// </summary>
        public static bool GetState_TransmitLayersEnabled(this IPCB_EmbeddedBoard pcb_embeddedboardIntf, V7_LayerBase argLayer)
        {
            IV7_Layer dummy_argLayer;
            // The layer goes through its explicit conversion to IV7_Layer.
            dummy_argLayer = (IV7_Layer)argLayer;
            return pcb_embeddedboardIntf.GetState_TransmitLayersEnabled(dummy_argLayer);
        }

        /// <summary>
        /// Allows the iterator to filter the layers it iterates, provided the child layer is on, the outer layer will be applied as well.
        /// </summary>
        public static void ApplyFilterToIterator(this IPCB_EmbeddedBoard pcb_embeddedboardIntf, IPCB_AbstractIterator argIterator)
        {
            System.Object dummy_argIterator;
            // The iterator is passed as a plain object; the filter is applied to that same
            // iterator.
            dummy_argIterator = argIterator;
            pcb_embeddedboardIntf.ApplyFilterToIterator(dummy_argIterator);
        }

        public static IPCB_ParameterList GetForbiddenParameterList(this IPCB_EmbeddedBoard pcb_embeddedboardIntf)
        {
            // Null if the result is not an IPCB_ParameterList.
            return pcb_embeddedboardIntf.Internal_GetForbiddenParameterList() as IPCB_ParameterList;
        }

    }

}
