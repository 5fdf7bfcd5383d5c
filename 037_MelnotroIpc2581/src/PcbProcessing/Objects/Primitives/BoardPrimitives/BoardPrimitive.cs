/*
 * Generic base for primitives that belong to a net and have a typed placement. It exposes that
 * placement both as TPlacement and as the untyped IPrimitivePlacement.
 */
using System.Diagnostics;

using Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives
{
    [DebuggerDisplay("{Net.Name}")]
    public abstract class BoardPrimitive<TPlacement> : IBoardPrimitive
        where TPlacement : IPrimitivePlacement
    {
        /// <summary>
        /// This overload leaves Placement at its default, so a subclass must assign it before
        /// anything reads Placement or BoundingBox.
        /// </summary>
        protected BoardPrimitive(Net parentNet)
        {
            Net = parentNet;
        }

        protected BoardPrimitive(Net parentNet, TPlacement placement)
            : this(parentNet)
        {
            Placement = placement;
        }

        public TPlacement Placement { get; protected set; }

        public Net Net { get; protected set; }

        public abstract Rectangle BoundingBox { get; }

        /// <summary>
        /// Explicit interface implementation, so code holding an IBoardPrimitive gets the same
        /// object as the typed Placement.
        /// </summary>
        IPrimitivePlacement IBoardPrimitive.Placement
        {
            get { return Placement; }
        }
    }
}
