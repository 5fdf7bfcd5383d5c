/*
 * Exports the surface finish editor as an IDrawingItemEditor of type SurfaceFinish, which creates
 * SurfaceFinishDocumentItem objects and turns off the grid cursor. Creation uses
 * SurfaceFinishDrawingItemCreator, and both drag modes use the shared SpecialSignDrawingItemEditor
 * directly.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.SurfaceFinish;

[Export(typeof(IDrawingItemEditor))]
internal class SurfaceFinishDrawingItemEditor : DrawingItemEditorBase
{
    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.SurfaceFinish;

    public override DrawingDocumentItem CreateNewItem()
        => new SurfaceFinishDocumentItem(EditingData.UI.Document);

    /// <summary>
    /// Snapping accepts only line primitives whose designation is enabled in the document options,
    /// so the sign snaps only to lines.
    /// </summary>
    public override bool SnapPrimitiveFilter(DrawingDocumentItem item, ISnapProvider snapProvider,
        DrawingDocumentItem drawingDocumentItem, DrawingSnapPrimitive snapPrimitive)
        => IsSnapDesignationEnabled(item.Document.DocumentOptions, snapPrimitive.SnapDesignation)
        && snapPrimitive.SnapType == DrawingSnapType.Line;

    public override bool NeedGridCursor => false;

    /// <summary>
    /// Every snap provider is accepted, so all filtering happens per primitive in
    /// SnapPrimitiveFilter.
    /// </summary>
    internal override bool ProviderFilter(DrawingDocumentItem item, ISnapProvider snapProvider)
        => true;

    protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        => new SurfaceFinishDrawingItemCreator();

    protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler()
        => new SpecialSignDrawingItemEditor<SurfaceFinishDocumentItem>();

    protected override CustomEditingModeHandler ObjectDragGetEditingModeHandler()
        => new SpecialSignDrawingItemEditor<SurfaceFinishDocumentItem>();
}
