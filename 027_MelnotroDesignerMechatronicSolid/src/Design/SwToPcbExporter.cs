using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design
{
    /// <summary>
    /// Reads the board assembly into design data for a push (no part held the class; written from its caller,
    /// SwBoardDesignService, and the readers beside it): the board part's extrusion gives the outline (its sketch's
    /// outer loop; inner loops are cutouts) and the thickness, the hole features give the holes and cutouts, the
    /// assembly's components give the component types and their placements; a multi-region board gives its regions,
    /// split lines and bends as well.
    /// </summary>
    internal class SwToPcbExporter
    {
        public SwBoardDesignData GetDesignData(SwBoardContext boardContext, IErrorHandlingService errorHandlingService)
        {
            var part = boardContext.BoardOutlinePart as ModelDoc2;
            if (part == null)
                throw new InformationMessageException("The assembly holds no board part.");

            if (MultiregionHelper.IsMultiRegionBoard(null, part))
                return GetMultiRegionDesignData(boardContext, part);

            var extrusion = SwDocFeatures.GetDocumentFeatures(part).FirstOrDefault(SwDocFeatures.IsBoardExtrusionFeature);
            if (extrusion == null)
                throw new InformationMessageException("The board part holds no board extrusion.");

            var definition = (ExtrudeFeatureData2)extrusion.GetDefinition();
            var thickness = SwUnitConverter.SwToPcb(definition.GetDepth(true));

            var sketch = SwDocFeatures.GetSubFeatures(extrusion).Select(f => f.GetSpecificFeature() as Sketch).FirstOrDefault(s => s != null);
            if (sketch == null)
                throw new InformationMessageException("The board extrusion has no sketch.");

            var outline = SwShapeFactory.GetBoardSketchShape(sketch);

            var holes = new List<BoardHole>();
            var cutouts = new List<BoardCutout>();
            SwShapeFactory.GetBoardSketchHoles(sketch, holes, cutouts);
            foreach (var holesObject in boardContext.SwBoard.HoleCollector.HolesObjects)
            {
                holes.AddRange(holesObject.RetrieveHoles());
                cutouts.AddRange(holesObject.RetrieveCutouts());
            }

            var componentTypes = SwComponents.GetBoardComponents(boardContext, thickness);

            return new SwBoardDesignData(boardContext, componentTypes, holes, cutouts)
            {
                BoardOutline = outline as ComplexShape ?? new ComplexShape { Shapes = new[] { outline } },
                BoardThickness = thickness
            };
        }

        /// <summary>
        /// A multi-region (rigid-flex) board as MultiregionHelper makes it: the outline and its cutouts from the regions'
        /// outline sketch, whose construction lines are the split lines (each named by the regions on its sides); each
        /// region from its extrusion (attribute: flex, Z range, locked; outline: its sketch); the bends from their sketches
        /// and attributes; the thickness is the regions' span.
        /// </summary>
        private SwBoardDesignData GetMultiRegionDesignData(SwBoardContext boardContext, ModelDoc2 part)
        {
            var outlineSketch = SwDocFeatures.GetMultiregionBoardSketch(part);
            var outline = SwShapeFactory.GetBoardSketchShape(outlineSketch);
            var holes = new List<BoardHole>();
            var cutouts = new List<BoardCutout>();
            SwShapeFactory.GetBoardSketchHoles(outlineSketch, holes, cutouts);
            foreach (var holesObject in boardContext.SwBoard.HoleCollector.HolesObjects)
            {
                holes.AddRange(holesObject.RetrieveHoles());
                cutouts.AddRange(holesObject.RetrieveCutouts());
            }

            var regions = new Dictionary<string, BoardRegion>();
            foreach (var pair in SwDocFeatures.GetMultiRegionBoardRegions(part, out _, out _))
            {
                var sketch = SwDocFeatures.GetSubFeatures(pair.Value).Select(f => f.GetSpecificFeature2() as Sketch).FirstOrDefault(x => x != null);
                var shape = sketch == null ? null : SwShapeFactory.GetSketchShape(sketch);
                pair.Key.Shape = shape == null ? null : shape as ComplexShape ?? new ComplexShape { Shapes = new[] { shape } };
                regions[pair.Key.Name] = pair.Key;
            }

            string RegionAt(BoardPoint point) => regions.Values.FirstOrDefault(r => r.HasShape() && TopologyHelper.IsPointInComplexShape(r.Shape, point, false))?.Name;
            var splitLines = new List<SplitLine>();
            foreach (SketchLine line in ((object[])outlineSketch.GetSketchSegments() ?? new object[0]).Where(x => x is SketchLine && ((SketchSegment)x).ConstructionGeometry))
            {
                var start = Point(line.GetStartPoint2());
                var end = Point(line.GetEndPoint2());
                // A point a little to each side of the line's middle tells the regions it splits.
                double dx = end.X - start.X, dy = end.Y - start.Y, length = Math.Max(1, Math.Sqrt(dx * dx + dy * dy));
                var middle = new BoardPoint((start.X + end.X) / 2, (start.Y + end.Y) / 2);
                var side = new BoardPoint((int)Math.Round(-dy / length * 100), (int)Math.Round(dx / length * 100));
                splitLines.Add(new SplitLine(start, end)
                {
                    LeftRegionName = RegionAt(new BoardPoint(middle.X + side.X, middle.Y + side.Y)),
                    RightRegionName = RegionAt(new BoardPoint(middle.X - side.X, middle.Y - side.Y)),
                });
            }

            var bendingLines = new List<BendingLine>();
            foreach (var pair in MultiregionHelper.GetBendFeatures(part))
            {
                var line = ((object[])((Sketch)pair.Key.GetSpecificFeature2()).GetSketchSegments() ?? new object[0]).OfType<SketchLine>().FirstOrDefault();
                if (line == null)
                    continue;
                var regionNames = pair.Value.GetParameter(SwHostingService.Parameter_MultiRegionBoard_SheetMetalBendRegions).GetStringValue();
                bendingLines.Add(new BendingLine(Point(line.GetStartPoint2()), Point(line.GetEndPoint2()))
                {
                    FoldIndex = (int)Math.Round(pair.Value.GetParameter(SwHostingService.Parameter_MultiRegionBoard_SheetMetalBendFoldIndex).GetDoubleValue()),
                    Angle = pair.Value.GetParameter(SwHostingService.Parameter_MultiRegionBoard_SheetMetalBendAngle).GetDoubleValue(),
                    Radius = pair.Value.GetParameter(SwHostingService.Parameter_MultiRegionBoard_SheetMetalBendRadius).GetDoubleValue(),
                    AffectedRegions = (regionNames ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                });
            }

            var thickness = regions.Count == 0 ? 0 : regions.Values.Max(r => r.RegionLayerZTop) - regions.Values.Min(r => r.RegionLayerZBottom);
            var componentTypes = SwComponents.GetBoardComponents(boardContext, thickness);
            return new SwBoardDesignData(boardContext, componentTypes, holes, cutouts)
            {
                BoardOutline = outline as ComplexShape ?? new ComplexShape { Shapes = new[] { outline } },
                BoardThickness = thickness,
                BoardRegions = regions,
                BoardSplitLines = splitLines,
                BoardBendingLines = bendingLines,
            };
        }

        private static BoardPoint Point(SketchPoint point) => new BoardPoint(SwUnitConverter.SwToPcb(point.X), SwUnitConverter.SwToPcb(point.Y));
    }
}
