/*
 * A shared base for dimension renderers. It keeps the dimension item and recomputes geometry once
 * both the renderer and the document are ready. It also reacts to document line-style changes that
 * affect this item. Subclasses do the drawing and use the imported SnapAnchorService to resolve
 * their anchors.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

#nullable enable
namespace Melnotro.Designer.PcbDrawing;

internal abstract class DimensionItemRendererBase : DrawingItemRendererBase
{
    private DimensionDocumentItemBase dimension;

    public DimensionItemRendererBase(DimensionDocumentItemBase dimension, IDrawingPageRenderer pageRenderer) : base(dimension, pageRenderer)
    {
        this.dimension = dimension;
        dimension.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
    }

    private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
    {
        // A change to the document's extension or dimension line style matters only when this
        // item's matching style uses a dash or thickness preset; all other option changes are
        // ignored here.
        if ((e.PropertyName == "ExtensionLineStyle" && (dimension.ExtensionLineStyle.DashPatternPresetId.HasValue || dimension.ExtensionLineStyle.ThicknessPresetId.HasValue))
            || (e.PropertyName == "DimensionLineStyle" && (dimension.DimensionLineStyle.DashPatternPresetId.HasValue || dimension.DimensionLineStyle.ThicknessPresetId.HasValue)))
            OnGeometryChanged(true);
    }

    public override void OnRendererInitialized()
    {
        // Geometry is computed now only if the document is already initialized; otherwise
        // OnDocumentInitialized does it later.
        if (PageRenderer.DocumentInitialized)
        {
            OnGeometryChanged(invalidate: true);
        }
    }

    public override void OnDocumentInitialized()
    {
        base.OnDocumentInitialized();
        OnGeometryChanged(invalidate: true);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);

        if (disposing && dimension != null)
        {
            dimension.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
        }
    }

    [Import]
    protected ISnapAnchorService SnapAnchorService { get; set; }
}
