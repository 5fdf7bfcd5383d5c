/*
 * Turns a board cutout into material-removing extrude features in Creo parts. The public
 * CreateCutoutFeature picks the target: a single cut in the board outline part when one exists,
 * otherwise one cut in each region part whose contour contains the shape. Each cut goes through
 * the private overload, which sketches the shape, extrudes it using the sketch placement and depth
 * settings built by the two helpers, renames on clashes, gathers error text and tags the feature
 * with cutout attributes. GetShapeSVGContent separately renders a shape outline as an SVG path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    internal static class BoardCutoutExtension
    {
        /// <summary>
        /// An SVG document with the shape's outline as one closed path (millimetres from the origin), for the log.
        /// </summary>
        public static string GetShapeSVGContent(GeometricShape shape, BoardPoint origin, IBoardGeometryService boardGeometryService, string id, IMeasurementUnitsService measurementUnitsService)
        {
            // Invariant culture keeps a dot as the decimal separator in the path data, whatever
            // the machine's locale.
            var culture = System.Globalization.CultureInfo.InvariantCulture;
            var points = TopologyHelper.GetShapePoints(shape, boardGeometryService);
            // The first point starts the path with M and the rest add L segments, and Y is negated
            // because SVG's y axis points down. For example, converted offsets (1, 2) and (3, 4)
            // give "M 1 -2 L 3 -4", and the appended Z closes the outline.
            var path = string.Join(" ", points.Select((point, index) => string.Format(culture, "{0} {1} {2}", index == 0 ? "M" : "L",
                measurementUnitsService.CoordToMMsD(point.X - origin.X), -measurementUnitsService.CoordToMMsD(point.Y - origin.Y))));
            return $"<svg xmlns=\"http://www.w3.org/2000/svg\"><path id=\"{id}\" d=\"{path} Z\" fill=\"none\" stroke=\"black\"/></svg>";
        }

        /// <summary>
        /// Returns null when there is neither a board outline part nor a multi-region board. When
        /// the outline cut fails, it returns an empty list. In the region case, isContourRepaired
        /// holds the value from the last region that was cut. Error texts from every attempt are
        /// gathered in errors.
        /// </summary>
        public static List<CreoApp.CreoHost.ProFeature>? CreateCutoutFeature(this BoardCutout boardCutout, BoardContext boardContext, IBoardGeometryService boardGeometryService, out bool isContourRepaired, out List<string> errors, BoardAssembly? assemblyExplorer = null, Dictionary<BoardRegion, ComplexShape> regionsAndContours = null)
        {
            isContourRepaired = false;
            
            errors = new List<string>();

            if (boardContext.BoardOutlinePart != null)
            {
                // Thickness comes from the board data when present; otherwise it is measured from
                // the outline extrude.
                int boardThickness = boardContext.BoardData?.BoardThickness ?? GetBoardOutlineExtrudeHeight(boardContext, assemblyExplorer);

                // An outline cut is sketched on the board side and skips the part accuracy update.
                CreoApp.CreoHost.ProFeature feature = CreateCutoutFeature(boardContext, boardContext.BoardOutlinePart, boardCutout, boardThickness, false, true, out isContourRepaired, out string error);

                if (!string.IsNullOrEmpty(error))
                {
                    errors.Add(error);
                }

                if (feature == null)
                {
                    return new List<CreoApp.CreoHost.ProFeature>();
                }

                return new List<CreoApp.CreoHost.ProFeature>() { feature };
            }

            // Multi-region boards get one cut per region part instead of one outline cut.
            if (HoleFactory.IsMultiRegion(boardContext, assemblyExplorer, regionsAndContours))
            {
                // Points are computed once and reused for every region's containment test.
                var shapePoints = TopologyHelper.GetShapePoints(boardCutout.Shape, boardGeometryService);

                List<CreoApp.CreoHost.ProFeature> features = new List<CreoApp.CreoHost.ProFeature>();

                // Regions come from the board data when present, otherwise from the supplied
                // contour map, otherwise none.
                List<BoardRegion> regions = boardContext.BoardData != null ? boardContext.BoardData.BoardRegions.Values.ToList() : (regionsAndContours?.Keys.ToList() ?? new List<BoardRegion>());

                foreach (BoardRegion region in regions)
                {
                    // A region is skipped unless its part is found and the assembly has a planar
                    // entry under the region's name.
                    var part = assemblyExplorer.FindRegionPart(boardContext, region, out var component, out var parentComponent, out var parentAssembly);

                    if (part != null && assemblyExplorer.GetRegionPlanars().ContainsKey(region.Name))
                    {
                        // Matching is by name; if no entry matches, the default pair has a null
                        // Value and the containment test below is skipped.
                        var pair = regionsAndContours.FirstOrDefault(x => x.Key.Name.Equals(region.Name));

                        if (pair.Value != null && TopologyHelper.IsShapeOnRegion(pair.Value, boardCutout.Shape, shapePoints))
                        {
                            // A region cut uses the region's own height as thickness, is not on
                            // the board side, and updates part accuracy.
                            var feature = CreateCutoutFeature(boardContext, part, boardCutout, region.Height, true, false, out isContourRepaired, out var error);

                            if (feature != null)
                            {
                                features.Add(feature);
                            }

                            if (!string.IsNullOrEmpty(error))
                            {
                                errors.Add(error);
                            }
                        }
                    }
                }

                return features;
            }

            return null;
        }

        /// <summary>
        /// Uses the explorer's extrude when an explorer is given, otherwise looks the extrude up in
        /// the outline part, then derives the thickness through the part's transform.
        /// </summary>
        private static int GetBoardOutlineExtrudeHeight(BoardContext boardContext, BoardAssembly assemblyExplorer)
        {
            CreoApp.CreoHost.ProFeature feature = assemblyExplorer?.BoardOutlineExtrude ?? BoardAssemblyImporter.GetBoardOutlineExtrude(boardContext.BoardOutlinePart);
            GeometryTransformService transformService = new GeometryTransformService(boardContext.BoardOutlinePart);
            return BoardAssemblyExporter.GetBoardThickness(boardContext, feature, transformService);
        }

        /// <summary>
        /// Returns null with an error when the shape is missing or the sketch cannot be made.
        /// Otherwise it returns the feature even when the extrude is invalid, with error text
        /// describing the failure.
        /// </summary>
        private static CreoApp.CreoHost.ProFeature CreateCutoutFeature(BoardContext boardContext, CreoApp.CreoHost.ProPart part, BoardCutout boardCutout, int boardThickness, bool needUpdateAccuracy, bool boardSide, out bool isContourRepaired, out string error)
        {
            isContourRepaired = false;
            error = string.Empty;
            if (boardCutout.Shape == null)
            {
                error = string.Format("Shape for cutout '{0}' is empty, part '{1}'", boardCutout.Designator, part.DisplayName);
                return null;
            }

            GeometryTransformService transformService = new GeometryTransformService(part);
            // An origin of (0, 0) keeps the shape in board coordinates before the transform into
            // part space.
            List<CurveSegment> curveSegments = ShapesFactory.MakeEntities(boardCutout.Shape, new BoardPoint(0, 0), transformService, out isContourRepaired);
            string cutoutSketchName = Naming.GetCutoutSketchName(boardCutout.Designator);
            CreoApp.CreoHost.ProFeature sketchedCurve = SketchedCurveFactory.CreateSketchedCurve(part, curveSegments, GetSketchProperties(part, boardCutout, transformService, cutoutSketchName, boardSide, boardThickness));
            if (sketchedCurve == null)
            {
                error = string.Format("Cannot create sketch for cutout '{0}', part '{1}'", boardCutout.Designator, part.DisplayName);
                return null;
            }

            string featureName = Naming.CorrectFeatureName(boardCutout.Designator);
            CreoApp.CreoHost.ProFeature feature = ExtrudeFactory.CreateExtrude(part, GetParameters(boardThickness, transformService, featureName, sketchedCurve.ModelItemId, boardCutout));
            string sketchFeatureName = cutoutSketchName;
            // The name is assigned and read back; while Creo holds a different name, suffixes _1,
            // _2 and so on are tried, up to 999. For example, if "H1" is taken, the next attempt
            // is "H1_1".
            for (int i = 1; !sketchedCurve.ModelItemName.Equals(sketchFeatureName, StringComparison.OrdinalIgnoreCase) && i < 1000; i++)
            {
                sketchFeatureName = $"{cutoutSketchName}_{i}";
                sketchedCurve.ModelItemName = sketchFeatureName;
            }

            string cutoutFeatureName = featureName;
            for (int j = 1; !feature.ModelItemName.Equals(cutoutFeatureName, StringComparison.OrdinalIgnoreCase) && j < 1000; j++)
            {
                cutoutFeatureName = $"{featureName}_{j}";
                feature.ModelItemName = cutoutFeatureName;
            }

            // The message reads the sketch's curve text as a format string with the designator and
            // part name, then appends the localized failure line after a CRLF.
            if (!feature.IsExtrudeCorrect())
            {
                string text = string.Empty;
                // If the sketch is invalid, the curve lookup is skipped by short-circuit, so text
                // stays empty and only the localized line remains.
                if (!sketchedCurve.IsFeatureCorrect() || RegionHelper.GetCurveForSketchFeature(sketchedCurve, out text) != null)
                {
                    error = string.Format(text, boardCutout.Designator, part.DisplayName);
                }
                if (!string.IsNullOrEmpty(error))
                {
                    error += "\r\n";
                }

                error = error + string.Format(LocalizedStrings.MessageFailedToCreateCutout01, boardCutout.Designator, part.DisplayName);
            }

            // Only region cuts refresh the part accuracy, passing the cutout shape as a one-shape
            // complex shape.
            if (needUpdateAccuracy)
            {
                BoardAssemblyImporter.UpdatePartAccuracy(boardContext, part, curveSegments, new ComplexShape { Shapes = new[] { boardCutout.Shape } });
            }
            feature.MarkWithCollaborationAttributes(boardCutout);
            return feature;
        }

        /// <summary>
        /// A cavity's sketch sits on a new offset datum plane: at the cavity bottom on the board
        /// side, else at bottom minus thickness. For example, bottom 200 and thickness 1600 give
        /// -1400 before conversion.
        /// </summary>
        private static SketchedCurveFactory.Properties GetSketchProperties(CreoApp.CreoHost.ProPart part, BoardCutout boardCutout, GeometryTransformService transformService, string cutoutSketchName, bool boardSide, double boardThickness)
        {
            SketchedCurveFactory.Properties properties = SketchedCurveFactory.DefaultProperties(cutoutSketchName);
            if (boardCutout is BoardCavity boardCavity)
            {
                CreoApp.CreoHost.ProFeature feature = DatumPlaneFeatures.CreateOffsetPlane(part, transformService.AdToCreo(boardSide ? boardCavity.Bottom : boardCavity.Bottom - boardThickness));
                properties.PlacementPlaneName = feature.ModelItemName;
            }

            return properties;
        }

        /// <summary>
        /// Cavities cut blind from 0 to the cavity height. Other cutouts cut through all, with the
        /// thickness still stored as the to-depth value.
        /// </summary>
        private static ExtrudeFactory.Parameters GetParameters(int boardThickness, GeometryTransformService transformService, string cutoutFeatureName, int sketchId, BoardCutout boardCutout)
        {
            var parameters = new ExtrudeFactory.Parameters
            {
                Name = cutoutFeatureName,
                RemoveMaterial = true,
                SketcherId = sketchId,
                DepthFromValue = 0.0
            };

            if (boardCutout is BoardCavity boardCavity)
            {
                parameters.DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_BLIND;
                parameters.DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_BLIND;
                parameters.DepthToValue = transformService.AdToCreo(boardCavity.Height);
            }
            else
            {
                parameters.DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_ALL;
                parameters.DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_ALL;

                parameters.DepthToValue = transformService.AdToCreo(boardThickness);
            }

            return parameters;
        }

        /// <summary>
        /// Writes the designator, original designator and unique id as string properties. The
        /// associated component is written only when it is non-null.
        /// </summary>
        public static void MarkWithCollaborationAttributes(this CreoApp.CreoHost.ProFeature feature, BoardCutout boardCutout)
        {
            feature.SetStringProperty("MelnotroMCAD_Cutout", boardCutout.Designator);
            feature.SetStringProperty("MelnotroMCAD_HoleOrig", boardCutout.OriginalDesignator);
            feature.SetStringProperty("MelnotroMCAD_HoleUID", boardCutout.UniqueID);

            if (boardCutout.AssociatedComponentDesignator != null)
            {
                feature.SetStringProperty("MelnotroMCAD_AssociatedComponent", boardCutout.AssociatedComponentDesignator);
            }
        }
    }
}
