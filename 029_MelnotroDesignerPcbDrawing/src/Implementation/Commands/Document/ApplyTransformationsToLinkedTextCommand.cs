/*
 * Gives a linked text element inside a drawing item a manual offset and switches it to manual
 * positioning, as an undoable command. Execute and Rollback each look up the element's render item
 * afresh through the page and item renderers. If any step of that lookup yields nothing, they do
 * nothing. Execute snapshots the element's internal data before the change, and Rollback writes
 * that whole snapshot back.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Items;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Document
{
    internal class ApplyTransformationsToLinkedTextCommand : CommandBase
    {
        private LinkedTextElementItem.LinkedTextInternalData internalData;

        public ApplyTransformationsToLinkedTextCommand(DrawingDocument document, IDrawingDocumentRenderer documentRenderer, DrawingDocumentPage page, DrawingDocumentItem item, LinkedTextElementItem elementItem, Vector offset)
        {
            Document = document;
            DocumentRenderer = documentRenderer;
            Page = page;
            Item = item;
            ElementItem = elementItem;
            Offset = offset;
        }

        public IDrawingDocumentRenderer DocumentRenderer { get; }

        public DrawingDocumentPage Page { get; }

        public DrawingDocumentItem Item { get; }

        public LinkedTextElementItem ElementItem { get; }

        public Vector Offset { get; }

        public LinkedTextRenderItem GetEditable()
        {
            // The lookup gives null in three cases: there is no page renderer, the item renderer
            // is not a render item collection, or the render item is of another type.
            var renderer = ((DocumentRenderer.GetPageRenderer(Page)
                ?.GetItemRenderer(Item)) as IRenderItemCollectionRenderer)?.GetRenderItem(ElementItem)
            as LinkedTextRenderItem;

            return renderer;
        }

        public override void Execute()
        {
            LinkedTextRenderItem editable = GetEditable();

            if (editable == null)
                return;

            this.internalData = (LinkedTextElementItem.LinkedTextInternalData)editable.Item.GetInternalData();

            // The offset and the positioning flag are both set inside the scope from
            // GetCounterLogic, which is disposed when the block ends.
            using (editable.Item.GetCounterLogic())
            {
                editable.Item.ManualOffset = Offset;
                editable.Item.ManualPositioning = true;
            }
        }

        public override void Rollback()
        {
            LinkedTextRenderItem editable = GetEditable();

            if (editable == null)
                return;

            editable.Item.SetInternalData(this.internalData);
        }
    }
}
