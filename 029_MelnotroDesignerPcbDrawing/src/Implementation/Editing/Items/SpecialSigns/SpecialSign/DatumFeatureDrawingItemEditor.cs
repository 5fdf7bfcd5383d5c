/*
 * Exports the datum feature editor as an IDrawingItemEditor of type DatumFeature, which creates
 * DatumFeatureDocumentItem objects for the current document. Creation uses
 * DatumFeatureDrawingItemCreator, both drag modes use DatumFeatureDrawingItemDragEditor, and the
 * grid cursor is turned off.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.SpecialSign;

[Export(typeof(IDrawingItemEditor))]
internal class DatumFeatureDrawingItemEditor : DrawingItemEditorBase
{
    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.DatumFeature;
    public override DrawingDocumentItem CreateNewItem() => new DatumFeatureDocumentItem(EditingData.UI.Document);

    protected override CustomEditingModeHandler CreationGetEditingModeHandler() => new DatumFeatureDrawingItemCreator();
    protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler() => new DatumFeatureDrawingItemDragEditor();
    protected override CustomEditingModeHandler ObjectDragGetEditingModeHandler() => new DatumFeatureDrawingItemDragEditor();

    public override bool NeedGridCursor => false;
}
