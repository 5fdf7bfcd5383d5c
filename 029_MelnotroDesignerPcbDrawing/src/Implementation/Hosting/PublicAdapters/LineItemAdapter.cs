/*
 * Lets COM clients read a line item's end coordinates one at a time and set each endpoint as an
 * x,y pair. Values go through the base adapter's PointsToUnits on the way out and UnitsToPoints on
 * the way in.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;
  using System.Windows;

  using Melnotro.Designer.PcbDrawing.Contracts;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class LineItemAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_LineItem
  {
    private LineDocumentItem item;

    public LineItemAdapter(LineDocumentItem item, IComponentCompositionService compositionService)
      : base(item, compositionService)
    {
      this.item = item;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_LineItem";
    }

    [DispId(527156)]
    public double GetState_EndX()
    {
      return PointsToUnits(item.EndPointX);
    }

    [DispId(527245)]
    public double GetState_EndY()
    {
      return PointsToUnits(item.EndPointY);
    }

    [DispId(527200)]
    public double GetState_StartX()
    {
      return PointsToUnits(item.StartPointX);
    }

    [DispId(527230)]
    public double GetState_StartY()
    {
      return PointsToUnits(item.StartPointY);
    }

    [DispId(527255)]
    public void SetState_EndPoint(double x, double y)
    {
      // The whole EndPoint is replaced by a new Point, so a caller changing only x must pass the
      // current y back, as read through GetState_EndY.
      item.EndPoint = new Point(UnitsToPoints(x), UnitsToPoints(y));
    }

    [DispId(527254)]
    public void SetState_StartPoint(double x, double y)
    {
      // Same as SetState_EndPoint, for the start point.
      item.StartPoint = new Point(UnitsToPoints(x), UnitsToPoints(y));
    }
  }
}
