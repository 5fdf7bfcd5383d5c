/*
 * Read-only COM view of a region item's segment points: a count, and the x and y of a segment by
 * index, each coordinate converted with PointsToUnits.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;
  using System.Linq;

  using Melnotro.Designer.PcbDrawing.Contracts;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class RegionItemAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_RegionItem
  {
    private RegionDocumentItem item;

    public RegionItemAdapter(RegionDocumentItem item, IComponentCompositionService compositionService)
      : base(item, compositionService)
    {
      this.item = item;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_RegionItem";
    }

    [DispId(527192)]
    public int GetState_PointsCount()
    {
      // Counted with LINQ, so each call walks Segments unless it is a collection that LINQ can
      // count directly.
      return item.Segments.Count();
    }

    [DispId(527246)]
    public double GetState_PointX(int argIndex)
    {
      // When GetSegmentByIndex gives null, 0 is converted instead, so the caller cannot tell it
      // from a real zero coordinate.
      return PointsToUnits(item.GetSegmentByIndex(argIndex)?.Point.X ?? 0);
    }

    [DispId(527207)]
    public double GetState_PointY(int argIndex)
    {
      return PointsToUnits(item.GetSegmentByIndex(argIndex)?.Point.Y ?? 0);
    }
  }
}
