using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    /// <summary>
    /// Walks from an element item up through the collections that hold it.
    /// </summary>
    public static class ChildItemExtensions
    {
        /// <summary>
        /// The collections that hold the item, nearest first; a collection that is itself an element
        /// item continues the walk through its own parent. With includeSelf an item that is a
        /// collection comes first.
        /// </summary>
        public static IEnumerable<IElementItemCollection> GetParentCollections(this IElementItem item, bool includeSelf = false)
        {
            if (includeSelf && item is IElementItemCollection self)
            {
                yield return self;
            }

            var parent = item.Parent;
            while (parent != null)
            {
                yield return parent;
                parent = (parent as IElementItem)?.Parent;
            }
        }

        /// <summary>
        /// The element items above the item, nearest first, and the document item at the top of the chain.
        /// </summary>
        public static IEnumerable<IElementItem> GetParentItems(this IElementItem item, bool includeSelf, out IElementItemCollectionDocumentItem documentItem)
        {
            var collections = item.GetParentCollections().ToArray();
            documentItem = collections.OfType<IElementItemCollectionDocumentItem>().LastOrDefault();

            var items = collections.OfType<IElementItem>();
            if (includeSelf)
            {
                items = new[] { item }.Concat(items);
            }

            return items.ToArray();
        }

        /// <summary>
        /// The document of the document item at the top of the item's chain; null for an item not on a sheet.
        /// </summary>
        public static Contracts.DrawingDocument GetDrawingDocument(this IElementItem item)
        {
            return item.GetDrawingDocumentItem()?.Document;
        }

        /// <summary>
        /// The document item at the top of the item's chain (the view or table it is part of).
        /// </summary>
        public static Contracts.DrawingDocumentItem GetDrawingDocumentItem(this IElementItem item)
        {
            return item.GetParentCollections().OfType<IElementItemCollectionDocumentItem>().LastOrDefault() as Contracts.DrawingDocumentItem;
        }
    }
}
