/*
 * Sorts drawing item types into Basic, Reference and Graphic categories through a static lookup
 * table. It also offers type tests on snap providers, which filters use to decide which providers
 * an item's category admits. DefaultSnapFilters.ProviderFilter combines GetCategory with
 * IsBasicProviderFilter or IsReferenceProviderFilter.
 */
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

public static class SnapExtensions
{
    /// <summary>
    /// Define categories for each drawing document item type
    /// (used in filtering of snapping zone for each provider).
    /// </summary>
    public enum ItemCategory
    {
        Basic,
        Reference,
        Graphic
    }

    /// <summary>
    /// Filled once by the static constructor and only read afterwards. Each item type may appear
    /// only once, since Add throws on a duplicate key.
    /// </summary>
    private static readonly Dictionary<DrawingDocumentItemType, ItemCategory> Categories;

    /// <summary>
    /// Views, tables, notes and CenterMark are Basic. Dimensions, callouts, datum, surface-finish,
    /// feature-control and axis-scale symbols are Reference. Lines, shapes, regions, text and
    /// pictures are Graphic.
    /// </summary>
    static SnapExtensions()
    {
        Categories = new Dictionary<DrawingDocumentItemType, ItemCategory>();
        Categories.Add(DrawingDocumentItemType.BoardSectionView, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.BoardDetailView, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.BoardAssemblyView, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.BoardFabricationView, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.DrillTable, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.BoardDrillView, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.Note, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.LayerStackLegend, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.BillOfMaterials, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.Table, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.BoardRegionView, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.BoardRealisticView, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.BoardProjectionView, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.ComponentView, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.TransmissionLineTable, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.Callout, ItemCategory.Reference);
        Categories.Add(DrawingDocumentItemType.RadialDimension, ItemCategory.Reference);
        Categories.Add(DrawingDocumentItemType.LinearDimension, ItemCategory.Reference);
        Categories.Add(DrawingDocumentItemType.AngularDimension, ItemCategory.Reference);
        Categories.Add(DrawingDocumentItemType.OrdinateDimensions, ItemCategory.Reference);
        Categories.Add(DrawingDocumentItemType.SurfaceFinish, ItemCategory.Reference);
        Categories.Add(DrawingDocumentItemType.DatumFeature, ItemCategory.Reference);
        Categories.Add(DrawingDocumentItemType.FeatureControlFrame, ItemCategory.Reference);
        Categories.Add(DrawingDocumentItemType.AxisScale, ItemCategory.Reference);
        Categories.Add(DrawingDocumentItemType.DiametralDimension, ItemCategory.Reference);
        Categories.Add(DrawingDocumentItemType.CenterMark, ItemCategory.Basic);
        Categories.Add(DrawingDocumentItemType.Line, ItemCategory.Graphic);
        Categories.Add(DrawingDocumentItemType.Rectangle, ItemCategory.Graphic);
        Categories.Add(DrawingDocumentItemType.Circle, ItemCategory.Graphic);
        Categories.Add(DrawingDocumentItemType.Arc, ItemCategory.Graphic);
        Categories.Add(DrawingDocumentItemType.Region, ItemCategory.Graphic);
        Categories.Add(DrawingDocumentItemType.Text, ItemCategory.Graphic);
        Categories.Add(DrawingDocumentItemType.Picture, ItemCategory.Graphic);
    }

    /// <summary>
    /// A type missing from the table leaves the out value at default(ItemCategory), which is Basic.
    /// An unlisted item type is therefore filtered like a view, and never reaches the throwing
    /// default branch in ProviderFilter.
    /// </summary>
    public static ItemCategory GetCategory(this DrawingDocumentItem item)
    {
        ItemCategory category;
        Categories.TryGetValue(item.ItemType, out category);
        return category;
    }

    /// <summary>
    /// Basic items may snap to static boundaries, dragged-item boundaries and the grid.
    /// </summary>
    public static bool IsBasicProviderFilter(this ISnapProvider provider)
    {
        return provider is BoundariesSnapProvider || provider is DragItemsBoudariesSnapProvider ||
               provider is GridSnapProvider;
    }

    /// <summary>
    /// Reference items get the two boundary providers but not the grid.
    /// </summary>
    public static bool IsReferenceProviderFilter(this ISnapProvider provider)
    {
        return provider is BoundariesSnapProvider || provider is DragItemsBoudariesSnapProvider;
    }

    /// <summary>
    /// These tests use the is operator, so a subclass of the named provider also matches.
    /// </summary>
    public static bool IsItemSnapProvider(this ISnapProvider provider)
    {
        return provider is ItemSnapProvider;
    }

    public static bool IsBoundariesSnapProvider(this ISnapProvider provider)
    {
        return provider is BoundariesSnapProvider;
    }

    public static bool IsGridProviderFilter(this ISnapProvider provider)
    {
        return provider is GridSnapProvider;
    }
}
