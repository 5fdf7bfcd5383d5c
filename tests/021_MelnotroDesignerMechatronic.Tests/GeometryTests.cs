/*
 * Unit tests for the board geometry primitives. They cover arc endpoint and sweep math, point text
 * round trips, moving and rotating shapes, chain reversal, the ArcUtils helpers, and parsing of
 * the bracketed copper point format.
 */
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Xunit;

public class GeometryTests
{
    [Fact]
    public void ArcEndsFollowCenterRadiusAndAngles()
    {
        // Angles are in degrees, counterclockwise from +X: radius 10 at 0° gives (110, 100), and
        // at 90° gives (100, 110).
        var arc = new ArcShape { Center = new BoardPoint(100, 100), Radius = 10, StartAngle = 0, EndAngle = 90 };

        Assert.Equal(new BoardPoint(110, 100), arc.StartPoint);
        Assert.Equal(new BoardPoint(100, 110), arc.EndPoint);

        Assert.Equal(90, arc.WalkAngle);
        // Going clockwise from 0° to 90° takes the long way round, so the signed sweep is 90 − 360
        // = −270.
        arc.Clockwise = true;
        Assert.Equal(-270, arc.WalkAngle);

        // (100, 80) lies 20 below the center, so setting it recomputes both the start angle (−90)
        // and the radius (20).
        arc.StartPoint = new BoardPoint(100, 80);
        Assert.Equal(-90, arc.StartAngle, 6);
        Assert.Equal(20, arc.Radius);
    }

    [Fact]
    public void PointTextReadsBack()
    {
        var point = new BoardPoint(-5, 7, 2);
        Assert.Equal(point, BoardPoint.Parse(point.ToString()));
        Assert.Equal(new BoardPoint(1, 2), BoardPoint.Parse("1,2"));
        Assert.Throws<System.FormatException>(() => BoardPoint.Parse("1"));
    }

    [Fact]
    public void ShapesTranslateAndRotateAboutAnOrigin()
    {
        var polyline = new PolylineShape { Points = new[] { new BoardPoint(10, 0), new BoardPoint(20, 0, 5) } };
        // A 90° turn maps (10, 0) to (0, 10), and the Z value 5 is carried along unchanged.
        polyline.Rotate(new BoardPoint(0, 0), 90);
        Assert.Equal(new[] { new BoardPoint(0, 10), new BoardPoint(0, 20, 5) }, polyline.Points);

        var arc = new ArcShape { Center = new BoardPoint(10, 0), Radius = 5, StartAngle = 0, EndAngle = 180 };
        arc.Rotate(new BoardPoint(0, 0), 180);
        Assert.Equal(new BoardPoint(-10, 0), arc.Center);
        // 180 + 180 is expected as 360, so the end angle is not wrapped back to 0.
        Assert.Equal(360, arc.EndAngle);

        var circle = new CircleShape { Center = new BoardPoint(1, 1), Diameter = 4 };
        circle.Translate(2, 3);
        // The center moves from (1, 1) to (3, 4), and the start point lies half the 4 diameter to
        // its left, at (1, 4).
        Assert.Equal(new BoardPoint(1, 4), circle.GetStartPoint());
    }

    [Fact]
    public void ReversedChainRunsBackwardAndStaysConnected()
    {
        var chain = new ComplexShape { Shapes = new GeometricShape[] {
            new PolylineShape { Points = new[] { new BoardPoint(0, 0), new BoardPoint(10, 0) } },
            new PolylineShape { Points = new[] { new BoardPoint(10, 0), new BoardPoint(10, 10) } } } };

        chain.Reverse();

        Assert.Equal(new BoardPoint(10, 10), chain.GetStartPoint());
        Assert.Equal(new BoardPoint(0, 0), chain.GetEndPoint());
        // Both the piece order and each piece are flipped, so the shared corner still joins them.
        Assert.Equal(chain.Shapes[0].GetEndPoint(), chain.Shapes[1].GetStartPoint());
    }

    [Theory]
    [InlineData(10, 0, 0, 10, false, false)]
    [InlineData(10, 0, 0, 10, true, true)]
    [InlineData(10, 0, -10, 0, false, true)]
    public void LargeArcDependsOnSweepDirection(int sx, int sy, int ex, int ey, bool clockwise, bool large)
    {
        Assert.Equal(large, ArcUtils.GetIsLargeArc(new BoardPoint(sx, sy), new BoardPoint(ex, ey), new BoardPoint(0, 0), clockwise));
    }

    [Theory]
    [InlineData(0, 10, 90)]
    [InlineData(-10, 0, 180)]
    [InlineData(0, -10, 270)]
    [InlineData(0, 0, 0)]
    public void AngleAroundCenterCoversFullCircle(int x, int y, double angle)
    {
        Assert.Equal(angle, ArcUtils.ComputeAngleByCenterAndPoint(new BoardPoint(0, 0), new BoardPoint(x, y)), 6);
    }

    [Fact]
    public void CopperPointParsesWrappedPair()
    {
        var point = new CopperDM_Point { XY = "[12|-7]" };
        Assert.Equal(new BoardPoint(12, -7), point.Point);
        // Text without a bracketed pair yields the default point instead of throwing.
        Assert.Equal(default(BoardPoint), CopperDM_Point.ParsePoint("no pair"));
    }
}
