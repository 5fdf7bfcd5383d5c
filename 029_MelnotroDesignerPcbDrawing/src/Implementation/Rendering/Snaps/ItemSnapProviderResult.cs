/*
 * Immutable snap result pairing the snapped position with the primitive that produced it.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    public class ItemSnapProviderResult : ISnapProviderResult
    {
        public ItemSnapProviderResult(Vector snapPosition, DrawingSnapPrimitive extendedResult)
        {
            SnapPosition = snapPosition;
            ExtendedResult = extendedResult;
        }

        public Vector SnapPosition { get; private set; }

        /// <summary>
        /// The interface exposes the primitive as object, while the public property keeps its type
        /// for callers holding this class.
        /// </summary>
        object ISnapProviderResult.ExtendedResult => ExtendedResult;

        public DrawingSnapPrimitive ExtendedResult { get; private set; }
    }
}
