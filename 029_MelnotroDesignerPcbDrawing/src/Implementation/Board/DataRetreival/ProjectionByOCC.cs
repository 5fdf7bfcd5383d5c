/*
 * Turns OCCShape geometry into 2D drawing geometry measured in points. There are two static paths
 * for whole-board views. ProjectOccShape builds a camera for a BoardAssemblyProjectionSide,
 * projects the shape either flat or in 3D, and keeps only straight edges. GetDrawingLinesBound
 * then measures the resulting lines. An instance path serves a single component body: the
 * constructor captures the shape, side and rotations, and Run projects the shape on that side. Run
 * collects the straight edges as millimetre segments, joins them into outline polygons, and
 * returns those contours together with the same edges as detail lines, all converted from
 * millimetres to points.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using OccProxy;
using Point3D = OccProxy.Point3D;
using Transform = System.Windows.Media.Transform;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
{
    /// <summary>
    /// Help component to project a specific side of OCCShape
    /// </summary>
    public class ProjectionByOCC
    {
        /// <summary>
        /// Every instance conversion from millimetres to points goes through this service.
        /// </summary>
        private IMeasurementUnitsService measurementUnitsService;

        /// <summary>
        /// The component body shape that DoWork projects; this class never disposes it.
        /// </summary>
        private OCCShape shape;

        /// <summary>
        /// Passed to ProjectOCCShapeOnSideByPoly; for Back and Right the projected geometry is also
        /// mirrored in X.
        /// </summary>
        private ProjectOCCShape.ProjectSide projectSide;

        /// <summary>
        /// Copied unchanged into every ComponentBodyProjection, including the fallback returned
        /// after a failure; it plays no part in the projection itself.
        /// </summary>
        private double componentRotationX;

        /// <summary>
        /// Like componentRotationX, it is only carried through to the result.
        /// </summary>
        private double componentRotationZ;

        /// <summary>
        /// Builds the camera for a side: viewAt is always the origin, viewDir is the direction
        /// looked along, and viewUp is the screen-up axis.
        /// </summary>
        private static void CalculateProjectionParams(BoardAssemblyProjectionSide projectSide, out Vector3D viewDir, out Vector3D viewAt, out Vector3D viewUp)
        {
            // These defaults match the Back case, so any side the switch does not handle is
            // projected as Back.
            viewAt = new Vector3D(0, 0, 0);
            viewUp = new Vector3D(0, 0, 1);
            viewDir = new Vector3D(0, 1, 0);

            switch (projectSide)
            {
                case BoardAssemblyProjectionSide.Top:
                    {
                        viewDir = new Vector3D(0, 0, 1);
                        viewUp = new Vector3D(0, 1, 0);
                        break;
                    }
                case BoardAssemblyProjectionSide.Bottom:
                    {
                        viewDir = new Vector3D(0, 0, -1);
                        viewUp = new Vector3D(0, 1, 0);
                        break;
                    }
                case BoardAssemblyProjectionSide.Front:
                    {
                        viewDir = new Vector3D(0, -1, 0);
                        viewUp = new Vector3D(0, 0, 1);
                        break;
                    }
                case BoardAssemblyProjectionSide.Back:
                    {
                        viewDir = new Vector3D(0, 1, 0);
                        viewUp = new Vector3D(0, 0, 1);
                        break;
                    }
                case BoardAssemblyProjectionSide.Left:
                    {
                        viewDir = new Vector3D(-1, 0, 0);
                        viewUp = new Vector3D(0, 0, 1);
                        break;
                    }
                case BoardAssemblyProjectionSide.Right:
                    {
                        viewDir = new Vector3D(1, 0, 0);
                        viewUp = new Vector3D(0, 0, 1);
                        break;
                    }
                case BoardAssemblyProjectionSide.ISOTop:
                    {
                        viewDir = new Vector3D(1, 1, 1);
                        // The ISO directions are normalized, so (1,1,1) becomes about (0.577,
                        // 0.577, 0.577); the axis-aligned directions already have length one.
                        viewDir.Normalize();
                        viewUp = new Vector3D(0, 1, 0);
                        break;
                    }
                case BoardAssemblyProjectionSide.ISOBottom:
                    {
                        viewDir = new Vector3D(1, -1, -1);
                        viewDir.Normalize();
                        viewUp = new Vector3D(0, -1, 0);
                        break;
                    }
                case BoardAssemblyProjectionSide.ISOFront:
                    {
                        viewDir = new Vector3D(1, -1, 1);
                        viewDir.Normalize();
                        viewUp = new Vector3D(0, 0, 1);
                        break;
                    }
                case BoardAssemblyProjectionSide.ISOBack:
                    {
                        viewDir = new Vector3D(1, 1, -1);
                        viewDir.Normalize();
                        viewUp = new Vector3D(0, 0, -1);
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the axis-aligned box of all line endpoints, ignoring Z, in the lines' own units.
        /// Example: a single line from (1,2) to (5,-3) gives minX 1, minY -3, maxX 5 and maxY 2, so
        /// the Rect sits at (1,-3) with width 4 and height 5.
        /// </summary>
        public static Rect GetDrawingLinesBound(IEnumerable<DrawingLine> lines)
        {
            // An empty input gets a fixed 10 by 10 box at the origin rather than the extreme box
            // that the untouched MaxValue and MinValue seeds would produce. The sequence is
            // enumerated twice: once here and once in the loop.
            if (lines.Any() == false)
            {
                // Return dummy value when there are no lines
                return new Rect(new Point(0, 0), new Point(10, 10));
            }

            // The seeds start inverted so that the first endpoint replaces each extreme.
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;

            foreach (DrawingLine line in lines)
            {
                minX = Math.Min(minX, line.Start.X);
                minX = Math.Min(minX, line.End.X);

                minY = Math.Min(minY, line.Start.Y);
                minY = Math.Min(minY, line.End.Y);

                maxX = Math.Max(maxX, line.Start.X);
                maxX = Math.Max(maxX, line.End.X);

                maxY = Math.Max(maxY, line.Start.Y);
                maxY = Math.Max(maxY, line.End.Y);
            }

            return new Rect(new Point(minX, minY), new Point(maxX, maxY));
        }

        /// <summary>
        /// Project OccShape from mm to points
        /// </summary>
        public static List<DrawingLine> ProjectOccShape(IMeasurementUnitsService measurementUnitsService, OCCShape occShape, BoardAssemblyProjectionSide projectSide)
        {
            // viewAt comes back as the origin for every side.
            CalculateProjectionParams(projectSide, out Vector3D viewDir, out Vector3D viewAt, out Vector3D viewUp);

            // Enum members whose CategoryAttribute is "ISO" get the 3D projection. When the lookup
            // gives null, the comparison is false and the flat polygonal projection is used.
            CategoryAttribute categoryAttribute = projectSide.GetAttributeOfType<CategoryAttribute>();

            bool to3D = categoryAttribute?.Category == "ISO";

            return ProjectOccShape(measurementUnitsService, occShape, viewDir, viewAt, viewUp, to3D);
        }

        /// <summary>
        /// Project OccShape from mm to points
        /// </summary>
        private static List<DrawingLine> ProjectOccShape(IMeasurementUnitsService measurementUnitsService, OCCShape occShape, Vector3D viewDir, Vector3D viewAt, Vector3D viewUp, bool to3D)
        {
            // Flat views go through ProjectOCCShapeByPoly and ISO views through ProjectOCCShape3D.
            // The curve list is disposed when the method returns, so only copied numbers leave it.
            var lines = new List<DrawingLine>();
            using GeomCurveList geome = to3D == false
                ? ProjectOCCShape.ProjectOCCShapeByPoly(occShape, false, 1, viewDir.X, viewDir.Y, viewDir.Z,
                    viewAt.X, viewAt.Y, viewAt.Z, viewUp.X, viewUp.Y, viewUp.Z)
                : ProjectOCCShape.ProjectOCCShape3D(occShape, viewDir.X, viewDir.Y, viewDir.Z,
                    viewAt.X, viewAt.Y, viewAt.Z, viewUp.X, viewUp.Y, viewUp.Z);
            {
                foreach (OCCGeomCurve geom in geome)
                {
                    // Only straight lines are kept; circles and every other curve type from the
                    // projection are dropped.
                    if (geom.GetCurveType() == OCCGeomCurve.GeomCurveType.GeomCurveType_Line)
                    {
                        //Here we calculate the lines
                        var line = new DrawingLine
                        {
                            StartParameter = measurementUnitsService.MmsToPoints(geom.FirstParameter()),
                            EndParameter = measurementUnitsService.MmsToPoints(geom.LastParameter())
                        };
                        // Endpoints are evaluated at the curve's first and last parameters. X and
                        // Y form the 2D point, while Z goes into StartZ and EndZ, so ISO output
                        // keeps its depth.
                        Point3D firstPoint = geom.GetPoint(geom.FirstParameter());
                        Point3D lastPoint = geom.GetPoint(geom.LastParameter());
                        line.Start = new Point(measurementUnitsService.MmsToPoints(firstPoint.X()),
                                               measurementUnitsService.MmsToPoints(firstPoint.Y()));
                        line.End = new Point(measurementUnitsService.MmsToPoints(lastPoint.X()),
                                             measurementUnitsService.MmsToPoints(lastPoint.Y()));
                        line.StartZ = measurementUnitsService.MmsToPoints(firstPoint.Z());
                        line.EndZ = measurementUnitsService.MmsToPoints(lastPoint.Z());
                        lines.Add(line);
                    }
                }
            }

            return lines;
        }

        /// <summary>
        /// Constructor of ProjectionByOCC
        /// </summary>
        /// <param name="measurementUnitsService"> measurementUnitsService </param>
        /// <param name="componentBodiesShape"> shape of component bodies </param>
        /// <param name="projectSide"> project side </param>
        /// <param name="componentRotationX"> component rotation X </param>
        /// <param name="componentRotationZ"> component rotation Z </param>
        public ProjectionByOCC(IMeasurementUnitsService measurementUnitsService, OCCShape componentBodiesShape, ProjectOCCShape.ProjectSide projectSide, double componentRotationX, double componentRotationZ)
        {
            // The constructor only stores its inputs; nothing is projected until Run.
            this.measurementUnitsService = measurementUnitsService;
            shape = componentBodiesShape;
            this.projectSide = projectSide;
            this.componentRotationX = componentRotationX;
            this.componentRotationZ = componentRotationZ;
        }

        /// <summary>
        /// Calculate list of projected contours
        /// </summary>
        /// <param name="lineSegments"> 2D line segments </param>
        /// <returns> List of projected contours </returns>
        private IEnumerable<DrawingProjectedContour> CalculateProjectedContours(IEnumerable<OccLineSegment2D> lineSegments)
        {
            // Joins the millimetre segments into closed polygons; only the final polygon vertices
            // are converted to points.
            var projectedContours = new List<DrawingProjectedContour>();
            IEnumerable<Polygon2D> polygons = OCCPolygonExtractor.ExtractPolygons(lineSegments);
            // Zero or one polygon is used as is. With two or more, overlapping outlines are first
            // merged by UnionPolygons.
            if (polygons.Count() > 1)
            {
                polygons = OCCPolygonExtractor.UnionPolygons(polygons);
            }

            foreach (Polygon2D polygon in polygons)
            {
                var projectedContour = new DrawingProjectedContour();
                var polySegments = new List<DrawingPolySegment>();
                foreach (var point in polygon.PointList)
                {
                    // Each polygon vertex becomes a Line segment ending at that vertex, so the
                    // contour is a polyline through the polygon's points in their order.
                    polySegments.Add(new DrawingPolySegment
                    {
                        Kind = PolySegmentKind.Line,
                        Point = new System.Windows.Point(measurementUnitsService.MmsToPoints(point.X), measurementUnitsService.MmsToPoints(point.Y))
                    });
                }
                projectedContour.Segments = polySegments;

                projectedContours.Add(projectedContour);
            }

            return projectedContours;
        }

        /// <summary>
        /// Converts each millimetre segment into a DrawingLine in points. Unlike ProjectOccShape,
        /// it sets no Z and no parameters. The input is expected to hold the already mirrored and
        /// rounded segments from GetOccShapeProjectCurves.
        /// </summary>
        private IEnumerable<DrawingLine> GetDetailsSegments(List<OccLineSegment2D> lines)
        {
            List<DrawingLine> drawingLines = new();
            foreach (var line in lines)
            {
                drawingLines.Add(new DrawingLine
                {
                    Start = new(measurementUnitsService.MmsToPoints(line.Start.X), measurementUnitsService.MmsToPoints(line.Start.Y)),
                    End = new(measurementUnitsService.MmsToPoints(line.End.X), measurementUnitsService.MmsToPoints(line.End.Y))
                });
            }

            return drawingLines;
        }

        /// <summary>
        /// Gets the curves of the given 3D shape when projected on the specified 2D projection side in points.
        /// </summary>
        /// <param name="baseShape"> component OCCShape </param>
        /// <param name="projectSide">projection side</param>
        /// <param name="lineSegments"> 2D line segments </param>
        /// <returns>An enumerable of DrawingCurves.</returns>
        private IEnumerable<DrawingCurve> GetOccShapeProjectCurves(OCCShape baseShape, ProjectOCCShape.ProjectSide projectSide, List<OccLineSegment2D> lineSegments)
        {
            // A null shape yields no curves and leaves lineSegments untouched, which ends in no
            // contours and an empty detail list.
            var curves = new List<DrawingCurve>();
            if (baseShape != null)
            {
                // The transform is the identity by default. Back and Right mirror X, so a point at
                // (3,4) becomes (-3,4).
                Transform transform = new TranslateTransform(0, 0);
                if (projectSide == ProjectOCCShape.ProjectSide.ProjectSide_Back)
                {
                    transform = new ScaleTransform(-1, 1);
                }

                if (projectSide == ProjectOCCShape.ProjectSide.ProjectSide_Right)
                {
                    transform = new ScaleTransform(-1, 1);
                }

                using GeomCurveList geome = ProjectOCCShape.ProjectOCCShapeOnSideByPoly(baseShape, projectSide);
                {
                    // The curve list from ProjectOCCShapeOnSideByPoly is disposed when the method
                    // exits.
                    foreach (OCCGeomCurve geom in geome)
                    {
                        if (geom.GetCurveType() == OCCGeomCurve.GeomCurveType.GeomCurveType_Line)
                        {
                            //Here we calculate the lines
                            var line = new DrawingLine
                            {
                                StartParameter = measurementUnitsService.MmsToPoints(geom.FirstParameter()),
                                EndParameter = measurementUnitsService.MmsToPoints(geom.LastParameter())
                            };
                            Point3D firstPoint = geom.GetPoint(geom.FirstParameter());
                            Point3D lastPoint = geom.GetPoint(geom.LastParameter());
                            line.Start = new Point(measurementUnitsService.MmsToPoints(firstPoint.X()),
                                                   measurementUnitsService.MmsToPoints(firstPoint.Y()));
                            line.End = new Point(measurementUnitsService.MmsToPoints(lastPoint.X()),
                                                 measurementUnitsService.MmsToPoints(lastPoint.Y()));
                            // The displayed line is mirrored after conversion to points, so it
                            // lines up with the mirrored millimetre copy below.
                            line.Start = transform.Transform(line.Start);
                            line.End = transform.Transform(line.End);
                            curves.Add(line);

                            // A second copy stays in millimetres for polygon extraction. It gets
                            // the same mirror and then passes through MakeLeftToRight and Round
                            // before it is collected.
                            var test = new OccLineSegment2D
                            {
                                Start = new Point(firstPoint.X(), firstPoint.Y()),
                                End = new Point(lastPoint.X(), lastPoint.Y())
                            };
                            test.Start = transform.Transform(test.Start);
                            test.End = transform.Transform(test.End);

                            test.MakeLeftToRight();
                            test.Round();

                            // lineSegments is filled as a side output, and DoWork relies on it
                            // rather than on the returned curves.
                            lineSegments.Add(test);
                        }
                        else if (geom.GetCurveType() == OCCGeomCurve.GeomCurveType.GeomCurveType_Circle)
                        {
                            var circle = new DrawingCircle
                            {
                                StartParameter = geom.FirstParameter(),
                                EndParameter = geom.LastParameter()
                            };
                            // Center and radius come from the underlying circle, while Start and
                            // End come from the arc's end parameters. Only points are mirrored;
                            // the radius is unaffected.
                            Circle3D circle3D = geom.GetCircle();
                            circle.Center = new Point(measurementUnitsService.MmsToPoints(circle3D.Center().X()),
                                                      measurementUnitsService.MmsToPoints(circle3D.Center().Y()));
                            circle.Radius = measurementUnitsService.MmsToPoints(circle3D.Radius());
                            circle.Center = transform.Transform(circle.Center);
                            Point3D firstPoint = geom.GetPoint(geom.FirstParameter());
                            Point3D lastPoint = geom.GetPoint(geom.LastParameter());
                            circle.Start = new Point(measurementUnitsService.MmsToPoints(firstPoint.X()),
                                                     measurementUnitsService.MmsToPoints(firstPoint.Y()));
                            circle.End = new Point(measurementUnitsService.MmsToPoints(lastPoint.X()),
                                                   measurementUnitsService.MmsToPoints(lastPoint.Y()));
                            circle.Start = transform.Transform(circle.Start);
                            circle.End = transform.Transform(circle.End);

                            // Circles without a positive radius are skipped.
                            if (circle.Radius > 0)
                            {
                                curves.Add(circle);
                            }
                        }
                    }
                }
            }

            return curves;
        }

        /// <summary>
        /// Project
        /// </summary>
        public ComponentBodyProjection Run()
        {
            // Run only delegates to DoWork.
            return DoWork();
        }

        /// <summary>
        /// implement Project
        /// </summary>
        [SecurityCritical]
        private ComponentBodyProjection DoWork()
        {
            try
            {
                // The returned curves are discarded. The projection runs for its effect of filling
                // lineSegments, which then feeds both the contours and the detail lines.
                var lineSegments = new List<OccLineSegment2D>();
                _ = GetOccShapeProjectCurves(shape, projectSide, lineSegments);
                IEnumerable<DrawingProjectedContour> contours = CalculateProjectedContours(lineSegments);

                // ToArray and GetDetailsSegments run inside the try, so failures in them also
                // reach the catch.
                return new()
                {
                    ComponentRotationX = componentRotationX,
                    ComponentRotationZ = componentRotationZ,
                    Contours = contours.ToArray(),
                    DetailDrawingLines = GetDetailsSegments(lineSegments)
                };
            }
            catch (Exception)
            {
                // to keep worker running for the other component bodies
            }

            // After any exception, the result still carries both rotations but has an empty
            // contour array and null DetailDrawingLines, so consumers must accept null there.
            return new()
            {
                ComponentRotationX = componentRotationX,
                ComponentRotationZ = componentRotationZ,
                Contours = new List<DrawingProjectedContour>().ToArray(),
                DetailDrawingLines = null
            };
        }
    }
}
