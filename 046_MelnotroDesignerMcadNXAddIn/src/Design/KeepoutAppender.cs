/*
 * Builds keepout features on a board. For each board area it makes a sketch at the board's top or
 * bottom height, draws the area's shape into it, extrudes a sheet body, tags that body with
 * keepout properties, type, color and a name, and hides it. The board's Z values come from the
 * board feature's faces before any area is built. A failure on one area is logged and the
 * remaining areas are still built.
 */
using System;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Contracts;
using NXOpen;
using NXOpen.Features;
using NXOpen.GeometricUtilities;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    [Export]
    public class KeepoutAppender
    {
        private readonly MelnotroToNXShapeConverter shapeConverter;
        private readonly IMeasurementUnitsService measurementUnitsService;
        private readonly IErrorHandlingService errorHandlingService;

        [ImportingConstructor]
        public KeepoutAppender
        (
            MelnotroToNXShapeConverter shapeConverter,
            IMeasurementUnitsService measurementUnitsService,
            IErrorHandlingService errorHandlingService
        )
        {
            this.shapeConverter = shapeConverter;
            this.measurementUnitsService = measurementUnitsService;
            this.errorHandlingService = errorHandlingService;
        }

        public void ExecuteBoardObjectsAdding(IEnumerable<BoardArea> keepouts, Feature boardFeature)
        {
            if (boardFeature == null || keepouts.Any() == false) return;
            // Keeps only the keepouts whose shapes have no self-intersections; the others are
            // skipped without a log entry.
            var incorrectKeepouts = keepouts.Where(keepout =>
                            keepout.Shape.HasSelfIntersections(out _) == false);
            // topFaceInfo holds the face found for FeatureFaceType.Bottom and bottomFaceInfo the
            // one for Top; the call below passes them in swapped order, so CreateBoardArea's top
            // parameter receives the Top face's origin Z.
            var topFaceInfo = boardFeature.GetFaceDirection(FeatureFaceType.Bottom)?.Item2;
            if (topFaceInfo == null)
            {
                errorHandlingService.Logger.Error("Unable to find bottom face of the board feature " + boardFeature.Name);
                return;
            }
            var bottomFaceInfo = boardFeature.GetFaceDirection(FeatureFaceType.Top)?.Item2;
            if (bottomFaceInfo == null)
            {
                errorHandlingService.Logger.Error("Unable to find top face of the board feature " + boardFeature.Name);
                return;
            }
            // Counts every keepout attempted, failed ones included, because the argument is
            // incremented before CreateBoardArea runs; it numbers areas that have no designator.
            int index = 1;
            foreach (BoardArea keepout in incorrectKeepouts)
            {
                try
                {
                    CreateBoardArea(keepout, boardFeature, bottomFaceInfo.Origin.Z, topFaceInfo.Origin.Z, index++);
                }
                catch (Exception exception)
                {
                    errorHandlingService.LogError(
                        $"Unable to create {keepout.Designator}.",
                        exception);
                    continue;
                }
            }
        }

        private void CreateBoardArea(BoardArea keepout, Feature boardFeature, double top, double bottom, int index)
        {
            Part part = boardFeature.OwningPart as Part;

            // Top areas are sketched at the top Z, and bottom and adaptive areas at the bottom Z.
            double keepoutZ = keepout.Placement == BoardComponentPlacement.Top ? top : bottom;

            // A temporary plane with a +Z normal gives the sketch its orientation; the coordinate
            // system and reference point move the origin to keepoutZ, and the plane is destroyed
            // once the sketch is committed.
            Plane workPlane = part.Planes.CreatePlane(new Point3d(0, 0, 0), new Vector3d(0, 0, 1),
                SmartObject.UpdateOption.WithinModeling);

            Point referencePoint = part.Points.CreatePoint(new Point3d(0, 0, keepoutZ));

            CartesianCoordinateSystem coordinateSystem = part.CoordinateSystems.CreateCoordinateSystem(
                new Point3d(0, 0, keepoutZ), workPlane.Matrix, true);

            SketchInPlaceBuilder sketchBuilder = part.Sketches.CreateSketchInPlaceBuilder2(null);

            sketchBuilder.PlaneReference = workPlane;
            sketchBuilder.OriginOptionInfer = NXOpen.OriginMethod.CsysOriginInfer;
            sketchBuilder.Csystem = coordinateSystem;
            sketchBuilder.SketchOrigin = referencePoint;

            Sketch sketch = (Sketch)sketchBuilder.Commit();
            sketch.Activate(Sketch.ViewReorient.False);

            sketchBuilder.Destroy();

            workPlane.DestroyPlane();

            shapeConverter.CreateSketchFromShape(keepout.Shape, ref sketch);

            Feature extrude = null;
            // The extrude distance is the fixed board-area height, converted from PCB units to
            // part units.
            var extrudeOverlap = measurementUnitsService.ConvertToNXUnits(DesignConstants.BoardAreaHeightInPCBUnits,
                BoardUnitType.PcbUnits);

            if (keepout.Placement == BoardComponentPlacement.Adaptive)
            {
                // An adaptive area spans the board thickness plus the overlap at each end: with Z
                // values 0 and 1.6 and an overlap of 0.1, it runs from -0.1 to 1.7.
                var height = Math.Abs(top - bottom);
                extrude = FeatureUtils.CreateExtrude(sketch, new Tuple<double, double>(-extrudeOverlap, extrudeOverlap + height),
                BooleanOperation.BooleanType.Create, new Body[1], FeatureOptions.BodyStyle.Sheet, Sense.Forward, true);
            }
            else
            {
                // Top areas extrude forward by the overlap height, and bottom areas extrude the
                // same distance in reverse.
                var direction = keepout.Placement == BoardComponentPlacement.Top ? Sense.Forward : Sense.Reverse;
                extrude = FeatureUtils.CreateExtrude(sketch, new Tuple<double, double>(0, extrudeOverlap),
                BooleanOperation.BooleanType.Create, new Body[1], FeatureOptions.BodyStyle.Sheet, direction, true);
            }

            if (keepout == null)
            {
                errorHandlingService.LogError(String.Format(LocalizedStrings.MessageCantCreateKeepoutFeature, keepout.Designator), null);
            }

            extrude.SetKeepoutProperties(keepout);
            extrude.SetFeatureType(BoardFeatureType.Keepout);
            uint color = (uint)ColorUtils.GetColorAdFormat(DesignConstants.BoardAreaDefaultColor);
            extrude.SetFeatureColor("MelnotroNXKeepoutColor", color);
            // Areas without a designator are named from the base name and the running index, so
            // index 3 gives the base name followed by 3.
            string name = string.IsNullOrEmpty(keepout.Designator)
                ? $"{DesignConstants.BaseBoardAreaName} {index}"
                : keepout.Designator;
            extrude.SetName(name);

            sketch.Feature.HideBody();
            extrude.HideBody();
        }

    }
}
