/*
 * Exports the feature control frame editor as an IDrawingItemEditor of type FeatureControlFrame,
 * which builds new items on the current document and turns off the grid cursor. Creation gets a
 * FeatureControlFrameDrawingItemCreator. Control-point drags, object drags and editing of selected
 * items each get a new FeatureControlFrameDragEditor.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.FeatureControlFrame;

[Export(typeof(IDrawingItemEditor))]
internal class FeatureControlFrameDrawingItemEditor : DrawingItemEditorBase
{
    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.FeatureControlFrame;

    public override DrawingDocumentItem CreateNewItem() => new FeatureControlFrameDocumentItem(EditingData.UI.Document);

    public override bool NeedGridCursor => false;

    protected override CustomEditingModeHandler CreationGetEditingModeHandler() => new FeatureControlFrameDrawingItemCreator();
    protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler() => new FeatureControlFrameDragEditor();
    protected override CustomEditingModeHandler ObjectDragGetEditingModeHandler() => new FeatureControlFrameDragEditor();
    /// <summary>
    /// Editing selected items also uses the drag editor, whose mouse-up handler picks the row under
    /// the cursor.
    /// </summary>
    protected override CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler() => new FeatureControlFrameDragEditor();
}
