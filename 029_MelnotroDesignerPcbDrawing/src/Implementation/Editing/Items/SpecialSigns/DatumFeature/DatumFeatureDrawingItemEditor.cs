/*
 * Editor for datum feature signs during control-point or whole-object drags. On begin it casts the
 * editing item to DatumFeatureDocumentItem and stores it as SpecialSign before the base begin
 * logic runs. Its snap filter accepts only line and arc snap primitives.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.DatumFeature
{
    using System.ComponentModel.Composition;
    using Contracts;

    [Export(typeof(IDrawingItemEditor))]
    internal class DatumFeatureDrawingItemEditor : SpecialSignDrawingItemEditor<DatumFeatureDocumentItem>
    {
        public override bool CanEdit(DrawingItemEditingData data)
        {
            return data.ItemType == DrawingDocumentItemType.DatumFeature && (data.EditingMode == DrawingItemEditingMode.ControlPointDrag || data.EditingMode == DrawingItemEditingMode.ObjectDrag);
        }

        public override bool OnBeginEditImpl()
        {
            // Assigned first so it is already set when base.OnBeginEditImpl runs. The direct cast
            // throws InvalidCastException if the item is of another type.
            this.SpecialSign = (DatumFeatureDocumentItem)EditingData.Item;
            return base.OnBeginEditImpl();
        }

        protected override bool SnapPrimitiveFilter(
            DrawingDocumentItem item,
            Rendering.Snaps.ISnapProvider snapProvider,
            DrawingDocumentItem drawingDocumentItem,
            DrawingSnapPrimitive snapPrimitive)
        {
            // Only the snap type decides; the other parameters are ignored, and every snap type
            // except Line and Arc is filtered out.
            return snapPrimitive.SnapType == DrawingSnapType.Line || snapPrimitive.SnapType == DrawingSnapType.Arc;
        }
    }
}
