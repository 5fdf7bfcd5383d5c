using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
    /// <summary>
    /// Walks from a render item up through its parent collections to the drawing item renderer.
    /// </summary>
    public static class RenderItemParentExtensions
    {
        /// <summary>
        /// The collections above the item, nearest first; a collection that is itself a render item
        /// continues the walk through its own parent.
        /// </summary>
        public static IEnumerable<IRenderItemCollection> GetParentCollections(this IRenderItem item)
        {
            var parent = item.Parent;
            while (parent != null)
            {
                yield return parent;
                parent = (parent as IRenderItem)?.Parent;
            }
        }

        /// <summary>
        /// The collection itself, then the collections above it, nearest first.
        /// </summary>
        public static IEnumerable<IRenderItemCollection> GetParentCollections(this IRenderItemCollection collection)
        {
            yield return collection;

            if (collection is IRenderItem item)
            {
                foreach (var parent in item.GetParentCollections())
                {
                    yield return parent;
                }
            }
        }

        /// <summary>
        /// The item (with includeSelf) and the collections above it, each with its own matrix, nearest first;
        /// the last one is the drawing item renderer.
        /// </summary>
        public static IEnumerable<ITransformable> GetParentTransformables(this IRenderItem item, bool includeSelf = true)
        {
            if (includeSelf)
            {
                yield return item;
            }

            foreach (var parent in item.GetParentCollections())
            {
                yield return parent;
            }
        }
    }
}
