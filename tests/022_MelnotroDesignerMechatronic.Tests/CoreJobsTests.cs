/*
 * Tests for core jobs that run without a container: sketch change detection, enclosure body naming
 * and serialization, typed board object serialization, the property generator expression, and
 * spline repair in ShapeChecker. Errors gives a mocked error service whose only setup is a named
 * NLog logger. Line builds two-point polylines, and Sketch builds flat or nested complex shapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Design.Sketches;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Utils;
using Moq;
using Newtonsoft.Json;
using NLog;
using Xunit;

public class CoreJobsTests
{
    private static IErrorHandlingService Errors()
    {
        var errors = new Mock<IErrorHandlingService>();
        errors.SetupGet(e => e.Logger).Returns(LogManager.GetLogger("test"));
        return errors.Object;
    }

    private static PolylineShape Line(int x1, int y1, int x2, int y2)
    {
        // Both ends have Z = 0.
        return new PolylineShape { Points = new[] { new BoardPoint(x1, y1, 0), new BoardPoint(x2, y2, 0) } };
    }

    private static ComplexShape Sketch(params GeometricShape[] shapes)
    {
        return new ComplexShape { Shapes = shapes };
    }

    [Fact]
    public void SketchEdgeMovedIsDeletedAndAdded()
    {
        var oldSketch = Sketch(Line(0, 0, 100000, 0), Line(100000, 0, 100000, 100000), Line(100000, 100000, 0, 100000), Line(0, 100000, 0, 0));
        // The right edge now ends at (100000, 150000), and the top edge starts there, so two
        // segments are deleted and two are added. The bottom and left edges stay the same.
        var newSketch = Sketch(Line(0, 0, 100000, 0), Line(100000, 0, 100000, 150000), Line(100000, 150000, 0, 100000), Line(0, 100000, 0, 0));

        // The first argument is null and the first out value is discarded.
        var changes = new SketchChangesDetector(Errors()).DetectSketchChanges(null, oldSketch, newSketch, out _, out var result);

        Assert.Equal(SketchChangesDetector.SketchChangeDetectionResult.Done, result);
        Assert.Equal(2, changes.Count(c => c.Type == SketchChangeType.SegmentDeleted));
        Assert.Equal(2, changes.Count(c => c.Type == SketchChangeType.SegmentAdded));
    }

    [Fact]
    public void SketchWithSplineOrNestedContourIsRefusedOrFlattened()
    {
        var square = Sketch(Line(0, 0, 100000, 0), Line(100000, 0, 100000, 100000), Line(100000, 100000, 0, 100000), Line(0, 100000, 0, 0));
        var spline = new BSplineShape { Order = 4, ControlPoints = new[] { new BoardPoint(0, 0, 0), new BoardPoint(5, 5, 0) }, EndPoint = new BoardPoint(5, 5, 0) };

        // The new sketch is the square plus a B-spline, and the spline makes the detector stop
        // with UnsupportedEntities.
        new SketchChangesDetector(Errors()).DetectSketchChanges(null, square, Sketch(square.Shapes.Concat(new[] { spline }).ToArray()), out _, out var result);
        Assert.Equal(SketchChangesDetector.SketchChangeDetectionResult.UnsupportedEntities, result);

        // A contour nested in the sketch counts by its own pieces.
        Assert.Equal(4, SketchChangesDetector.GetSplitedOrderedSegments(Sketch(square)).Count);
    }

    [Fact]
    public void EnclosureBodiesRoundTripAndDuplicateNamesGetSuffixes()
    {
        var bodies = new List<EnclosureBody>
        {
            new EnclosureBody { Name = "Case", Device = "Top", PathToComponent = new List<string> { "1", "4" }, Component = new object() },
            new EnclosureBody { Name = "Case", Device = "Top", PathToComponent = new List<string> { "2" } },
        };
        // Both bodies share name and device, so the second becomes Case_1 while the first keeps
        // "Case".
        EnclosureUtils.ResolveNamesDuplication(bodies);

        // Component does not survive the round trip and comes back null, while PathToComponent
        // keeps its order.
        var restored = EnclosureUtils.DeserializeFromString(EnclosureUtils.SerializeToString(bodies), Errors());

        Assert.Equal(new[] { "Case", "Case_1" }, restored.Select(b => b.Name));
        Assert.Equal(new[] { "1", "4" }, restored[0].PathToComponent);
        Assert.Null(restored[0].Component);
        // Unreadable text gives an empty list, and an empty list serializes to an empty string
        // rather than "[]".
        Assert.Empty(EnclosureUtils.DeserializeFromString("not json", Errors()));
        Assert.Equal("", EnclosureUtils.SerializeToString(new List<EnclosureBody>()));
    }

    [Fact]
    public void BoardObjectsKeepTheirTypesAndUnknownTypesAreRefused()
    {
        var objects = new List<BoardObject>
        {
            new BoardHole { Designator = "H1", Diameter = 300, Location = new BoardPoint(10, 20, 0) },
            new BoardCutout { Designator = "C1", Shape = Line(0, 0, 10, 10) },
        };

        // Type names travel with the JSON, so each element and the cutout's shape come back as
        // their concrete classes.
        var restored = BoardObjectSerialization.Deserialize<BoardObject>(BoardObjectSerialization.Serialize(objects));

        Assert.IsType<BoardHole>(restored[0]);
        Assert.Equal(300, ((BoardHole)restored[0]).Diameter);
        Assert.IsType<PolylineShape>(((BoardCutout)restored[1]).Shape);
        // A $type naming a class outside the board object model is rejected with
        // JsonSerializationException.
        var foreign = "[{\"$type\":\"System.IO.FileInfo, mscorlib\",\"Designator\":\"x\"}]";
        Assert.Throws<JsonSerializationException>(() => BoardObjectSerialization.Deserialize<BoardObject>(foreign));
    }

    [Fact]
    public void PropertyGeneratorAddsOrReplacesTheOutputProperty()
    {
        var settings = new Mock<ILocalSettings>();
        // MPN is computed from PartNumber. "X-10-2" loses its dashes to become "X102", and the
        // expected "Y102" shows that "^X" replaces only a leading X.
        settings.SetupGet(s => s.PropertyGeneratorExpression).Returns("MPN = PartNumber.Replace(\"-\", \"\").Replace(\"^X\", \"Y\")");
        var generator = new PropertyGenerator(Errors(), settings.Object);
        var withValue = new BoardComponentType { Id = "R1", Properties = new[] { Tuple.Create("PartNumber", "X-10-2") } };
        // An existing MPN is overwritten in place, keeping the property order. "A-1" becomes "A1"
        // and has no leading X to replace.
        var replaced = new BoardComponentType { Id = "R2", Properties = new[] { Tuple.Create("PartNumber", "A-1"), Tuple.Create("MPN", "old") } };
        var without = new BoardComponentType { Id = "R3", Properties = new[] { Tuple.Create("Value", "1k") } };

        Assert.True(generator.GenerateProperties(withValue));
        Assert.Equal("Y102", withValue.Properties.Single(p => p.Item1 == "MPN").Item2);
        Assert.True(generator.GenerateProperties(replaced));
        Assert.Equal(new[] { "PartNumber", "MPN" }, replaced.Properties.Select(p => p.Item1));
        Assert.Equal("A1", replaced.Properties[1].Item2);
        // Without a PartNumber nothing is generated, and the call returns false.
        Assert.False(generator.GenerateProperties(without));

        // An expression without the "=" assignment is reported as not valid.
        settings.SetupGet(s => s.PropertyGeneratorExpression).Returns("MPN PartNumber");
        Assert.False(new PropertyGenerator(Errors(), settings.Object).IsValid);
    }

    [Fact]
    public void RepeatedSplineControlPointIsRemovedWithItsKnot()
    {
        // Five control points with (1000, 0) repeated, and nine knots, which is the control point
        // count plus the order.
        var spline = new BSplineShape
        {
            Order = 4,
            ControlPoints = new[] { new BoardPoint(0, 0, 0), new BoardPoint(1000, 0, 0), new BoardPoint(1000, 0, 0), new BoardPoint(2000, 1000, 0), new BoardPoint(3000, 0, 0) },
            Knots = new double[] { 0, 0, 0, 0, 0.5, 1, 1, 1, 1 }
        };
        var microsegments = new List<PolylineShape>();

        // The repeated point is dropped together with one knot, leaving four points and eight
        // knots, again points plus order. One microsegment is added to the list.
        var repaired = ShapeChecker.ValidateShape(spline, microsegments, out var isRepaired);

        Assert.True(isRepaired);
        Assert.Equal(4, ((BSplineShape)repaired).ControlPoints.Length);
        Assert.Equal(8, ((BSplineShape)repaired).Knots.Length);
        Assert.Single(microsegments);
    }
}
