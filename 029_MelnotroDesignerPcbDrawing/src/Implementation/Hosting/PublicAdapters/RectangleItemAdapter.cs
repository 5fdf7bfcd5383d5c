/*
 * Lets COM clients read a rectangle item's width and height and set both at once, converting with
 * the base adapter's PointsToUnits on reads and UnitsToPoints on writes.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;

  using Melnotro.Designer.PcbDrawing.Contracts;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class RectangleItemAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_RectangleItem
  {
    private RectangleDocumentItem item;

    public RectangleItemAdapter(RectangleDocumentItem item, IComponentCompositionService compositionService)
      : base(item, compositionService)
    {
      this.item = item;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_RectangleItem";
    }

    [DispId(527126)]
    public double GetState_Height()
    {
      return PointsToUnits(item.Height);
    }

    [DispId(527178)]
    public double GetState_Width()
    {
      return PointsToUnits(item.Width);
    }

    [DispId(527146)]
    public void SetState_Size(double argWidth, double argHeight)
    {
      // Both dimensions are converted separately and stored width first; there is no setter for
      // one dimension alone, so a caller changing only the width passes the current height back.
      item.Width = UnitsToPoints(argWidth);
      item.Height = UnitsToPoints(argHeight);
    }
  }
}
