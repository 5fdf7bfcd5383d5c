/*
 * Converts between Inventor part geometry and the board model of the mechatronic design, in both
 * directions. Reading turns extrude, hole and decal features and layer occurrences into shapes,
 * holes, cutouts, cavities and copper layers. Profile reading goes through
 * CreateGeometricShapesFromProfilePath, which maps each sketch entity into board mils through the
 * owning sketch's transform and then chains the pieces end to end. Writing turns board holes,
 * cutouts, keepout areas and body shapes into sketches plus extrude or hole features;
 * CreateSketchFromShape and the Append methods stitch shared sketch points so profiles close.
 * Designators and ids are stored as feature parameters on write and read back on the next read,
 * which carries them through a round trip.
 */
using System;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Contracts;
using Inventor;
using Point2d = Inventor.Point2d;
using Point = Inventor.Point;
using Matrix = Inventor.Matrix;
using Application = Inventor.Application;
using Path = System.IO.Path;
using LineSegment = System.Windows.Media.LineSegment;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.Properties;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using MathUtilities = Melnotro.Designer.Mechatronic.Contracts.MathUtilities;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration
{
    /// <summary>
    /// Keeps no geometry between calls; each public method takes Inventor objects or board objects
    /// and either returns new board objects or adds sketches and features to the part that its
    /// arguments belong to.
    /// </summary>
    public class MelnotroInventorShapeConverter
    {
        /// <summary>
        /// Also assigned by the constructor. Every conversion between Inventor internal lengths and
        /// mils in this class goes through this service.
        /// </summary>
        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        /// <summary>
        /// Maps board points in mils to and from sketch or model points through a given sketch
        /// transform; every shape read and write in this class depends on it.
        /// </summary>
        private TransformService transformService;
        /// <summary>
        /// Receives the log entries for skipped geometry, broken holes, invalid contours and
        /// profiles that could not be formed.
        /// </summary>
        private IErrorHandlingService errorHandlingService;

        /// <summary>
        /// One-based index into the part's WorkPlanes, used as the base plane for cavity offset
        /// planes and for component body sketches.
        /// </summary>
        public const int SketchWorkPlaneIndex = 3;

        /// <summary>
        /// One-based index of the work axis that orients each new sketch placed on a board face.
        /// </summary>
        public const int WorkAxesIndex = 1;

        /// <summary>
        /// One-based index of the work point used as the origin of each new sketch placed on a
        /// board face.
        /// </summary>
        public const int WorkAxesPointIndex = 1;

        /// <summary>
        /// Arcs whose WalkAngle magnitude is larger than this value are drawn through start,
        /// midpoint and end; others are drawn from centre, start and end. See AppendArcToSketch.
        /// </summary>
        public const double ArcAngleInRadiansToThreePointCreation = 15;

        /// <summary>
        /// Appearance asset name in the form that ApplyAppearance looks up.
        /// </summary>
        public const string AppearanceClearYellow = "Clear - Yellow";

        /// <summary>
        /// Turns Inventor's ellipse description (two radii plus a major-axis direction in sketch
        /// space) into two points on the ellipse, the form the board model stores. The major point
        /// lies majorRadius along the axis from the centre; the minor point lies minorRadius along
        /// the axis turned by -90 degrees. AppendEllipseToSketch reverses this by measuring the
        /// distances back.
        /// </summary>
        private static void GetMajorAndMinorPointsForEllipse(double minorRadius,
                                                      double majorRadius,
                                                      UnitVector2d majorAxisVector,
                                                      Point2d pointCenter,
                                                      out Point2d pointMajor,
                                                      out Point2d pointMinor)
        {
            Vector2d vectorMajor = majorAxisVector.AsVector();
            vectorMajor.ScaleBy(majorRadius);
            // TranslateBy moves the point it is called on, so the centre is copied first and the
            // caller's centre stays where it was.
            pointMajor = pointCenter.Copy();
            pointMajor.TranslateBy(vectorMajor);

            Vector2d vectorMinor = majorAxisVector.AsVector();
            // Rotate by -90 degrees.
            double angle = -System.Math.PI / 2;
            // Both components are read before either is written, so the Y formula below still uses
            // the original X.
            double x = vectorMinor.X;
            double y = vectorMinor.Y;

            // Get the cos and sin of the angle
            var cos = System.Math.Cos(angle);
            var sin = System.Math.Sin(angle);

            // Apply the rotation
            vectorMinor.X = x * cos - y * sin;
            vectorMinor.Y = x * sin + y * cos;
            // Normalising removes the tiny length error left by the floating-point cos and sin, so
            // the minor point lands exactly minorRadius from the centre after scaling.
            vectorMinor.Normalize();

            vectorMinor.ScaleBy(minorRadius);
            pointMinor = pointCenter.Copy();
            pointMinor.TranslateBy(vectorMinor);
        }

        /// <summary>
        /// Sets an occurrence's appearance by asset name. It first looks in the active assembly
        /// document's assets; if that lookup throws, it copies the asset of that name from the
        /// named asset library into the active document. When both attempts fail the appearance is
        /// left as it was and the errors are swallowed.
        /// </summary>
        public static void ApplyAppearance(ComponentOccurrence comp, string appearance)
        {
            // A null or empty name means keep the current appearance.
            if (string.IsNullOrEmpty(appearance))
            {
                return;
            }

            Application app = comp.Application as Application;
            Asset asset = null;
            try
            {
                // If this throws, for instance because the name is not among the document's assets
                // or the active document is not an assembly so the cast gives null, control goes
                // to the library fallback below.
                asset = (app.ActiveDocument as AssemblyDocument).Assets[appearance];
            }
            catch
            {
                try
                {
                    // The null-conditional operators stop the chain when the library or asset
                    // comes back null; CopyTo places the library asset into the active document so
                    // it can be assigned there.
                    asset = app.AssetLibraries["Autodesk Appearance Library"]?.AppearanceAssets[appearance]?.CopyTo(app.ActiveDocument);
                }
                catch
                {
                }
            }

            // asset is still null only when both lookups failed.
            if (asset != null)
            {
                comp.Appearance = asset;
            }
        }

        /// <summary>
        /// All three services are used by later conversions; none is checked for null here.
        /// </summary>
        public MelnotroInventorShapeConverter(TransformService transformService, IMeasurementUnitsService measurementUnitsService, IErrorHandlingService errorHandlingService)
        {
            this.measurementUnitsService = measurementUnitsService;
            this.transformService = transformService;
            this.errorHandlingService = errorHandlingService;
        }

        /// <summary>
        /// Builds one ComplexShape from the extrude's profile paths, skipping text-box paths and
        /// empty paths. By default only the first usable path is read. With includeAllProfiles
        /// every usable path's shapes are appended into one flat list, with no marker between
        /// contours. ignorereferenceEntities is passed through so reference sketch entities are
        /// left out.
        /// </summary>
        public ComplexShape ConvertExtrudeFeatureToComplexShape(ExtrudeFeature feature, bool includeAllProfiles = false, bool ignorereferenceEntities = false)
        {
            var complexShape = new ComplexShape();
            var shapes = new List<GeometricShape>();
            foreach (ProfilePath profile in feature.Profile)
            {
                // Text-box paths hold sketch text rather than outline geometry, and a path with no
                // entities has nothing to convert.
                if (profile.TextBoxPath || profile.Count <= 0) // Ignore TextBoxPath
                {
                    continue;
                }
                IEnumerable<GeometricShape> newshapes = CreateGeometricShapesFromProfilePath(profile, ignorereferenceEntities);
                shapes.AddRange(newshapes);
                if (!includeAllProfiles)
                {
                    // Only first profile needed, ignore others
                    break;
                }
            }

            complexShape.Shapes = shapes.ToArray();
            return complexShape;
        }

        /// <summary>
        /// Return holes calculated from a PartFeature of the PCB.
        /// </summary>
        /// <param name="feature"></param>
        /// <returns></returns>
        public List<BoardHole> ConvertPartFeatureToBoardHoles(PartFeature feature)
        {
            // An extrude gives a single hole from its first usable profile, while a hole feature
            // can place several holes, one per centre point. Any other feature type returns null
            // rather than an empty list.
            if (feature is ExtrudeFeature extrude)
            {
                return new List<BoardHole>{ConvertExtrudeFeatureToBoardHole(extrude)};
            }

            if (feature is HoleFeature hole)
            {
                return ConvertHoleFeatureToBoardHoles(hole);
            }

            return null;
        }

        /// <summary>
        /// Classifies the outline of the first usable profile path: one circle gives a circular
        /// hole, one closed four-corner polyline that passes the rectangle test gives a square
        /// hole, and four shapes made of two straight runs and two arcs give a slot. Outlines that
        /// match none of these give null, and a feature with no usable path throws. Identifiers and
        /// plating are read back from the feature parameters written when the hole was cut.
        /// </summary>
        public BoardHole ConvertExtrudeFeatureToBoardHole(ExtrudeFeature feature)
        {
            IEnumerable<GeometricShape> shapes = null;
            foreach (ProfilePath profile in feature.Profile)
            {
                if (profile.TextBoxPath || profile.Count <= 0) // Ignore TextBoxPath
                {
                    continue;
                }
                // Only the first non-text, non-empty path is examined; later paths of the same
                // profile are ignored.
                shapes = CreateGeometricShapesFromProfilePath(profile);
                break;
            }

            // Null means no usable path was found and an empty sequence means the path held
            // nothing convertible; both are treated as a missing hole profile.
            if (shapes == null || shapes.Count() == 0)
            {
                throw new Exception("Can't find hole profile in board");
            }

            BoardHole hole = null;
            // A single shape is either a circle or one polyline, because the path reader already
            // merged the profile's straight lines into chains.
            if (shapes.Count() == 1)
            {
                GeometricShape s = shapes.First();
                if (s.ShapeType == GeometricShapeType.Circle)
                {
                    hole = CreateCircularHole(s as CircleShape);
                }
                else if(s.ShapeType == GeometricShapeType.Polyline)
                {
                    var pline = s as PolylineShape;
                    hole = CreateRectangularHole(pline);
                }
            }
            else
            {
                // Every count other than one goes to the slot test, which itself accepts only
                // exactly four shapes.
                hole = CreateSlotHole(shapes);
            }

            // A null hole means the outline matched no known hole form, and the caller receives
            // null.
            if(hole != null)
            {
                hole.Designator = feature.GetParameter(ParamsStorage.FeatureParameterDesignator);
                hole.AssociatedComponentDesignator = feature.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator);
                hole.UniqueID = feature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId);
                hole.OriginalDesignator = feature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator);
                hole.IsPlated = feature.IsPlated();
            }

            return hole;
        }

        /// <summary>
        /// Size carries the diameter in both X and Y so circular holes fill the same width and
        /// height fields as squares and slots; rotation has no effect on a circle and is set to 0.
        /// </summary>
        private static BoardHole CreateCircularHole(CircleShape circle)
        {
            var hole = new BoardHole()
            {
                HoleType = HoleType.Circle,
                Diameter = circle.Diameter,
                Size = new BoardPoint(circle.Diameter, circle.Diameter, 0),
                Location = circle.Center,
                Rotation = 0
            };
            return hole;
        }

        /// <summary>
        /// Accepts only a closed polyline of exactly five points, four corners plus the first
        /// repeated, and tests the corners by two conditions: the two diagonals have equal length
        /// within tolerance, and their midpoints coincide within tolerance. A quadrilateral meeting
        /// both conditions is a rectangle. Anything else, including a null or non-polyline input,
        /// gives null.
        /// </summary>
        private BoardHole CreateRectangularHole(PolylineShape pline)
        {
            if (pline == null)
            {
                return null;
            }

            var points = pline.Points;
            // The fifth point must equal the first for the outline to close.
            if (points.Count() != 5 || points[0] != points[4])
                return null; //polyline isn't closed
            // Distances come back as int, so the diagonal lengths are compared in whole mils
            // before the tolerance test.
            int l1 = MathUtilities.GetDistanceBetweenPoints(points[0], points[2]);
            int l2 = MathUtilities.GetDistanceBetweenPoints(points[1], points[3]);
            if (!MathUtilities.AreClose(l1, l2, InventorAddIn.Tools.Precision.ADLinearTolerance)) //diagonals aren't equal -> not rectangle
                return null;
            // The shared midpoint of the diagonals is the rectangle's centre and becomes the hole
            // location.
            BoardPoint p1 = new BoardPoint((points[0].X + points[2].X) / 2, (points[0].Y + points[2].Y) / 2, 0);
            BoardPoint p2 = new BoardPoint((points[1].X + points[3].X) / 2, (points[1].Y + points[3].Y) / 2, 0);
            if(!MathUtilities.AreClose(p1, p2, InventorAddIn.Tools.Precision.ADLinearTolerance))
                return null; //diagonals intersect at different points -> not rectangle

            // Size is stored as (h, w), with h measured along the first side, points[0] to
            // points[1], whose direction also sets the rotation. For corners (0,0), (0,20),
            // (40,20), (40,0): h = 20, w = 40, Size = (20, 40), Diameter = 40, and the rotation
            // comes from the vector (0, 20).
            int w = MathUtilities.GetDistanceBetweenPoints(points[1], points[2]);
            int h = MathUtilities.GetDistanceBetweenPoints(points[0], points[1]);
            double dX = points[1].X - points[0].X;
            double dY = points[1].Y - points[0].Y;

            var hole = new BoardHole()
            {
                HoleType = HoleType.Square,
                Location = p1,
                Size = new BoardPoint(h, w, 0),
                Diameter = System.Math.Max(h, w),
                Rotation = GeometryUtilities.CartesianAngle(dX, dY)
            };
            return hole;
        }

        /// <summary>
        /// Recognises a slot as exactly two arcs and two straight runs. The four run endpoints are
        /// taken as the corners of the slot's straight part, in the order first start, first end,
        /// second start, second end, and are tested as a rectangle the same way
        /// CreateRectangularHole does. Any other mix of shapes gives null.
        /// </summary>
        private BoardHole CreateSlotHole(IEnumerable<GeometricShape> shapes)
        {
            if (shapes == null || shapes.Count() != 4)
            {
                return null;
            }

            //we have 2 PolylineShape and 2 ArcShape
            var arcs = shapes.Where(s => s.ShapeType == GeometricShapeType.Arc).Select(s => s as ArcShape);
            // The counts are checked after both filters, so any other mix, such as three lines and
            // one arc, returns null.
            var plines = shapes.Where(s => s.ShapeType == GeometricShapeType.Polyline).Select(s => s as PolylineShape);
            if (plines.Count() != 2 || arcs.Count() != 2)
            {
                return null;
            }
            var pline1 = plines.First();
            var pline2 = plines.Last();

            // This order walks the corners when the chained path runs line, arc, line, arc, so the
            // first line's end is joined by an arc to the second line's start and the second
            // line's end by an arc back to the first line's start.
            BoardPoint[] points = new BoardPoint[5] { pline1.GetStartPoint(), pline1.GetEndPoint(),
                pline2.GetStartPoint(), pline2.GetEndPoint(), pline1.GetStartPoint()};
            if (points.Count() != 5 || points[0] != points[4])
                return null; //polyline isn't closed

            int l1 = MathUtilities.GetDistanceBetweenPoints(points[0], points[2]);
            int l2 = MathUtilities.GetDistanceBetweenPoints(points[1], points[3]);
            if(!MathUtilities.AreClose(l1, l2, InventorAddIn.Tools.Precision.ADLinearTolerance)) //diagonals aren't equal -> not rectangle
                return null;
            BoardPoint p1 = new BoardPoint((points[0].X + points[2].X) / 2, (points[0].Y + points[2].Y) / 2, 0);
            BoardPoint p2 = new BoardPoint((points[1].X + points[3].X) / 2, (points[1].Y + points[3].Y) / 2, 0);
            if(!MathUtilities.AreClose(p1, p2, InventorAddIn.Tools.Precision.ADLinearTolerance))
                return null;

            // h is the gap between the two straight runs, that is the cap diameter, and w adds it
            // to the straight length, giving the overall length from cap to cap. For straight runs
            // 100 long and 30 apart: h = 30, w = 130, Size = (130, 30), Diameter = 130.
            int h = MathUtilities.GetDistanceBetweenPoints(points[1], points[2]);
            int w = MathUtilities.GetDistanceBetweenPoints(points[0], points[1]) + h;
            // The rotation follows the direction of the first straight run.
            double dX = points[1].X - points[0].X;
            double dY = points[1].Y - points[0].Y;

            var hole = new BoardHole()
            {
                HoleType = HoleType.Slot,
                Location = p1,
                Size = new BoardPoint(w, h, 0),
                Diameter = System.Math.Max(w, h),
                Rotation = GeometryUtilities.CartesianAngle(dX, dY)
            };
            return hole;
        }

        /// <summary>
        /// Create part feature from the board hole.
        /// </summary>
        /// <param name="hole"></param>
        /// <param name="boardFeature">The board feature that the new holes will affect.</param>
        /// <returns></returns>
        public PartFeature ConvertBoardHoleToPartFeature(BoardHole hole, ExtrudeFeature boardFeature)
        {
            // Writes a board hole into the board part. The sketch goes on the board extrude's end
            // face, or on its start face for bottom counterbores and countersinks. Circular holes
            // become Inventor hole features (drilled, counterbore or countersink, through all);
            // square and slot holes are drawn in the sketch and removed by an extrude cut, which
            // also carries plating and identifiers as feature parameters.
            PartComponentDefinition compDef = boardFeature.Parent as PartComponentDefinition;
            // Face collections are one-based; index 1 is the first end face of the board extrude.
            Face holeFace = boardFeature.EndFaces[1];
            if (hole.CounterType == CounterType.CounterboreBottom || hole.CounterType == CounterType.CountersinkBottom)
            {
                holeFace = boardFeature.StartFaces[1];
            }

            // The axis and work point fix the orientation and origin of the new sketch, so board
            // coordinates are mapped the same way on each face sketch created in this class.
            PlanarSketch sketch = compDef.Sketches.AddWithOrientation(holeFace,
                compDef.WorkAxes[WorkAxesIndex],
                true,
                true,
                compDef.WorkPoints[WorkAxesPointIndex],
                false);
            if (hole.HoleType == HoleType.Circle)
            {
                // Hole features take their centres as a collection, so the single centre sketch
                // point is wrapped in a transient object collection.
                var pointCollection = (boardFeature.Application as Application).TransientObjects.CreateObjectCollection();
                // The centre is mapped from board mils into this sketch's coordinates through its
                // ModelToSketchTransform.
                var point = transformService.ConvertBoardPointToPoint2d(hole.Location, sketch.ModelToSketchTransform,
                    BoardUnitType.MILS);

                pointCollection.Add(sketch.SketchPoints.Add(point));

                // Board sizes in mils are converted to Inventor's internal length units before any
                // Inventor call.
                var holeDiameter = measurementUnitsService.ConvertToInventorUnits(hole.Diameter, BoardUnitType.MILS);
                HoleFeature result = null;
                if (hole.HasCounterbore)
                {
                    result = compDef.Features.HoleFeatures.AddCBoreByThroughAllExtent(
                        pointCollection,
                        holeDiameter,
                        PartFeatureExtentDirectionEnum.kPositiveExtentDirection,
                        measurementUnitsService.ConvertToInventorUnits(hole.CounterSize, BoardUnitType.MILS),
                        measurementUnitsService.ConvertToInventorUnits(hole.CounterDepth, BoardUnitType.MILS));
                }
                else if (hole.HasCountersink)
                {
                    // The countersink angle is kept in degrees on the board side and converted to
                    // radians here: 90 degrees becomes pi/2.
                    result = compDef.Features.HoleFeatures.AddCSinkByThroughAllExtent(
                        pointCollection,
                        holeDiameter,
                        PartFeatureExtentDirectionEnum.kPositiveExtentDirection,
                        measurementUnitsService.ConvertToInventorUnits(hole.CounterSize, BoardUnitType.MILS),
                        System.Math.PI / 180 * hole.CounterAngle);
                }
                else
                {
                    result = compDef.Features.HoleFeatures.AddDrilledByThroughAllExtent(
                        pointCollection,
                        holeDiameter,
                        PartFeatureExtentDirectionEnum.kPositiveExtentDirection);
                }

                // The feature name is derived from the hole designator through the document's
                // naming helper before the hole data is attached.
                result.Name = (compDef.Document as PartDocument).GetVerifiedFeatureName(hole.Designator);
                result.DesignateOneHoleFeature(hole);
                return result as PartFeature;
            }

            // Non-circular holes: the outline is drawn with no size extension, a solid profile is
            // formed from it, and an extrude cut removes that region.
            sketch = CreateSketchFromHole(hole, ref sketch, BoardPoint.Zero);
            Profile profile = sketch.Profiles.AddForSolid(true);
            ExtrudeFeature cutFeature = AddCutFeature(hole, compDef, profile);

            // Plating and identifiers are stored on the cut so ConvertExtrudeFeatureToBoardHole
            // can restore them when the board is read back.
            cutFeature.SetIsPlated(hole.IsPlated);
            cutFeature.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, hole.UniqueID);
            cutFeature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, hole.OriginalDesignator);
            return cutFeature as PartFeature;
        }

        public PartFeature ConvertBoardCutoutToPartFeature(BoardCutout cutout, ExtrudeFeature boardFeature)
        {
            // Cuts a cutout or cavity into the board. A cavity is drawn on a hidden work plane
            // offset to its Bottom height and cut by its Height; a plain cutout is drawn on the
            // board's end face and cut through all. When no solid profile can be formed, the error
            // is logged and null is returned; the sketch stays in the part.
            PartComponentDefinition compDef = boardFeature.Parent as PartComponentDefinition;
            PlanarSketch sketch;
            if (cutout is BoardCavity cavity)
            {
                // cavity.Bottom is a height in mils that CreatePlane turns into an offset from the
                // base work plane.
                sketch = compDef.Sketches.AddWithOrientation(CreatePlane(compDef, cavity.Bottom),
                    compDef.WorkAxes[WorkAxesIndex],
                    true,
                    true,
                    compDef.WorkPoints[WorkAxesPointIndex],
                    false);
            }
            else
            {
                sketch = compDef.Sketches.AddWithOrientation(boardFeature.EndFaces[1],
                    compDef.WorkAxes[WorkAxesIndex],
                    true,
                    true,
                    compDef.WorkPoints[WorkAxesPointIndex],
                    false);
            }

            CreateSketchFromShape(cutout.Shape, ref sketch);
            Profile profile;
            try
            {
                // If forming the profile throws, the failure is logged with the cutout designator
                // and null goes back to the caller instead of the exception.
                profile = sketch.Profiles.AddForSolid(true);
            }
            catch (Exception e)
            {
                errorHandlingService.Logger.Error(e, "Cannot create profile for the cutout " + cutout.Designator);
                return null;
            }

            return AddCutFeature(cutout, compDef, profile) as PartFeature;
        }

        /// <summary>
        /// Creates a work plane offset from the base plane by position mils and hides it at once,
        /// so only the sketch placed on it is seen.
        /// </summary>
        private WorkPlane CreatePlane(PartComponentDefinition compDef, int position)
        {
            WorkPlane plane = compDef.WorkPlanes.AddByPlaneAndOffset(compDef.WorkPlanes[SketchWorkPlaneIndex],
                measurementUnitsService.ConvertToInventorUnits(position, BoardUnitType.MILS),
                false);
            plane.Visible = false;
            return plane;
        }

        public PartFeature ConvertBoardAreaToPartFeature(BoardArea keepout, ExtrudeFeature boardFeature, int index)
        {
            // Turns a keepout area into a hidden surface extrude. Top areas are drawn on the
            // board's end face, other placements on its start face, and the same test sets the
            // sketch's axis direction flag. The feature is named by the area designator, or by the
            // base area name plus the caller's index when the designator is empty: index 3 gives
            // the base name followed by " 3".
            PartComponentDefinition compDef = boardFeature.Parent as PartComponentDefinition;
            bool isTop = keepout.Placement == BoardComponentPlacement.Top;
            Face face = isTop ? boardFeature.EndFaces[1] : boardFeature.StartFaces[1];
            GeometricShape shape = keepout.Shape;
            PlanarSketch sketch = compDef.Sketches.AddWithOrientation(face,
                compDef.WorkAxes[WorkAxesIndex],
                isTop,
                true,
                compDef.WorkPoints[WorkAxesPointIndex],
                false);
            CreateSketchFromShape(shape, ref sketch);
            Profile profile = sketch.Profiles.AddForSolid(true);
            ExtrudeFeature result = AddKeepoutFeature(keepout, compDef, profile, boardFeature);
            result.Name = string.IsNullOrEmpty(keepout.Designator)
                ? $"{DesignConstants.BaseBoardAreaName} {index}"
                : keepout.Designator;
            return result as PartFeature;
        }

        public IEnumerable<BoardCutout> ConvertExtrudeFeatureToBoardCutouts(ExtrudeFeature feature, int boardThickness)
        {
            // Reads a cut extrude back as one cutout per usable profile path. The cut's Z range in
            // mils decides the type: a range that starts above 0 or ends below the board thickness
            // becomes a BoardCavity with that range, any other becomes a plain cutout. With
            // thickness 62, a range 40 to 62 gives a cavity, while 0 to 62 or -10 to 70 gives a
            // cutout. All results share the feature's designators and id.
            var extremities = GetZExtremities(feature, boardThickness);
            bool isBoardCavity = (extremities.min > 0) || (extremities.max < boardThickness);
            string designator = feature.GetParameter(ParamsStorage.FeatureParameterDesignator);
            string origDesignator = feature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator);
            string compDesignator = feature.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator);
            string id = feature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId);
            // ExtractShapes runs now, but the Select is deferred: cutout objects are built each
            // time the result is enumerated, so two enumerations give two sets of instances.
            return ExtractShapes(feature).Select(shape =>
            {
                if (!isBoardCavity)
                {
                    var cutout = new BoardCutout()
                    {
                        Shape = shape,
                        Location = default(BoardPoint)
                    };
                    cutout.Designator = designator;
                    cutout.OriginalDesignator = origDesignator;
                    cutout.AssociatedComponentDesignator = compDesignator;
                    cutout.UniqueID = id;
                    return cutout;
                }

                var cavity = new BoardCavity(shape, extremities.min, extremities.max);
                cavity.Designator = designator;
                cavity.OriginalDesignator = origDesignator;
                cavity.AssociatedComponentDesignator = compDesignator;
                cavity.UniqueID = id;
                return cavity;
            });
        }

        private List<GeometricShape> ExtractShapes(ExtrudeFeature feature)
        {
            // Gives one shape per usable path: a path that yields a single shape keeps it as it
            // is, and a path with several shapes is wrapped in a ComplexShape so each contour
            // stays separate.
            var shapes = new List<GeometricShape>();
            foreach (ProfilePath profile in feature.Profile)
            {
                if (profile.TextBoxPath || profile.Count <= 0) // Ignore TextBoxPath
                {
                    continue;
                }
                IEnumerable<GeometricShape> candidats = CreateGeometricShapesFromProfilePath(profile);
                shapes.Add(candidats.Count() == 1 ? candidats.First() : new ComplexShape { Shapes = candidats.ToArray() });
            }
            return shapes;
        }

        private (int min, int max) GetZExtremities(ExtrudeFeature feature, int boardThickness)
        {
            // Returns the cut's lowest and highest Z in mils. Only distance extents are measured;
            // any other extent type is treated as spanning the whole board, 0 to boardThickness.
            if (!(feature.Extent is DistanceExtent ext))
            {
                return (0, boardThickness);
            }
            // The board coordinates are cast to int, so fractions of a coordinate are dropped.
            int depth = (int)measurementUnitsService.ConvertFromInventorUnits((double)ext.Distance.Value, BoardUnitType.MILS);
            // The profile's parent sketch is the start plane of the cut, and its origin Z is the
            // starting height.
            var sketch = feature.Profile.Parent as PlanarSketch;

            int zOffset = (int)measurementUnitsService.ConvertFromInventorUnits(sketch.OriginPointGeometry.Z, BoardUnitType.MILS);


            if (ext.Direction == PartFeatureExtentDirectionEnum.kSymmetricExtentDirection)
            {
                // A symmetric extent splits the distance evenly about the sketch plane:
                // offset 10 and depth 10 give 5 to 15.
                int halfDepth = depth / 2;
                return (System.Math.Min(zOffset + halfDepth, zOffset - halfDepth),
                    System.Math.Max(zOffset + halfDepth, zOffset - halfDepth));
            }

            // The sign of the sketch normal's Z tells whether the positive extent direction points
            // up or down in board Z. Example: offset 62, depth 20, positive direction on a sketch
            // whose normal Z is negative gives sign -1 and the range 42 to 62.
            double a = sketch.PlanarEntityGeometry.Normal.Z;
            int sign = (ext.Direction == PartFeatureExtentDirectionEnum.kPositiveExtentDirection ? a > 0 : a < 0) ? 1 : -1;
            return (System.Math.Min(zOffset, zOffset + sign * depth), System.Math.Max(zOffset, zOffset + sign * depth));
        }

        public List<BoardHole> ConvertHoleFeatureToBoardHoles(HoleFeature feature)
        {
            // Reads an Inventor hole feature as one circular BoardHole per centre point.
            // Identifiers come from the hole data stored on the feature, matched by comparing each
            // circle centre with each entry's position in board mils within tolerance. Counterbore
            // and countersink sizes are read back, with top or bottom taken from the sketch
            // normal.
            var circles = CreateCircleShapesFromHoleFeature(feature);
            // Null, not an empty list, comes back when no positive hole diameter could be found.
            if (circles == null)
            {
                return null;
            }

            var holes = new List<BoardHole>();
            var holeData = HoleFeatureExtension.GetHoleData(feature);

            Matrix transformMatrix;
            try
            {
                // When reading this transform throws a COMException the hole is reported as
                // broken, and the still empty list is returned.
                transformMatrix = feature.Sketch?.SketchToModelTransform;
            }
            catch (COMException e)
            {
                errorHandlingService.LogWarning(String.Format(LocalizedStrings.MessageHoleIsBroken, feature.Name));
                errorHandlingService.Logger.Warn("Could not push a broken hole: " + feature.Name + ". Exeption message: " + e.Message);
                return holes;
            }

            foreach (CircleShape holeShape in circles)
            {
                //find matching hole data
                var data = holeData.FirstOrDefault(d => MathUtilities.AreClose(holeShape.Center, transformService.ConvertHoleDataToBoardPoint(d, transformMatrix), Precision.ADLinearTolerance));
                // FirstOrDefault takes the first entry whose stored position lies within tolerance
                // of the circle centre; without a match data is null and the hole keeps only its
                // geometry, with the identifier fields of a new BoardHole.
                var hole = CreateCircularHole(holeShape);
                if (hole != null && data != null)
                {
                    hole.Designator = data.Designator;
                    hole.AssociatedComponentDesignator = data.AssotiatedComponentDesignator;
                    hole.UniqueID = data.UniqueId;
                    hole.OriginalDesignator = data.OriginalDesignator;
                    hole.IsPlated = data.IsPlated;
                }
                if (feature.HoleType == HoleTypeEnum.kCounterBoreHole || feature.HoleType == HoleTypeEnum.kCounterSinkHole)
                {
                    // A sketch normal with positive Z marks a top-side counter, otherwise bottom;
                    // ConvertBoardHoleToPartFeature matches this by sketching bottom counters on
                    // the start face.
                    var isTop = feature.Sketch.PlanarEntityGeometry.Normal.Z > 0;
                    if (feature.HoleType == HoleTypeEnum.kCounterBoreHole)
                    {
                        hole.CounterType = isTop ? CounterType.CounterboreTop : CounterType.CounterboreBottom;
                        // Counter sizes are converted to mils and truncated to int.
                        hole.CounterSize = (int)measurementUnitsService.ConvertFromInventorUnits(feature.CBoreDiameter._Value, BoardUnitType.MILS);
                        hole.CounterDepth = (int)measurementUnitsService.ConvertFromInventorUnits(feature.CBoreDepth._Value, BoardUnitType.MILS);
                    }
                    else
                    {
                        hole.CounterType = isTop ? CounterType.CountersinkTop : CounterType.CountersinkBottom;
                        hole.CounterSize = (int)measurementUnitsService.ConvertFromInventorUnits(feature.CSinkDiameter._Value, BoardUnitType.MILS);
                        // The angle goes from radians back to degrees, the inverse of the write
                        // path: pi/2 gives 90.
                        hole.CounterAngle = 180 / System.Math.PI * feature.CSinkAngle._Value;
                    }
                }
                holes.Add(hole);
            }

            return holes;
        }

        public List<BoardCopperLayer> ConvertDecalFeatureToCopperLayers(DecalFeature decal)
        {
            // Tries each DecalImageType value in turn; only image types that have a stored layer
            // designator on this decal produce a layer.
            var layers = new List<BoardCopperLayer>();
            var imageTypes = (DecalImageType[]) Enum.GetValues(typeof(DecalImageType));
            foreach (var imageType in imageTypes)
            {
                var layer = ExtractCopperLayerFromDecalFeature(decal, imageType);
                if (layer != null)
                {
                    layers.Add(layer);
                }
            }

            return layers;
        }

        public BoardCopperLayer ExtractCopperLayerFromDecalFeature(DecalFeature decal, DecalImageType imageType)
        {
            // When the decal's side comes back null, no layer is made for any image type.
            bool? isTop = decal.IsTopDecal();
            if (isTop == null)
            {
                return null;
            }

            string name = decal.GetParameter(imageType, ParamsStorage.LayerParameterDesignator);
            if (string.IsNullOrEmpty(name))
            {
                return null; //it means that this decal doesn't contain this image type
            }

            // Each layer gets at most one body, built from the same image type's parameters.
            var bodies = new List<Board3dBodyModelData>();
            var body = GetModelDataFromDecal(decal, imageType);
            if (body != null)
            {
                bodies.Add(body);
            }

            var displayName = decal.GetParameter(imageType, ParamsStorage.LayerParameterName);
            int layerId = decal.GetIntParameter(imageType, ParamsStorage.LayerParameterPlatformLayerId);
            int thickness = decal.GetIntParameter(imageType, ParamsStorage.LayerParameterThickness);
            var copperRegions = decal.GetParameter(imageType, ParamsStorage.LayerParameterCopperRegions);
            // Display name, platform layer id, thickness and copper regions all come from this
            // image type's layer parameters.
            return new BoardCopperLayer(displayName, layerId, thickness, copperRegions, bodies);
        }

        public List<BoardCopperLayer> ExtractNonDecalLayersFromBoard(ComponentOccurrence boardOccurrence)
        {
            // Rebuilds copper layers stored as parameters on the board occurrence itself. An empty
            // or missing index list gives an empty list; a piece that is not an integer makes
            // int.Parse throw.
            var layers = new List<BoardCopperLayer>();
            var indexesString = boardOccurrence.GetComponentParameter(ParamsStorage.LayerIndexes);
            if(string.IsNullOrEmpty(indexesString))
            {
                return layers;
            }
            // The index list is joined by underscores: "1_3" gives the indexes 1 and 3, whose
            // layer parameters end in "_1" and "_3".
            var layerIndexes = indexesString.Split('_').Select(int.Parse);
            foreach (int index in layerIndexes)
            {
                string suffix = "_" + index.ToString();
                // Colour and opacity are read without the index suffix, so all layers built here
                // get the same values.
                var colorStr = boardOccurrence.GetComponentParameter(ParamsStorage.LayerParameterColor);
                var opacityStr = boardOccurrence.GetComponentParameter(ParamsStorage.LayerParameterOpacity);
                var bodies = new List<Board3dBodyModelData>();
                // Colour and opacity strings are parsed with the invariant culture, so the decimal
                // separator is read as "."; an empty string leaves the value null.
                bodies.Add(new Board3dBodyModelData
                {
                    ModelDisplayName = boardOccurrence.GetComponentParameter(ParamsStorage.ImageParameterDisplayName + suffix),
                    ModelIdOnServer = boardOccurrence.GetComponentParameter(ParamsStorage.ImageParameterIdOnServer + suffix),
                    ModelFileHash = boardOccurrence.GetComponentParameter(ParamsStorage.ImageParameterFileHash + suffix),
                    ModelFilePath = boardOccurrence.GetComponentParameter(ParamsStorage.ImageParameterFilePath + suffix),
                    ModelFileExtension = string.Empty,
                    Color = string.IsNullOrEmpty(colorStr) ? null : Convert.ToUInt32(colorStr, CultureInfo.InvariantCulture),
                    Opacity = string.IsNullOrEmpty(opacityStr) ? null : Convert.ToSingle(opacityStr, CultureInfo.InvariantCulture)
                });
                var displayName = boardOccurrence.GetComponentParameter(ParamsStorage.LayerParameterName + suffix);
                int layerId = boardOccurrence.GetIntParameter(ParamsStorage.LayerParameterPlatformLayerId + suffix);
                int thickness = boardOccurrence.GetIntParameter(ParamsStorage.LayerParameterThickness + suffix);
                var copperRegions = boardOccurrence.GetComponentParameter(ParamsStorage.LayerParameterCopperRegions + suffix);
                var layer = new BoardCopperLayer(displayName, layerId, thickness, copperRegions, bodies);
                layers.Add(layer);
            }

            return layers;
        }

        public Board3dBodyModelData GetModelDataFromDecal(DecalFeature decal, DecalImageType imageType)
        {
            // Builds the body record for one image type of a decal, or null when the decal stores
            // no part name for that type. The local path points to a PNG beside the decal's
            // referenced image file, named by the display name or, if that is empty, the part
            // name: a referenced image in folder D with display name "Top" gives Top.png in D.
            string name = decal.GetParameter(imageType, ParamsStorage.ImageParameterPartName);
            if (string.IsNullOrEmpty(name))
            {
                return null; //it means that this decal doesn't contain this image type
            }
            var displayName = decal.GetParameter(imageType, ParamsStorage.ImageParameterDisplayName);
            string fileName = string.Empty;
            // When the decal has no image or file descriptor, filePath is null and the model path
            // stays empty.
            string filePath = decal.Image?.ReferencedFileDescriptor?.FullFileName;
            if (!string.IsNullOrEmpty(filePath))
            {
                var folder = Path.GetDirectoryName(filePath);
                var pic = !string.IsNullOrEmpty(displayName) ? displayName : name;
                fileName = Path.Combine(folder, pic + ".png");
            }

            var colorStr = decal.GetParameter(imageType, ParamsStorage.LayerParameterColor);
            var opacityStr = decal.GetParameter(imageType, ParamsStorage.LayerParameterOpacity);
            return new Board3dBodyModelData
            {
                ModelDisplayName = displayName,
                ModelPartName = name,
                ModelIdOnServer = decal.GetParameter(imageType, ParamsStorage.ImageParameterIdOnServer),
                ModelFileHash = decal.GetParameter(imageType, ParamsStorage.ImageParameterFileHash),
                ModelFileExtension = ".png",
                ModelFilePath = fileName, //Here we placed pictire path that exists on user computer not on server
                Color = string.IsNullOrEmpty(colorStr) ? null : Convert.ToUInt32(colorStr, CultureInfo.InvariantCulture),
                Opacity = string.IsNullOrEmpty(opacityStr) ? null : Convert.ToSingle(opacityStr, CultureInfo.InvariantCulture)
            };
        }

        public BoardCopperLayer ConvertLayerOccurrenceToCopperLayer(ComponentOccurrence layerOccurrence)
        {
            // Reads a copper layer from an occurrence tagged as a layer component; a null
            // occurrence or any other component type gives null. Its single body is recorded as an
            // SVG model without a local file path.
            if(layerOccurrence == null || layerOccurrence.GetCollaborationComponentType() != CollaborationComponentType.Layer)
            {
                return null;
            }
            var colorStr = layerOccurrence.GetComponentParameter(ParamsStorage.LayerParameterColor);
            var opacityStr = layerOccurrence.GetComponentParameter(ParamsStorage.LayerParameterOpacity);
            var bodies = new List<Board3dBodyModelData>();
            bodies.Add(new Board3dBodyModelData
            {
                ModelDisplayName = layerOccurrence.GetComponentParameter(ParamsStorage.ImageParameterDisplayName),
                ModelPartName = layerOccurrence.GetComponentParameter(ParamsStorage.ImageParameterPartName),
                ModelIdOnServer = layerOccurrence.GetComponentParameter(ParamsStorage.ImageParameterIdOnServer),
                ModelFileHash = layerOccurrence.GetComponentParameter(ParamsStorage.ImageParameterFileHash),
                ModelFileExtension = ".svg",
                Color = string.IsNullOrEmpty(colorStr) ? null : Convert.ToUInt32(colorStr, CultureInfo.InvariantCulture),
                Opacity = string.IsNullOrEmpty(opacityStr) ? null : Convert.ToSingle(opacityStr, CultureInfo.InvariantCulture)
            });
            var displayName = layerOccurrence.GetComponentParameter(ParamsStorage.LayerParameterName);
            int layerId = layerOccurrence.GetIntParameter(ParamsStorage.LayerParameterPlatformLayerId);
            int thickness = layerOccurrence.GetIntParameter(ParamsStorage.LayerParameterThickness);
            var copperRegions = layerOccurrence.GetComponentParameter(ParamsStorage.LayerParameterCopperRegions);
            return new BoardCopperLayer(displayName, layerId, thickness, copperRegions, bodies);
        }

        /// <summary>
        /// Create geometric shapes from one profile path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private IEnumerable<GeometricShape> CreateGeometricShapesFromProfilePath(ProfilePath path, bool ignorereferenceEntities = false)
        {
            // Points come out in model space in board coordinates, through the transform of the sketch that
            // owns the profile.
            PlanarSketch sketch = path?.Parent?.Parent as PlanarSketch;
            // Works in two passes. First each profile entity becomes a board shape in mils, with
            // straight lines held back as two-point polylines. Then the lines are merged into
            // longer polylines, and all shapes are chained end to end so each starts where the one
            // before ended. The path must belong to a profile owned by a PlanarSketch.
            var transformMatrix = sketch.SketchToModelTransform;
            var shapes = new List<GeometricShape>();
            var polylines = new List<PolylineShape>();
            foreach (ProfileEntity entity in path)
            {
                var curveType = Curve2dTypeEnum.kUnknownCurve2d;
                // Reference sketch entities are dropped only when the caller asks for it.
                if (ignorereferenceEntities)
                {
                    if (entity.SketchEntity?.Reference == true)
                    {
                        continue;
                    }
                }
                try
                {
                    // Reading CurveType can throw for some entities; such an entity is logged and
                    // skipped rather than stopping the conversion.
                    curveType = entity.CurveType;
                }
                catch (Exception e)
                {
                    errorHandlingService.Logger.Error(e, "Some geometry is ignored due to curve type cannot be determined");
                    continue;
                }
                switch (curveType)
                {
                    case Curve2dTypeEnum.kLineSegmentCurve2d:
                        {
                            // Lines are not added to shapes yet; they wait in polylines to be
                            // merged after the loop.
                            var line = entity.SketchEntity as SketchLine;
                            var start = transformService.ConvertPoint2dToBoardPoint(line.StartSketchPoint.Geometry, transformMatrix, BoardUnitType.MILS);
                            var end = transformService.ConvertPoint2dToBoardPoint(line.EndSketchPoint.Geometry, transformMatrix, BoardUnitType.MILS);
                            var pline = new PolylineShape()
                            {
                                Points = new[] { start, end }
                            };
                            polylines.Add(pline);
                        }
                        break;

                    case Curve2dTypeEnum.kCircleCurve2d:
                        {
                            var circle = entity.SketchEntity as SketchCircle;
                            var center = circle.CenterSketchPoint.Geometry;
                            // The radius is in internal units; the doubled value is converted to
                            // mils and truncated to int.
                            var diameter = 2 * circle.Radius;
                            var circleShape = new CircleShape
                            {
                                Center = transformService.ConvertPoint2dToBoardPoint(center, transformMatrix, BoardUnitType.MILS),
                                Diameter = (int)measurementUnitsService.ConvertFromInventorUnits(diameter, BoardUnitType.MILS),
                            };
                            shapes.Add(circleShape);
                        }
                        break;

                    case Curve2dTypeEnum.kCircleArcCurve2d:
                        {
                            var arc = entity.SketchEntity as SketchArc;
                            transformService.ConvertPoint2dToCoords(arc.CenterSketchPoint.Geometry, transformMatrix, out var x, out var y);
                            transformService.ConvertPoint2dToCoords(arc.StartSketchPoint.Geometry, transformMatrix, out var startX, out var startY);
                            transformService.ConvertPoint2dToCoords(arc.EndSketchPoint.Geometry, transformMatrix, out var endX, out var endY);
                            // Clockwise in board terms depends on the sweep sign and the sketch's
                            // axis direction together: with the natural direction a negative sweep
                            // is clockwise, and on a sketch with reversed direction a positive
                            // sweep is.
                            bool clockwise = sketch.NaturalAxisDirection
                                ? arc.SweepAngle < 0
                                : arc.SweepAngle > 0;
                            // The large-arc flag is worked out from start, end and centre together
                            // with the chosen direction.
                            bool isLargeArc = ArcUtils.GetIsLargeArc(startX, startY, endX, endY, x, y, clockwise);

                            // ToArcShape passes each value through the given function, which
                            // converts from Inventor units to mils and rounds to the nearest
                            // integer with Convert.ToInt32, halves going to the even value.
                            var arcShape = new DoubleArc(startX, startY, endX, endY, arc.Radius, isLargeArc, clockwise)
                                .ToArcShape(d => Convert.ToInt32(measurementUnitsService.ConvertFromInventorUnits(d, BoardUnitType.MILS)));

                            shapes.Add(arcShape);
                        }
                        break;

                    case Curve2dTypeEnum.kEllipseFullCurve2d:
                        {
                            var ellipse = entity.SketchEntity as SketchEllipse;
                            var pointCenter = ellipse.CenterSketchPoint.Geometry;
                            // Both axis points are computed in sketch space and then mapped,
                            // together with the centre, into board mils.
                            GetMajorAndMinorPointsForEllipse(ellipse.MinorRadius, ellipse.MajorRadius, ellipse.MajorAxisVector, pointCenter, out var pointMajor, out var pointMinor);
                            var ellipseShape = new EllipseShape
                            {
                                Center = transformService.ConvertPoint2dToBoardPoint(pointCenter, transformMatrix, BoardUnitType.MILS),
                                MajorAxisPoint = transformService.ConvertPoint2dToBoardPoint(pointMajor, transformMatrix, BoardUnitType.MILS),
                                MinorAxisPoint = transformService.ConvertPoint2dToBoardPoint(pointMinor, transformMatrix, BoardUnitType.MILS),
                            };
                            shapes.Add(ellipseShape);
                        }
                        break;

                    case Curve2dTypeEnum.kEllipticalArcCurve2d:
                        {
                            var ellipticalArc = entity.SketchEntity as SketchEllipticalArc;
                            var pointCenter = ellipticalArc.CenterSketchPoint.Geometry;
                            var pointStart = ellipticalArc.StartSketchPoint.Geometry;
                            var pointEnd = ellipticalArc.EndSketchPoint.Geometry;
                            GetMajorAndMinorPointsForEllipse(ellipticalArc.MinorRadius, ellipticalArc.MajorRadius, ellipticalArc.MajorAxisVector, pointCenter, out var pointMajor, out var pointMinor);
                            // Same direction rule as for circular arcs.
                            bool isClockwise = sketch.NaturalAxisDirection
                                ? ellipticalArc.SweepAngle < 0
                                : ellipticalArc.SweepAngle > 0;

                            var ellipticalArcShape = new EllipticalArcShape
                            {
                                Center = transformService.ConvertPoint2dToBoardPoint(pointCenter, transformMatrix, BoardUnitType.MILS),
                                MajorAxisPoint = transformService.ConvertPoint2dToBoardPoint(pointMajor, transformMatrix, BoardUnitType.MILS),
                                MinorAxisPoint = transformService.ConvertPoint2dToBoardPoint(pointMinor, transformMatrix, BoardUnitType.MILS),
                                StartPoint = transformService.ConvertPoint2dToBoardPoint(pointStart, transformMatrix, BoardUnitType.MILS),
                                EndPoint = transformService.ConvertPoint2dToBoardPoint(pointEnd, transformMatrix, BoardUnitType.MILS),
                                Clockwise = isClockwise,
                            };
                            shapes.Add(ellipticalArcShape);
                        }
                        break;

                    case Curve2dTypeEnum.kBSplineCurve2d:
                        {
                            BSplineCurve2d bSpline = null;
                            // Three sketch entity types carry B-spline geometry, each through its
                            // own Geometry property, so the entity is cast by its type; any other
                            // type stops the conversion.
                            switch (entity.SketchEntity.Type)
                            {
                                case ObjectTypeEnum.kSketchControlPointSplineObject:
                                    bSpline = (entity.SketchEntity as SketchControlPointSpline).Geometry;
                                    break;

                                case ObjectTypeEnum.kSketchSplineObject:
                                    bSpline = (entity.SketchEntity as SketchSpline).Geometry;
                                    break;

                                case ObjectTypeEnum.kSketchEquationCurveObject:
                                    bSpline = (entity.SketchEntity as SketchEquationCurve).Geometry;
                                    break;

                                default:
                                    throw new Exception(LocalizedStrings.MessageUnsupportedCurveTypeInShape);
                            }

                            int degree = 0;
                            int controlPointNumber = 0;
                            int knotsNumber = 0;
                            bool isRational = false;
                            bool isPeriodic = false;
                            bool closed = false;
                            // This call fills the counts from which the data arrays below are
                            // sized.
                            bSpline.GetBSplineInfo(ref degree, ref controlPointNumber, ref knotsNumber, ref isRational, ref isPeriodic, ref closed);

                            // With fewer than two control points or knots there is no usable
                            // curve; the entity is dropped without a shape or an error.
                            if (controlPointNumber < 2 || knotsNumber < 2)
                            {
                                break;
                            }

                            double[] points = new double[controlPointNumber];
                            double[] knots = new double[knotsNumber];
                            double[] weights = new double[knotsNumber];

                            bSpline.GetBSplineData(ref points, ref knots, ref weights);

                            if (points == null || knots == null)
                            {
                                break;
                            }

                            var controlPoints = new List<BoardPoint>();
                            for (int j = 0; j < controlPointNumber; j++)
                            {
                                int coordInd = j * 2;
                                // Each control point reads two consecutive values, X then Y, from
                                // the flat array; both are converted to mils and truncated.
                                int x = (int)measurementUnitsService.ConvertFromInventorUnits(points[coordInd], BoardUnitType.MILS);
                                int y = (int)measurementUnitsService.ConvertFromInventorUnits(points[coordInd + 1], BoardUnitType.MILS);
                                controlPoints.Add(new BoardPoint(x, y, 0));
                            }

                            var handles = new List<BSplineShapeHandle>();// NWP-15434 not using now
                            // Order is taken from the degree, start and end are the first and last
                            // control points, and the knots keep Inventor's parameter values
                            // without unit conversion.
                            var bSplineShape = new BSplineShape
                            {
                                Order = degree,
                                Closed = closed,
                                Handles = handles.ToArray(),
                                Knots = knots,
                                ControlPoints = controlPoints.ToArray(),
                                StartPoint = controlPoints.First(), //add information about start and end point
                                EndPoint = controlPoints.Last(),
                            };
                            shapes.Add(bSplineShape);
                        }
                        break;

                    default:
                        // Any other curve type stops the whole conversion with an exception.
                        throw new Exception(LocalizedStrings.MessageUnsupportedCurveTypeInShape);
                }
            }

            //combine polylines into one polyline shape
            var plinePoints = new List<BoardPoint>();
            // Greedy merge: seed a chain with the first remaining line, then keep attaching any
            // line that shares an endpoint with either end of the chain. Example: lines A
            // (0,0)-(10,0), B (10,10)-(10,0), C (0,0)-(0,10). A seeds [(0,0),(10,0)]; B's end
            // meets the last point, so (10,10) is appended; nothing meets (10,10), but C meets the
            // first point, so the chain is reversed and (0,10) appended.
            while (polylines.Count > 0)
            {
                plinePoints.AddRange(polylines.First().Points);
                polylines.RemoveAt(0);

                //hard way, different directions
                while (true)
                {
                    // Endpoints are matched by exact equality here, not by tolerance as in the
                    // shape chaining further down.
                    var newShape = polylines.Find(p => plinePoints.Last() == p.GetStartPoint() || plinePoints.Last() == p.GetEndPoint());
                    if (newShape == null)
                    {
                        newShape = polylines.Find(p => plinePoints.First() == p.GetEndPoint() || plinePoints.First() == p.GetStartPoint());
                        if (newShape != null)
                        {
                            // Reversing turns the chain's first point into its last, so the append
                            // below always extends the chain at its end.
                            plinePoints.Reverse(); //reverse base pline
                        }
                    }

                    if (newShape != null)
                    {
                        // The line may run either way; whichever of its points touches the chain
                        // end, the other one is appended.
                        if (plinePoints.Last() == newShape.GetStartPoint())
                        {
                            plinePoints.Add(newShape.GetEndPoint());
                        }
                        else
                        {
                            plinePoints.Add(newShape.GetStartPoint());
                        }
                        polylines.Remove(newShape);
                    }
                    else
                    {
                        // With no more neighbours the chain becomes one polyline and the next
                        // unused line seeds a new chain, so a path with separate runs of lines
                        // gives several polylines.
                        var pline = new PolylineShape()
                        {
                            Points = plinePoints.ToArray()
                        };
                        shapes.Add(pline);
                        plinePoints.Clear();
                        break;
                    }
                }
            }

            if (plinePoints.Count > 0)
            {
                var pline = new PolylineShape()
                {
                    Points = plinePoints.ToArray()
                };
                shapes.Add(pline);
                plinePoints.Clear();
            }

            var result = new List<GeometricShape>(); //this list shall contain all shapes in the right order

            // A path whose entities were all skipped gives an empty result.
            if (!shapes.Any()) //no shapes in the sketch
            {
                return result;
            }

            //take the first shape
            result.Add(shapes.First());
            shapes.RemoveAt(0);

            //hard way, add another shapes
            while (shapes.Count > 0)
            {
                var lastPt = result.Last().GetEndPoint();
                var nextShape = shapes.Find(s => MathUtilities.AreClose(lastPt, s.GetStartPoint(), Precision.ADLinearTolerance));
                if (nextShape == null)
                {
                    nextShape = shapes.Find(s => MathUtilities.AreClose(lastPt, s.GetEndPoint(), Precision.ADLinearTolerance));
                    if(nextShape != null)
                    {
                        // Reverse changes the shape itself, so every shape in the result runs in
                        // the direction of the walk.
                        nextShape.Reverse();
                    }
                }

                if (nextShape == null)
                {
                    break; //can't find
                }
                result.Add(nextShape);
                shapes.Remove(nextShape);
            }

            return result;
        }

        private List<CircleShape> CreateCircleShapesFromHoleFeature(HoleFeature feature)
        {
            // The value from GetHoleFeatureDiameter is a diameter in internal units; zero or less
            // means none was found, and the caller receives null.
            var holeRadius = GetHoleFeatureDiameter(feature);
            if (holeRadius <= 0)
            {
                // Return null if holeRadius out of bounds.
                return null;
            }

            List<CircleShape> circles = new List<CircleShape>();
            // HoleCenterPoints is a one-based collection, hence the loop from 1 to Count
            // inclusive. Centres can be model points, sketch points or work points; model and work
            // points get Z set to 0 so they compare with flat board points.
            var points = feature.HoleCenterPoints;
            for (int i = 1; i <= points.Count; i++)
            {
                BoardPoint holeCenter = default;
                if (points[i] is Point)
                {
                    var point = points[i] as Point;
                    holeCenter = transformService.ConvertPointToBoardPoint(point, BoardUnitType.MILS);
                    holeCenter.Z = 0; //because point.Z is 4.74999999999999
                }
                else if (points[i] is SketchPoint)
                {
                    // Checked in file: UnuploadedWholeBoard.ipt.
                    // transformService.ConvertPointToBoardPoint is not acceptable, because it needs X, Y, Z, but for this case only need X, Y, Z=0.
                    PlanarSketch sketch = feature.Sketch;
                    var point = points[i] as SketchPoint;
                    holeCenter = transformService.ConvertPoint2dToBoardPoint(point.Geometry, sketch.SketchToModelTransform, BoardUnitType.MILS);
                }
                else if (points[i] is WorkPoint)
                {
                    var point = points[i] as WorkPoint;
                    holeCenter = transformService.ConvertPointToBoardPoint(point.Point, BoardUnitType.MILS);
                    holeCenter.Z = 0;
                }

                // A centre of a type not handled above keeps the default BoardPoint. Every circle
                // gets the feature's one diameter, converted to mils and truncated.
                var circle = new CircleShape
                {
                    Center = holeCenter,
                    Diameter = (int)measurementUnitsService.ConvertFromInventorUnits(holeRadius, BoardUnitType.MILS),
                };
                circles.Add(circle);
            }
            return circles;
        }

        /// <summary>
        /// Get a hole's diameter (minor diameter for threaded or diameter for ordinary).
        /// </summary>
        /// <param name="feature"></param>
        /// <returns></returns>
        private double GetHoleFeatureDiameter(HoleFeature feature)
        {
            // Tapped holes use the thread's minor diameter: metric values go through the unit
            // service from millimetres, inch values are multiplied by 2.54 to give centimetres,
            // Inventor's internal length unit. An inch thread with minor diameter 0.25 gives
            // 0.635. An unknown thread info type, or a plain hole without a diameter value, leaves
            // 0.
            double holeRadius = 0;
            if (feature.Tapped)
            {
                switch (feature.TapInfo)
                {
                    case StandardThreadInfo _:
                        var info = feature.TapInfo as StandardThreadInfo;
                        double diameter = info.MinorDiameterMin;
                        holeRadius = info.Metric ? measurementUnitsService.ConvertToInventorUnits(diameter, BoardUnitType.MM) : diameter * 2.54;
                        break;
                    case TaperedThreadInfo _:
                        var taperedInfo = feature.TapInfo as TaperedThreadInfo;
                        double tapdiameter = taperedInfo.BasicMinorDiameter;
                        holeRadius = taperedInfo.Metric ? measurementUnitsService.ConvertToInventorUnits(tapdiameter, BoardUnitType.MM) : tapdiameter * 2.54;
                        break;
                }
            }
            else
            {
                Parameter parameter = feature.HoleDiameter;
                // Plain holes use the HoleDiameter parameter's value as it stands, already in
                // internal units.
                if (parameter.Value != null)
                {
                    holeRadius = parameter.Value;
                }
            }
            return holeRadius;
        }

        /// <summary>
        /// Add cut feature onto the board feature.
        /// </summary>
        /// <param name="changedObject"></param>
        /// <param name="compDef"></param>
        /// <param name="profile"></param>
        /// <returns></returns>
        private ExtrudeFeature AddCutFeature(BoardCutAbstruct changedObject, PartComponentDefinition compDef, Profile profile)
            => AddCutFeature(changedObject, changedObject.OriginalDesignator, changedObject.UniqueID, changedObject.AssociatedComponentDesignator, compDef, profile);

        // Cutouts (and cavities) are no BoardCutAbstruct in the contracts but carry the same identifiers.
        private ExtrudeFeature AddCutFeature(BoardCutout changedObject, PartComponentDefinition compDef, Profile profile)
            => AddCutFeature(changedObject, changedObject.OriginalDesignator, changedObject.UniqueID, changedObject.AssociatedComponentDesignator, compDef, profile);

        /// <summary>
        /// Creates the cut extrude and tags it. A cavity is cut by its Height in the positive
        /// direction from its sketch plane; every other object is cut through all in the negative
        /// direction. The designator, original designator, unique id and associated designator
        /// written here are the ones ConvertExtrudeFeatureToBoardHole,
        /// ConvertExtrudeFeatureToBoardCutouts and ConvertHoleFeatureToBoardHoles rely on when
        /// reading the board back.
        /// </summary>
        private ExtrudeFeature AddCutFeature(BoardObject changedObject, string originalDesignator, string uniqueId, string associatedComponentDesignator, PartComponentDefinition compDef, Profile profile)
        {
            // A cut operation removes the profile's region from the existing solid.
            ExtrudeDefinition extDef = compDef.Features.ExtrudeFeatures.CreateExtrudeDefinition(profile, PartFeatureOperationEnum.kCutOperation);
            BoardCavity cavity = changedObject as BoardCavity;
            if (cavity != null)
            {
                double distance = measurementUnitsService.ConvertToInventorUnits(cavity.Height, BoardUnitType.MILS);
                extDef.SetDistanceExtent(distance, PartFeatureExtentDirectionEnum.kPositiveExtentDirection);
            }
            else
            {
                extDef.SetThroughAllExtent(PartFeatureExtentDirectionEnum.kNegativeExtentDirection);
            }
            var result = compDef.Features.ExtrudeFeatures.Add(extDef);
            result.Name = (compDef.Document as PartDocument).GetVerifiedFeatureName(changedObject.Designator);
            // Objects of hole type are tagged as holes; everything else is tagged as a cutout.
            result.SetFeatureType(changedObject.ObjectType == BoardObjectType.Hole ? BoardFeatureType.Hole : BoardFeatureType.Cutout);
            result.SetParameter(ParamsStorage.FeatureParameterDesignator, changedObject.Designator);
            result.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, originalDesignator);
            result.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, uniqueId);
            result.SetParameter(ParamsStorage.FeatureParameterAssociatedDesignator, associatedComponentDesignator);
            return result;
        }

        /// <summary>
        /// Add keepout feature onto the component definition.
        /// </summary>
        /// <param name="keepout"></param>
        /// <param name="compDef"></param>
        /// <param name="profile"></param>
        /// <param name="boardFeature">The board feature whose thickness extends the keepout.</param>
        /// <returns></returns>

        private ExtrudeFeature AddKeepoutFeature(BoardArea keepout, PartComponentDefinition compDef, Profile profile, ExtrudeFeature boardFeature)
        {
            // Keepouts are surface extrudes, so they add no solid volume. They rise a fixed height
            // from the sketch face; a keepout placed on the board as a whole also extends the
            // other way by that height plus the board thickness, so it reaches past the opposite
            // face too. The resulting bodies are hidden and set opaque.
            ExtrudeDefinition extDef = compDef.Features.ExtrudeFeatures.CreateExtrudeDefinition(profile, PartFeatureOperationEnum.kSurfaceOperation);
            double distance = measurementUnitsService.ConvertToInventorUnits(DesignConstants.BoardAreaHeightInPCBUnits, BoardUnitType.MILS);
            extDef.SetDistanceExtent(distance, PartFeatureExtentDirectionEnum.kPositiveExtentDirection);

            if (keepout.Placement == BoardComponentPlacement.Board)
            {
                // The board extrude's RangeBox spans its Z extent, which is taken as the board
                // thickness in internal units.
                double boardThickness = Math.Abs(boardFeature.RangeBox.MaxPoint.Z - boardFeature.RangeBox.MinPoint.Z);
                extDef.SetDistanceExtentTwo(distance + boardThickness);
            }

            ExtrudeFeature result = compDef.Features.ExtrudeFeatures.Add(extDef);
            result.SetKeepoutProperties(keepout);
            foreach (SurfaceBody body in result.SurfaceBodies)
            {
                body.Visible = false;
                // Parent is used through dynamic, so Translucent is resolved at run time on
                // whatever object is returned.
                dynamic parent = body.Parent;
                parent.Translucent = false;
            }

            return result;
        }

        private SketchCircle CreateCircleInSketch(BoardPoint center, double diameter, ref PlanarSketch sketch)
        {
            // The centre is mapped through the sketch transform, while the radius is only
            // converted in size; diameter / 2 is a double division, so a diameter of 25 gives 12.5
            // mils.
            Point2d centerPoint = transformService.ConvertBoardPointToPoint2d(center, sketch.ModelToSketchTransform, BoardUnitType.MILS);
            double radius = measurementUnitsService.ConvertToInventorUnits(diameter / 2, BoardUnitType.MILS);
            return sketch.SketchCircles.AddByCenterRadius(centerPoint, radius);
        }

        /// <summary>
        /// Extrude the component body shape in the component's part.
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="comp"></param>
        /// <returns></returns>
        public ExtrudeFeature AddShapeExtrusionForPart(ComponentBodyShape shape, ComponentOccurrence comp)
        {
            // Draws the body outline on the base work plane of the component's own part document
            // and extrudes it as a new body. Heights below 0.00254 cm, one mil, are raised to that
            // value so flat bodies still get a solid.
            var cDef = (comp.Definition.Document as PartDocument).ComponentDefinition;
            PlanarSketch sketch = cDef.Sketches.Add(cDef.WorkPlanes[SketchWorkPlaneIndex], false);
            if (sketch == null)
            {
                return null;
            }
            CreateSketchFromShape(shape.Shape, ref sketch);
            var profile = sketch.Profiles.AddForSolid(true);
            var distance = Math.Max(0.00254, measurementUnitsService.ConvertToInventorUnits(shape.Height, BoardUnitType.MILS));
            var extDef = cDef.Features.ExtrudeFeatures.CreateExtrudeDefinition(profile, PartFeatureOperationEnum.kNewBodyOperation);
            extDef.SetDistanceExtent(distance, PartFeatureExtentDirectionEnum.kPositiveExtentDirection);
            return cDef.Features.ExtrudeFeatures.Add(extDef);
        }

        /// <summary>
        /// Create sketch on the component definition plane.
        /// </summary>
        /// <param name="hole"></param>
        /// <param name="sketch"></param>
        /// <returns></returns>
        public PlanarSketch CreateSketchFromHole(BoardHole hole, ref PlanarSketch sketch)
        {
            // Shorthand for drawing with no size extension.
            return CreateSketchFromHole(hole, ref sketch, BoardPoint.Zero);
        }

        public PlanarSketch CreateSketchFromHole(BoardHole hole, ref PlanarSketch sketch, BoardPoint extendSize)
        {
            // extendSize grows the outline before drawing: its X is added to a circle's diameter,
            // and the whole point is added to the width and height of squares and slots. Size (40,
            // 20) with extendSize (4, 4) draws a 44 by 24 rectangle.
            switch (hole.HoleType)
            {
                case HoleType.Circle:
                    CreateCircleInSketch(hole.Location, hole.Diameter + extendSize.X, ref sketch);
                    break;

                case HoleType.Square:
                    CreateRectInSketch(hole.Location, hole.Size + extendSize, hole.Rotation, ref sketch);
                    break;

                case HoleType.Slot:
                    CreateSlotInSketch(hole.Location, hole.Size + extendSize, hole.Rotation, ref sketch);
                    break;

                default:
                    throw new Exception("Attempt to create hole of unsupported type!");
            }

            return sketch;
        }

        /// <summary>
        /// Create sketch on the component definition plane.
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="sketch"></param>
        /// <returns></returns>
        public PlanarSketch CreateSketchFromShape(GeometricShape shape, ref PlanarSketch sketch)
        {
            // Validates the shape, draws it into the sketch with updates deferred, and warns when
            // tiny pieces were dropped. Circles, complex shapes, ellipses and polylines are drawn;
            // any other type throws. The connection epsilon is a static ShapeChecker setting, so
            // the value set here stays in effect for later ShapeChecker calls as well.
            ShapeChecker.CheckConnectionEpsilon = 1; //skip micro segments that are shorter than 1 mil
            var cropedShape = ShapeChecker.MakeValidContour(shape, out bool microSegmentsWereSkipped);
            // When no valid contour can be made, the error is logged and the shape is drawn as
            // given.
            if (cropedShape == null)
            {
                errorHandlingService.LogError(String.Format(LocalizedStrings.MessageShapeForSketchIsInvalid0, sketch.Name));
                cropedShape = shape;
            }

            bool skippedGrapgics = false;
            // Deferring updates keeps the sketch from recomputing after each entity is added.
            sketch.DeferUpdates = true;
            switch (cropedShape.ShapeType)
            {
                case GeometricShapeType.Circle:
                    AppendCircleToSketch(cropedShape as CircleShape, ref sketch);
                    break;

                case GeometricShapeType.Complex:
                    CreateComplexShapeSketch(cropedShape as ComplexShape, ref sketch, ref skippedGrapgics);
                    break;

                case GeometricShapeType.Ellipse:
                    AppendEllipseToSketch(cropedShape as EllipseShape, ref sketch);
                    break;

                case GeometricShapeType.Polyline:
                    var pline = cropedShape as PolylineShape;
                    // A polyline needs two points for at least one line; it starts a new contour
                    // with no previous sketch point.
                    if (pline.Points.Count() >= 2)
                    {
                        SketchPoint s = null;
                        AppendPolylineToSketch(pline, null, ref s, ref sketch, ref skippedGrapgics);
                    }
                    break;

                default:
                    throw new Exception("Attempt to create cutout of unsupported type!");
            }

            // Non-short-circuit OR of two plain flags, which gives the same result as ||.
            if (skippedGrapgics | microSegmentsWereSkipped)
            {
                errorHandlingService.LogWarning(String.Format(LocalizedStrings.MessageMicroSegmentsFixed, sketch.Name));
            }
            sketch.DeferUpdates = true;

            return sketch;
        }

        /// <summary>
        /// Create rectangle in the sketch with specified size, center and rotation.
        /// See full Inventor.SketchLinesEnumerator.AddAsThreePointCenteredRectangle(BasePoint, SecondPoint, ThirdPoint) docs https://help.autodesk.com/view/INVNTOR/2019/ENU/?guid=GUID-9C97BC4C-44A0-450A-8409-864FD513A201
        /// </summary>
        /// <param name="center"></param>
        /// <param name="size"></param>
        /// <param name="rotation"></param>
        /// <param name="sketch"></param>
        /// <returns></returns>
        private SketchEntitiesEnumerator CreateRectInSketch(BoardPoint center, BoardPoint size, double rotation, ref PlanarSketch sketch)
        {
            // The rectangle is given by its centre, the middle of one side and a corner. The side
            // midpoint lies half the X extent along the rotation angle, and the corner half the Y
            // extent at right angles from it. Centre (0,0), extent (40,20), rotation 0 give side
            // midpoint (20,0) and corner (20,10).
            Point2d basePoint = transformService.ConvertBoardPointToPoint2d(center, sketch.ModelToSketchTransform, BoardUnitType.MILS);
            Point2d extent = transformService.ConvertBoardPointToPoint2d(size, null, BoardUnitType.MILS);
            double angle = MathUtilities.DegreesToRadians(rotation);
            double secondAngle = angle + Math.PI / 2;

            Application app = sketch.Application as Application;
            Point2d secondPoint = app.TransientGeometry.CreatePoint2d(basePoint.X + extent.X / 2 * Math.Cos(angle),
                basePoint.Y + extent.X / 2 * Math.Sin(angle));
            Point2d thirdPoint = app.TransientGeometry.CreatePoint2d(secondPoint.X + extent.Y / 2 * Math.Cos(secondAngle),
                secondPoint.Y + extent.Y / 2 * Math.Sin(secondAngle));

            return sketch.SketchLines.AddAsThreePointCenteredRectangle(basePoint, secondPoint, thirdPoint);
        }

        /// <summary>
        /// Create slot hole in the sketch with specified size, center and rotation.
        /// </summary>
        /// <param name="center"></param>
        /// <param name="size"></param>
        /// <param name="rotation"></param>
        /// <param name="sketch"></param>
        /// <returns></returns>
        private SketchEntitiesEnumerator CreateSlotInSketch(BoardPoint center, BoardPoint size, double rotation, ref PlanarSketch sketch)
        {
            // The slot is given by its centre, a second point that sets direction and reach, and
            // the shorter extent as the width value. The second point lies half the difference
            // between the extents from the centre. Extent (130, 30), rotation 0: width value 30,
            // offset (130 - 30) / 2 = 50, so the second point is 50 along X from the centre, in
            // internal units after conversion.
            Point2d basePoint = transformService.ConvertBoardPointToPoint2d(center, sketch.ModelToSketchTransform, BoardUnitType.MILS);
            Point2d extent = transformService.ConvertBoardPointToPoint2d(size, null, BoardUnitType.MILS);
            double angle = MathUtilities.DegreesToRadians(rotation);

            Application app = sketch.Application as Application;

            double radius;
            double secondX;
            double secondY;
            // When X is the longer extent the offset follows the rotation angle; in the other
            // branch it follows Y, with sine and cosine swapped, so at rotation 0 it points
            // straight along Y.
            if (extent.Y < extent.X)
            {
                radius = extent.Y;
                double sketchSecondPointOffset = (extent.X - radius) / 2;

                if (sketchSecondPointOffset <= 0)
                {
                    angle *= -1; //change direction of a slot rotation in case of radius is less than height
                }

                secondX = basePoint.X + sketchSecondPointOffset * Math.Cos(angle);
                secondY = basePoint.Y + sketchSecondPointOffset * Math.Sin(angle);
            }
            else
            {
                radius = extent.X;
                double sketchSecondPointOffset = (extent.Y - radius) / 2;

                if (sketchSecondPointOffset <= 0)
                {
                    angle *= -1; //change direction of a slot rotation in case of radius is less than width
                }

                secondX = basePoint.X + sketchSecondPointOffset * Math.Sin(angle);
                secondY = basePoint.Y + sketchSecondPointOffset * Math.Cos(angle);
            }

            Point2d secondPoint = app.TransientGeometry.CreatePoint2d(secondX, secondY);

            return sketch.AddStraightSlotBySlotCenter(basePoint, secondPoint, radius);
        }

        /// <summary>
        /// Create and append into the sketch a complex shape.
        /// </summary>
        /// <param name="complexShape"></param>
        /// <param name="sketch"></param>
        private void CreateComplexShapeSketch(ComplexShape complexShape, ref PlanarSketch sketch, ref bool skippedGrapgics)
        {
            // A null or empty complex shape draws nothing.
            if (complexShape == null || complexShape.Shapes.Count() == 0)
            {
                return;
            }

            // The list is cleaned of degenerate polylines and then drawn as one stitched contour.
            var shapes = PrepareShapeList(complexShape.Shapes.ToList());
            CreateSketchFromListOfShapes(shapes, ref sketch, ref skippedGrapgics);
        }

        private void CreateSketchFromListOfShapes(List<GeometricShape> shapes, ref PlanarSketch sketch, ref bool skippedGrapgics, bool allowSingleContourOnly = true)
        {
            // Draws shapes as one stitched contour: currentSketchPoint carries the end of the last
            // piece so the next piece starts on the same sketch point, and startSketchPoint holds
            // the first point so the piece that returns there reuses it and closes the loop. With
            // allowSingleContourOnly a circle may only be drawn alone into an empty sketch; region
            // drawing passes false so circles can sit among other contours.
            SketchPoint currentSketchPoint = null; //for polyline stitching
            SketchPoint startSketchPoint = null; //for contour closing

            foreach (var shape in shapes)
            {
                switch (shape.ShapeType)
                {
                    case GeometricShapeType.Arc:
                    {
                        currentSketchPoint = AppendArcToSketch(shape as ArcShape, currentSketchPoint,
                            ref startSketchPoint, ref sketch, ref skippedGrapgics);
                        break;
                    }
                    case GeometricShapeType.Circle:
                    {
                        // The sketch point count also catches contours already drawn into the same
                        // sketch, not just earlier shapes of this list.
                        if ((shapes.Count > 1 || sketch.SketchPoints.Count > 0) && allowSingleContourOnly)
                        {
                            throw new Exception("Attempt to create full circle in complex board outline!");
                        }

                        AppendCircleToSketch(shape as CircleShape, ref sketch);
                        break;
                    }
                    case GeometricShapeType.Polyline:
                    {
                        var pline = (PolylineShape) shape;
                        // A polyline that returns to its own start cannot join a larger stitched
                        // contour, so it is rejected once a piece has been drawn, whatever
                        // allowSingleContourOnly is.
                        if (pline.Points[0] == pline.Points[pline.Points.Length - 1] && currentSketchPoint != null)
                        {
                            throw new Exception("Attempt to create closed polyline in complex board outline!");
                        }

                        currentSketchPoint = AppendPolylineToSketch(pline, currentSketchPoint,
                            ref startSketchPoint, ref sketch, ref skippedGrapgics);
                        break;
                    }
                    default:
                        throw new ArgumentException("Unsupported shape type!", nameof(shapes));
                }
            }
        }

        private List<GeometricShape> PrepareShapeList(List<GeometricShape> sourceShapes)
        {
            // Only when the list holds an arc are polylines with fewer than two points removed; if
            // none were removed, or there is no arc, the original list is returned as it is.
            var shapes = new List<GeometricShape>();
            var useOriginalShape = true;
            if (sourceShapes.FirstOrDefault(s => s.ShapeType == GeometricShapeType.Arc) != null)
            {
                shapes = sourceShapes.Where(s => s.ShapeType != GeometricShapeType.Polyline || (s as PolylineShape).Points.Length > 1).ToList();

                if (shapes.Count != sourceShapes.Count)
                {
                    //comparison with lists isn't working
                    useOriginalShape = false;
                }
            }

            if (!useOriginalShape)
            {
                return shapes;
            }

            return sourceShapes;
        }

        public SketchPoint AppendPolylineToSketch(PolylineShape pline, SketchPoint lastSketchPoint,
            ref SketchPoint initialSketchPoint, ref PlanarSketch sketch, ref bool skippedGrapgics)
        {
            // Fewer than two points draws nothing and hands the previous end point straight
            // through.
            if (pline.Points.Length < 2)
            {
                return lastSketchPoint;
            }

            // Draws a polyline as connected sketch lines and returns its final sketch point. It
            // starts from lastSketchPoint when one is given, so it joins the previous piece.
            // Zero-length steps are skipped and reported through skippedGrapgics, and
            // initialSketchPoint is set by the first drawn or skipped step if it was still null.
            SketchPoint startSketchPoint = null;

            if (lastSketchPoint != null)
            {
                startSketchPoint = lastSketchPoint;
            }
            else
            {
                Point2d startPoint = transformService.ConvertBoardPointToPoint2d(pline.Points[0],
                    sketch.ModelToSketchTransform,
                    BoardUnitType.MILS);
                startSketchPoint = sketch.SketchPoints.Add(startPoint);
            }

            var last = pline.Points.Length - 1;
            // For a closed square P0 to P4 with P4 equal to P0, four lines are drawn and the last
            // ends on the start sketch point instead of a new point.
            var isClosedPline = pline.Points[0] == pline.Points[last];

            SketchPoint endSketchPoint = null;
            SketchPoint endPolylineSketchPoint = startSketchPoint;
            for (int i = 1; i < pline.Points.Length; i++)
            {
                SketchPoint prevSketchPoint = endPolylineSketchPoint;
                if (isClosedPline && i == last)
                {
                    endPolylineSketchPoint = startSketchPoint;
                }
                else
                {
                    Point2d endPoint = transformService.ConvertBoardPointToPoint2d(pline.Points[i],
                        sketch.ModelToSketchTransform,
                        BoardUnitType.MILS);
                    // Reusing initialSketchPoint rather than adding a coincident point lets the
                    // last piece close the contour on shared geometry.
                    endPolylineSketchPoint = initialSketchPoint != null && endPoint.IsEqualTo(initialSketchPoint.Geometry, Precision.InventorLinearTolerance)
                        ? initialSketchPoint
                        : sketch.SketchPoints.Add(endPoint);
                }

                // A step shorter than tolerance draws no line; the previous point stays the end of
                // the chain.
                if (prevSketchPoint.Geometry.IsEqualTo(endPolylineSketchPoint.Geometry, Precision.InventorLinearTolerance))
                {
                    endSketchPoint = prevSketchPoint;
                    endPolylineSketchPoint = prevSketchPoint;
                    if (initialSketchPoint == null)
                    {
                        initialSketchPoint = prevSketchPoint;
                    }

                    skippedGrapgics = true;
                    continue;
                }

                // Lines built from existing sketch points share those points with their
                // neighbours, which joins them in the sketch.
                var line = sketch.SketchLines.AddByTwoPoints(prevSketchPoint, endPolylineSketchPoint);
                endSketchPoint = line.EndSketchPoint;
                if (initialSketchPoint == null)
                {
                    initialSketchPoint = line.StartSketchPoint;
                }
            }

            return endSketchPoint;
        }

        public SketchPoint AppendArcToSketch(ArcShape arc, SketchPoint lastSketchPoint, ref SketchPoint initialSketchPoint, ref PlanarSketch sketch, ref bool skippedGrapgics)
        {
            // Draws an arc from the previous end point, or a new start point, to its end, reusing
            // initialSketchPoint for the end when they coincide. The drawn arc's ends are then
            // compared with the intended end to find which sketch end it landed on, and that end
            // is returned so the next piece continues from it.
            SketchPoint startSketchPoint = null;
            if (lastSketchPoint != null)
            {
                startSketchPoint = lastSketchPoint;
            }
            else
            {
                Point2d startPoint = transformService.ConvertBoardPointToPoint2d(arc.StartPoint,
                sketch.ModelToSketchTransform,
                BoardUnitType.MILS);
                startSketchPoint = sketch.SketchPoints.Add(startPoint);
            }

            Point2d centerPoint = transformService.ConvertBoardPointToPoint2d(arc.Center,
                sketch.ModelToSketchTransform,
                BoardUnitType.MILS);
            Point2d midPoint = GetArcMidPoint(arc, sketch.ModelToSketchTransform);
            Point2d endPoint = transformService.ConvertBoardPointToPoint2d(arc.EndPoint,
                sketch.ModelToSketchTransform,
                BoardUnitType.MILS);
            // Matching the contour start within tolerance lets the last arc of a loop end on the
            // first sketch point.
            SketchPoint endSketchPoint = initialSketchPoint != null && endPoint.IsEqualTo(initialSketchPoint.Geometry, Precision.InventorLinearTolerance)
                ? initialSketchPoint
                : sketch.SketchPoints.Add(endPoint);

            SketchArc arcInSketch;
            // Above the threshold the arc is defined by start, midpoint and end; at or below it,
            // by centre, start and end with the counterclockwise flag taken from the arc.
            if (System.Math.Abs(arc.WalkAngle) > ArcAngleInRadiansToThreePointCreation)
            {
                arcInSketch = sketch.SketchArcs.AddByThreePoints(startSketchPoint, midPoint, endSketchPoint);
            }
            else
            {
                arcInSketch = sketch.SketchArcs.AddByCenterStartEndPoint(centerPoint, startSketchPoint, endSketchPoint, !arc.Clockwise);
            }

            // reversedOrder means the intended end is the arc's EndSketchPoint, normalOrder means
            // it is the StartSketchPoint; when neither matches, the arc did not reach the
            // requested end and skippedGrapgics flags it.
            var reversedOrder = endSketchPoint.Geometry.IsEqualTo(arcInSketch.EndSketchPoint.Geometry, Precision.InventorLinearTolerance);
            var normalOrder = endSketchPoint.Geometry.IsEqualTo(arcInSketch.StartSketchPoint.Geometry, Precision.InventorLinearTolerance);
            if(!(reversedOrder || normalOrder))
            {
                skippedGrapgics = true;
            }
            // The intended end is returned, and initialSketchPoint, if still unset, becomes the
            // arc's other end.
            if (reversedOrder)
            {
                if (initialSketchPoint == null)
                {
                    initialSketchPoint = arcInSketch.StartSketchPoint;
                }
                return arcInSketch.EndSketchPoint;
            }

            if (initialSketchPoint == null)
            {
                initialSketchPoint = arcInSketch.EndSketchPoint;
            }
            return arcInSketch.StartSketchPoint;
        }

        private Point2d GetArcMidPoint(ArcShape arc, Matrix transformMatrix)
        {
            // The midpoint is computed in board coordinates and then mapped into the sketch.
            ArcUtils.GetArcMidPoint(arc, out double x, out double y);
            return transformService.ConvertCoordsToPoint2d(x, y, transformMatrix, BoardUnitType.MILS);
        }

        public void AppendCircleToSketch(CircleShape circle, ref PlanarSketch sketch)
        {
            CreateCircleInSketch(circle.Center, circle.Diameter, ref sketch);
        }

        private void AppendEllipseToSketch(EllipseShape ellipse, ref PlanarSketch sketch)
        {
            // A full ellipse must be the only geometry in the sketch. The radii are measured in
            // sketch space from the centre to the two axis points, and the major direction is the
            // unit vector toward the major point, which reverses GetMajorAndMinorPointsForEllipse.
            if (sketch.SketchPoints.Count > 0)
            {
                throw new Exception("Attempt to create full ellipse in complex board outline!");
            }

            Point2d centerPoint = transformService.ConvertBoardPointToPoint2d(ellipse.Center,
                sketch.ModelToSketchTransform,
                BoardUnitType.MILS);
            Point2d majorPoint = transformService.ConvertBoardPointToPoint2d(ellipse.MajorAxisPoint,
                sketch.ModelToSketchTransform,
                BoardUnitType.MILS);
            Vector2d majorVector = centerPoint.VectorTo(majorPoint);

            Point2d minorPoint = transformService.ConvertBoardPointToPoint2d(ellipse.MinorAxisPoint,
                sketch.ModelToSketchTransform,
                BoardUnitType.MILS);

            var majorRadius = centerPoint.DistanceTo(majorPoint);
            var minorRadius = centerPoint.DistanceTo(minorPoint);

            sketch.SketchEllipses.Add(centerPoint,
                majorVector.AsUnitVector(),
                majorRadius,
                minorRadius);
        }

        public void CreateSketchFromGeometryDrawings(List<GeometryDrawing> regions, List<GeometricShape> additionalShapes, ref PlanarSketch sketch)
        {
            // Draws every region's figures, then the extra shapes, all into one sketch with
            // updates deferred until the end; each figure and the extra list form separate
            // contours, and circles are allowed among them.
            sketch.DeferUpdates = true;
            foreach (GeometryDrawing region in regions)
            {
                CreateSketchFromGeometryDrawing(region, ref sketch);
            }

            var skippedGrapgics = false;
            CreateSketchFromListOfShapes(additionalShapes, ref sketch, ref skippedGrapgics, false);
            sketch.DeferUpdates = false;
        }

        public void CreateSketchFromGeometryDrawing(GeometryDrawing region, ref PlanarSketch sketch)
        {
            // Only path geometries are drawn; other geometry kinds are skipped.
            var pathGeometry = region.Geometry as PathGeometry;
            if (pathGeometry == null)
            {
                return;
            }

            foreach (PathFigure figure in pathGeometry.Figures)
            {
                List<GeometricShape> geometricShapes = ConvertPathFigureToGeometricShapes(figure);
                if(geometricShapes == null || !geometricShapes.Any())
                {
                    continue;
                }

                // Each figure gets its own flag, and the skipped-graphics result is not reported
                // from here.
                var skippedGrapgics = false;
                CreateSketchFromListOfShapes(geometricShapes, ref sketch, ref skippedGrapgics, false);
            }
        }

        private List<GeometricShape> ConvertPathFigureToGeometricShapes(PathFigure figure)
        {
            // Converts one WPF path figure into board shapes in mils. WPF segments store only
            // their end point, so end1 carries the current position from segment to segment. Arc,
            // polyline and line segments are handled; any other segment type throws.
            if(figure == null)
            {
                return null;
            }
            List<GeometricShape> geometricShapes = new List<GeometricShape>();

            //Hole in SVG model is wrapped by 2 arc segments, create separate circle for this cases
            if (figure.Segments.Count == 2)
            {
                var arcSegment1 = figure.Segments[0] as ArcSegment;
                if (arcSegment1 != null)
                {
                    var arcSegment2 = figure.Segments[1] as ArcSegment;
                    if (arcSegment2 != null)
                    {
                        // Two arcs that return to the figure start form a full circle: the start
                        // and the first arc's end are opposite points, so their midpoint is the
                        // centre and twice the arc width is the diameter. Start (0,0), first end
                        // (20,0) and width 10 give centre (10,0) and diameter 20.
                        if (figure.StartPoint == arcSegment2.Point)
                        {
                            System.Windows.Point start = figure.StartPoint;
                            System.Windows.Point end = arcSegment1.Point;
                            CircleShape circle = new CircleShape() { Center = new BoardPoint((int)(start.X + end.X) / 2, (int)(start.Y + end.Y) / 2, 0), Diameter = (int)arcSegment1.Size.Width * 2 };
                            geometricShapes.Add(circle);
                            return geometricShapes;
                        }
                    }
                }
            }

            // end1 is the current position in mils, beginning at the figure start.
            var end1 = transformService.ConvertWindowsPointToBoardPoint(figure.StartPoint, BoardUnitType.MILS);
            foreach (PathSegment curve in figure.Segments)
            {
                var arcSegment = curve as ArcSegment;
                if (arcSegment != null)
                {
                    var start = end1;
                    var end = transformService.ConvertWindowsPointToBoardPoint(arcSegment.Point, BoardUnitType.MILS);
                    // Size.Height is passed as the radius and a counterclockwise sweep as the
                    // direction flag; the next segment starts where this arc ends.
                    var arcShape = new DoubleArc(start, end, arcSegment.Size.Height, arcSegment.IsLargeArc, arcSegment.SweepDirection == SweepDirection.Counterclockwise)
                        .ToArcShape();
                    end1 = arcShape.EndPoint;
                    geometricShapes.Add(arcShape);
                    continue;
                }

                var pLineSegment = curve as PolyLineSegment;
                if (pLineSegment != null)
                {
                    var points = new List<BoardPoint>() { end1 };
                    // The segment's points are converted to mils and duplicates removed with
                    // Distinct, and the current position is put in front as the first point.
                    points.AddRange(pLineSegment.Points
                        .Select(pt => transformService.ConvertWindowsPointToBoardPoint(pt, BoardUnitType.MILS))
                        .Distinct());
                    // The polyline is kept when it has three or more points, or two points farther
                    // apart than tolerance; a lone point or a zero-length pair is dropped and the
                    // current position stays where it was.
                    if (points.Count >= 2 && (points.Count != 2 || !MathUtilities.AreClose(points.First(), points.Last(), Precision.ADLinearTolerance)))
                    {
                        var pline = new PolylineShape
                        {
                            Points = points.ToArray()
                        };
                        end1 = pline.Points.Last();
                        geometricShapes.Add(pline);
                    }
                    continue;
                }

                var lineSegment = curve as LineSegment;
                if (lineSegment != null)
                {
                    var end2 = transformService.ConvertWindowsPointToBoardPoint(lineSegment.Point, BoardUnitType.MILS);
                    // A line to the point it already stands on adds nothing and leaves the
                    // position unchanged.
                    if (!MathUtilities.AreClose(end1, end2, Precision.ADLinearTolerance))
                    {
                        var pline = new PolylineShape
                        {
                            Points = new[] { end1, end2 }
                        };
                        end1 = pline.Points.Last();
                        geometricShapes.Add(pline);
                    }
                    continue;
                }

                //unsupported
                throw new Exception("Unsupported segment type in svg model!");
            }

            return geometricShapes;
        }
    }
}
