/*
 * A filter set built from caller-supplied delegates, for snapping that isn't tied to one edited
 * item. A null delegate means that stage accepts everything.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

internal class SnapFiltersDelegates : DefaultSnapFilters
{
    private readonly Func<ISnapProvider, bool> providerFilter;
    private readonly Func<ISnapProvider, DrawingDocumentItem, bool> itemFilter;
    private readonly Func<ISnapProvider, DrawingDocumentItem, DrawingSnapPrimitive, bool> snapPrimitiveFilter;
    private readonly Func<DrawingSnapPrimitive, int> snapPriority;

    /// <summary>
    /// The base receives null editing data, so no override here may call the base ProviderFilter or
    /// ItemFilter, since both read EditingData.
    /// </summary>
    public SnapFiltersDelegates(Func<ISnapProvider, bool> providerFilter,
        Func<ISnapProvider, DrawingDocumentItem, bool> itemFilter,
        Func<ISnapProvider, DrawingDocumentItem, DrawingSnapPrimitive, bool> snapPrimitiveFilter,
        Func<DrawingSnapPrimitive, int> snapPriority = null) : base(null)
    {
        this.providerFilter = providerFilter;
        this.itemFilter = itemFilter;
        this.snapPrimitiveFilter = snapPrimitiveFilter;
        this.snapPriority = snapPriority;
    }

    public override bool ProviderFilter(ISnapProvider provider)
    {
        return providerFilter == null || providerFilter(provider);
    }

    public override bool ItemFilter(ISnapProvider provider, DrawingDocumentItem item)
    {
        return itemFilter == null || itemFilter(provider, item);
    }

    public override bool SnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item,
        DrawingSnapPrimitive snapPrimitive)
    {
        return snapPrimitiveFilter == null || snapPrimitiveFilter(provider, item, snapPrimitive);
    }

    public override int SnapPriority(DrawingSnapPrimitive snapPrimitive)
    {
        // With no priority delegate, every primitive falls back to the base priority of 0, and
        // HasSnapPriority reports false.
        if (snapPriority == null)
            return base.SnapPriority(snapPrimitive);

        return snapPriority(snapPrimitive);
    }

    public override bool HasSnapPriority()
    {
        return snapPriority != null;
    }
}
