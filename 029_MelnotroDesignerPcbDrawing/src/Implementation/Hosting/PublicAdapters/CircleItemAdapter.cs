/*
 * Exposes a circle item's radius to COM automation clients, converting between the item's
 * point-based radius and the caller's units.
 */
using System.Runtime.InteropServices;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class CircleItemAdapter : DrawingDocumentItemAdapter, IDraftsman_CircleItem, IDraftsman_DocumentItem
{
    private Contracts.CircleDocumentItem item;
    public CircleItemAdapter(Contracts.CircleDocumentItem item, Contracts.IComponentCompositionService compositionService) : base(item, compositionService)
    {
        this.item = item;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_CircleItem";
    }

    [DispId(527124)]
    public double GetState_Radius() => this.PointsToUnits(item.Radius);

    /// <summary>
    /// Converts the caller's value with UnitsToPoints before storing it, mirroring the
    /// PointsToUnits call in the getter, so both directions speak the caller's units.
    /// </summary>
    [DispId(527144)]
    public void SetState_Radius(double argValue) => item.Radius = this.UnitsToPoints(argValue);
}
