/*
 * A mutable description of one board hole, shown compactly in the debugger. It holds the hole's
 * geometry, position and rotation, size and tolerances, the top and bottom layers it spans, the
 * pad shape on each side and its via and counter-hole settings. Parent links one hole to another
 * of the same type. IsCounterHole is the only member computed from other state.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using PCB;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack
{
    /// <summary>
    /// Сущность, описывающая отверстие в плате.
    /// </summary>
    [DebuggerDisplay("[{CenterPoint.X}:{CenterPoint.Y}] D:{HoleSize} Type:{StateHoleType} IsBackdrill:{IsBackdrill}")]
    public class LayerStackBoardHole
    {
        public IEnumerable<BoardPrimitiveGeometryItem> Geometry { get; set; }

        public DrawingBoardHoleType HoleType { get; set; }

        public Point CenterPoint { get; set; }

        public double Rotation { get; set; }

        public string Designator { get; set; }

        public double HoleSize { get; set; }

        /// <summary>
        /// Both tolerances are plain doubles with no null state. PlusToleranceDefined and
        /// MinusToleranceDefined are the only shown way to tell a set zero from an unset one.
        /// </summary>
        public double PlusTolerance { get; set; }

        public double MinusTolerance { get; set; }

        public TExtendedHoleType StateHoleType { get; set; }

        public double Lenght { get; set; }

        public bool Plated { get; set; }

        public TShape TopShape { get; set; }

        public TShape BottomShape { get; set; }

        /// <summary>
        /// The layer ids and layer names are stored separately, and nothing here keeps the two
        /// pairs consistent.
        /// </summary>
        public int TopLayerId { get; set; }

        public int BottomLayerId { get; set; }

        public string TopLayerName { get; set; }

        public string BottomLayerName { get; set; }

        public string Template { get; set; }

        public string Description { get; set; }

        public bool IsBackdrill { get; set; }

        public LayerStackBoardHole Parent { get; set; }

        public TViaType ViaType { get; set; }

        /// <summary>
        /// Null means no preferred code has been given.
        /// </summary>
        public int? PreferredDrillSymbolCode { get; set; }

        /// <summary>
        /// Defaults to both sides unless it is set.
        /// </summary>
        public TViaStructureFeatureSide ViaStructureSide { get; set; } = TViaStructureFeatureSide.eViaStructureFeatureSide_Both;

        public bool MinusToleranceDefined { get; set; }

        public bool PlusToleranceDefined { get; set; }

        /// <summary>
        /// Any CounterHoleDirection other than None counts as a counter hole.
        /// </summary>
        public bool IsCounterHole()
        {
            return CounterHoleDirection != CounterHoleDirection.None;
        }

        public double Angle { get; set; }

        public double Depth { get; set; }

        /// <summary>
        /// The property has the same name as its enum type. In IsCounterHole,
        /// CounterHoleDirection.None therefore resolves to the enum member, not to the property.
        /// </summary>
        public CounterHoleDirection CounterHoleDirection { get; set; }

        public TViaStructureType ViaStructureType { get; set; }
    }
}
