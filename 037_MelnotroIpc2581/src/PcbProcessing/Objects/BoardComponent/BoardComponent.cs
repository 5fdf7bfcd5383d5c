/*
 * Builds the board-level placement of a component from the host component: its designator,
 * location, rotation, layer and flip state, linked to an already parsed footprint.
 */
using System;
using System.Linq;
using System.Diagnostics;

using PCB;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardComponent
{
    /// <summary>
    /// Represents component placed on the board using <see cref="BoardComponentFootprint"/>.
    /// </summary>
    /// <remarks>
    /// This represents the footprint instance placed on the editor's surface.
    /// </remarks>
    [DebuggerDisplay("{Designator}")]
    public class BoardComponent
    {
        /// <summary>
        /// The host object this placement was read from.
        /// </summary>
        public IPCB_Component PCBComponent { get; set; }
        /// <summary>
        /// Footprint the component is placed from.
        /// </summary>
        public BoardComponentFootprint Footprint { get; set; }

        /// <summary>
        /// 'RefDes' in IPC-2581.
        /// </summary>
        public String Designator { get; set; }
        public BoardPoint Location { get; set; }
        public double Rotation { get; set; }
        public bool FlippedOnLayer { get; set; }
        public IBoardLayer Layer { get; set; }

        /// <summary>
        /// Reads the host component's state. The board supplies the layer list and the counter used
        /// for unnamed components.
        /// </summary>
        public static BoardComponent Parse(IPCB_Component pcbComponent, BoardComponentFootprint footprint, Board board)
        {
            var layer = pcbComponent.GetState_V7Layer();
            var rotation = pcbComponent.GetState_Rotation();
            var designator = pcbComponent.GetState_Identifier();

            // A blank or whitespace-only designator gets a numbered placeholder. The board counter
            // is incremented before use, so with the counter at 0 the first such component becomes
            // "<No Designator 1>" and each later one gets a new number.
            if (String.IsNullOrWhiteSpace(designator))
            {
                designator = String.Format("<No Designator {0}>", ++board.LastUnassignedComponentDesignatorIndex);
            }

            // First throws when no board layer has a Tv6Type equal to the component's layer ID, so
            // Board.Layers must cover every component layer.
            BoardComponent result = new BoardComponent()
            {
                Designator = designator,
                Location = new BoardPoint(new InternalMeasure(pcbComponent.GetState_XLocation()), new InternalMeasure(pcbComponent.GetState_YLocation())),
                Rotation = rotation,
                Layer = board.Layers.First(e => ((uint)e.Tv6Type == layer.ID)),
                Footprint = footprint,
                FlippedOnLayer = pcbComponent.GetState_FlippedOnLayer(),
                PCBComponent = pcbComponent
            };

            // The C# remainder keeps the sign of the dividend: 450 becomes 90, 360 becomes 0, and
            // -90 stays -90.
            result.Rotation = result.Rotation % 360;
            return result;
        }
    }
}
