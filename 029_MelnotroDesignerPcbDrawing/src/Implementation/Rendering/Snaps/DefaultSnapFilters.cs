/*
 * Decides, for the item being edited, which snap providers, target items and snap primitives take
 * part in snapping. ProviderFilter picks providers by the edited item's category. ItemFilter keeps
 * the item from snapping to itself. SnapPrimitiveFilter admits only point primitives whose
 * designation is switched on in the document options. No primitive is ranked above another.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

internal class DefaultSnapFilters : ISnapFilters
{
    public DefaultSnapFilters(DrawingItemEditingData editingData)
    {
        EditingData = editingData;
    }

    protected DrawingItemEditingData EditingData { get; }
    protected DrawingDocumentItem OwnItem => EditingData.Item;

    /// <summary>
    /// Maps each designation to its document option, with None standing for a plain vertex; any
    /// designation not listed here is always enabled.
    /// </summary>
    protected bool IsSnapDesignationEnabled(DrawingDocumentOptions options, DrawingSnapDesignation designation)
    {
        switch (designation)
        {
            case DrawingSnapDesignation.None:
                return options.SnapToVertices;
            case DrawingSnapDesignation.LineCenter:
                return options.SnapToLineCenters;
            case DrawingSnapDesignation.CircleCenter:
                return options.SnapToCircleCenters;
            case DrawingSnapDesignation.ComponentReference:
                return options.SnapToComponentReferences;
            default:
                return true;
        }
    }

    public virtual bool ProviderFilter(ISnapProvider provider)
    {
        // In multi-edit the boundaries provider is excluded whatever the category. Otherwise Basic
        // items accept the boundaries, drag-boundaries and grid providers, Reference items accept
        // only the two boundary providers, and Graphic items accept every provider.
        if (EditingData.UI.Editing.IsInMultiEdit && provider.IsBoundariesSnapProvider())
            return false;

        switch (OwnItem.GetCategory())
        {
            case SnapExtensions.ItemCategory.Basic:
                return provider.IsBasicProviderFilter();
            case SnapExtensions.ItemCategory.Reference:
                return provider.IsReferenceProviderFilter();
            case SnapExtensions.ItemCategory.Graphic:
                return true;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    public virtual bool ItemFilter(ISnapProvider provider, DrawingDocumentItem item)
    {
        return item != OwnItem;
    }

    public virtual bool SnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item,
        DrawingSnapPrimitive snapPrimitive)
    {
        return IsSnapDesignationEnabled(item.Document.DocumentOptions, snapPrimitive.SnapDesignation) &&
               snapPrimitive.SnapType == DrawingSnapType.Point;
    }

    /// <summary>
    /// Every primitive ranks equally at 0, and HasSnapPriority returns false to match.
    /// </summary>
    public virtual int SnapPriority(DrawingSnapPrimitive snapPrimitive)
    {
        return 0;
    }

    public virtual bool HasSnapPriority()
    {
        return false;
    }
}
