using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering
{
    /// <summary>
    /// Finds a snap of a rendered item again by the id an anchor keeps of it.
    /// </summary>
    public static class DrawingItemRendererSnapExtensions
    {
        /// <summary>
        /// The item's snap with the given id; null when the item no longer offers it.
        /// </summary>
        public static DrawingSnapPrimitive GetSnapById(this IDrawingItemRenderer renderer, string snapId)
        {
            return renderer.GetPossibleSnapTargets()?.GetAllSnaps().FirstOrDefault(snap => snap.Id == snapId);
        }
    }
}
