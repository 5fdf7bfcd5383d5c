/*
 * Exports the center-mark editor as an IDrawingItemEditor for DrawingDocumentItemType.CenterMark,
 * which creates CenterMarkDocumentItem objects for the current document. Creation uses
 * CenterMarkDrawingItemCreator, while control-point drags and object drags each get a new
 * CenterMarkDragEditor. The grid cursor and mouse capture are both turned off.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.CenterMark;

[Export(typeof(IDrawingItemEditor))]
internal class CenterMarkDrawingItemEditor : DrawingItemEditorBase
{
    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.CenterMark;

    public override bool NeedGridCursor => false;

    public override bool NeedsMouseCapture => false;

    public override DrawingDocumentItem CreateNewItem()
        => new CenterMarkDocumentItem(EditingData.UI.Document);

    protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        => new CenterMarkDrawingItemCreator();

    protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler()
        => new CenterMarkDragEditor();

    protected override CustomEditingModeHandler ObjectDragGetEditingModeHandler()
        => new CenterMarkDragEditor();
}
