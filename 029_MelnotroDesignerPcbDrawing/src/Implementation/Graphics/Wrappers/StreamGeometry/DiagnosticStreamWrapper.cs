/*
 * Records how geometry is built instead of drawing it. Each figure, line, arc and ellipse call
 * adds one to a named counter in the shared CounterDictionary singleton and one to pointsCount.
 * Draw then counts under "Draw" or "Draw Closed", and again under that key followed by the point
 * total.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry
{
  using System.Windows;
  using System.Windows.Media;

  using Extensions;
  using Extensions.Diagnostic;

  using Contracts;

  public class DiagnosticStreamWrapper : StreamGeometryWrapper
    {
      /// <summary>
      /// Grows on every figure-building call made on this instance; BeginFigure followed by two
      /// LineTo calls makes Draw count under "Draw 3".
      /// </summary>
      private int pointsCount;
      private bool closed;

      public override void BeginFigure(Point startPoint, bool isFilled, bool isClosed, double startPointZ = 0)
      {
        this.pointsCount++;
        // Only the latest BeginFigure's flag is kept, and it chooses the suffix Draw uses.
        closed = isClosed;
        var key = closed ? "BeginFigure Closed" : "BeginFigure";
        Singleton<CounterDictionary>.Instance[key].Counter.AddCount();
      }

      public override void LineTo(Point point, bool isStroked, bool isSmoothJoin, double pointZ = 0)
      {
        this.pointsCount++;
        Singleton<CounterDictionary>.Instance["LineTo"].Counter.AddCount();
      }

      public override void ArcTo(Point point, double radius, bool isLargeArc, SweepDirection sweepDirection, bool isSmoothJoin)
      {
        this.pointsCount++;
        Singleton<CounterDictionary>.Instance["ArcTo"].Counter.AddCount();
      }

      public override void AddEllipse(Point center, Size radius, bool isFilled)
      {
        this.pointsCount++;
        Singleton<CounterDictionary>.Instance["AddEllipse"].Counter.AddCount();
      }

      public override void Draw(LineStyle lineStyle, FillStyle fillStyle)
      {
        var defKey = closed ? "Draw Closed" : "Draw";
        Singleton<CounterDictionary>.Instance[defKey].Counter.AddCount();
        var key = $"{defKey} {pointsCount}";
        Singleton<CounterDictionary>.Instance[key].Counter.AddCount();
      }
    }
}
