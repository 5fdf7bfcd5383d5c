/*
 * Replaces a linear dimension's start and end anchors, reference point and extension direction
 * with a new set, and restores the previous set on rollback. The previous values are captured in
 * Execute, not in the constructor. They therefore reflect the item as it is when the command runs,
 * including on a redo after an undo.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Dimensions
{
    internal class ChangeLinearDimensionCommand : CommandBase
    {
        private LinearDimensionState newDimensionState;
        private LinearDimensionState savedState;
        private LinearDimensionDocumentItemBase dimension;
        public ChangeLinearDimensionCommand(LinearDimensionState newDimensionState,
            LinearDimensionDocumentItemBase dimension)
        {
            this.newDimensionState = newDimensionState;
            this.dimension = dimension;
        }
        public override void Execute()
        {
            // The state's DimensionDirection field carries the item's ExtensionsDirection, and
            // Execute and Rollback both map them the same way.
            this.savedState = new LinearDimensionState()
            {
                StartAnchor = dimension.StartAnchor,
                EndAnchor = dimension.EndAnchor,
                DimensionReferencePoint = dimension.DimensionReferencePoint,
                DimensionDirection = dimension.ExtensionsDirection
            };
            this.dimension.StartAnchor = newDimensionState.StartAnchor;
            this.dimension.EndAnchor = newDimensionState.EndAnchor;
            this.dimension.ExtensionsDirection = newDimensionState.DimensionDirection;
            this.dimension.DimensionReferencePoint = newDimensionState.DimensionReferencePoint;
        }
        public override void Rollback()
        {
            this.dimension.StartAnchor = this.savedState.StartAnchor;
            this.dimension.EndAnchor = this.savedState.EndAnchor;
            this.dimension.ExtensionsDirection = this.savedState.DimensionDirection;
            this.dimension.DimensionReferencePoint = this.savedState.DimensionReferencePoint;
        }

        /// <summary>
        /// Plain value holder for the four properties this command swaps. A null DimensionDirection
        /// is stored and copied back as null.
        /// </summary>
        internal struct LinearDimensionState
        {
            public SnapAnchor StartAnchor { get; set; }

            public SnapAnchor EndAnchor { get; set; }

            public Point DimensionReferencePoint { get; set; }

            public Vector? DimensionDirection { get; set; }
        }
    }
}
