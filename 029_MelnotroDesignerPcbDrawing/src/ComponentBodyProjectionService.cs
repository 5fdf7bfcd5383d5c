/*
 * Projects 3D component body models onto a 2D view plane (top, right or back) and returns outline
 * contours for drawing, optionally with a section cut. ProjectComponentBody moves each body from
 * model space through component space to board space. It then either emits exact segments (a flat
 * extrusion outline, or a full-circle arc for cylinders and spheres) or breaks the body into
 * triangles, which are projected and grouped into buckets keyed by their greatest depth toward the
 * viewer. Once every body is gathered, ClipContourTriangles merges each bucket's triangles into
 * outlines with Clipper under one shared ten-second budget, and the two converters turn buckets
 * and section cycles into DrawingProjectedContour values. In section views, triangles are cut by
 * an axis-aligned plane, and only pieces on the kept side are projected; the cut lines are snapped
 * to a grid and joined into closed section contours.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media.Media3D;
using LibTessDotNet.Double;
using PCB;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Exported through MEF; the two imported services below are filled in by composition and are
    /// used by the conversion and height steps.
    /// </summary>
    [Export(typeof(IComponentBodyProjectionService))]
    class ComponentBodyProjectionService : IComponentBodyProjectionService
    {
        /// <summary>
        /// Converts between PCB coordinate units and points: CoordsToPoints on every outgoing depth
        /// and height, PointsToCoords on the incoming section plane position.
        /// </summary>
        [Import]
        IMeasurementUnitsService measurementUnitsService;

        /// <summary>
        /// Turns PCB PolySegment values into the drawing's segment type in both converters.
        /// </summary>
        [Import]
        IGeometryService geometryService;

        /// <summary>
        /// Per-bucket working data: GetContourData fills SourceTriangles, ClipContourTriangles
        /// fills Contours, and the flat and round shortcuts fill ResultSegments; a bucket can end
        /// up holding both triangles and ResultSegments when keys coincide.
        /// </summary>
        private class ContourData
        {
            /// <summary>
            /// SourceTriangles is created up front so GetContourData can AddRange without a null
            /// check; Contours and ResultSegments start null, and ConvertClippedContours uses null
            /// to tell whether they were produced.
            /// </summary>
            public ContourData()
            {
                SourceTriangles = new List<List<ClipperLib.IntPoint>>();
            }

            /// <summary>
            /// Depth in coordinate units; for triangle buckets it equals the dictionary key, for
            /// section contours it is the cutting plane position.
            /// </summary>
            public double OffsetAlongViewAxis { get; set; }

            /// <summary>
            /// Each inner list is one projected 2D triangle of three points, already oriented by
            /// EnsureTriangleIsClockwise.
            /// </summary>
            public List<List<ClipperLib.IntPoint>> SourceTriangles { get; set; }

            /// <summary>
            /// Closed polygons: the union-and-close result of ClipContourTriangles, or exactly one
            /// cycle for section contours, which ConvertSectionContours relies on by reading only
            /// index 0.
            /// </summary>
            public List<List<ClipperLib.IntPoint>> Contours { get; set; }

            /// <summary>
            /// When non-null, ConvertClippedContours emits these instead of Contours.
            /// </summary>
            public List<List<PolySegment>> ResultSegments { get; set; }

            /// <summary>
            /// Set to true only by BuildSectionContours; triangle buckets leave it false.
            /// </summary>
            public Boolean IsSection { get; set; }
        }

        // Workaround: param that will not result in series of empty contour triangles after clipping process
        const Int32 SectionCountourBuildingTolerance = 15000;

        /// <summary>
        /// Sometimes there are freaky empty triangles in 3d models that spoil the entire clipping operation.
        /// </summary>
        static Boolean IsEmptyTriangle(List<Point3D> points)
        {
            // Catches only the case where all three vertices coincide; collinear but distinct
            // vertices pass through.
            return points[0] == points[1] && points[0] == points[2];
        }

        /// <summary>
        /// Each handled body assigns maxHeight, so the value returned is the one from the last body
        /// of a handled model type; a body of another type leaves it as it was. When
        /// failedToProject comes back true the result list is empty.
        /// </summary>
        public IEnumerable<DrawingProjectedContour> ProjectComponentBody(IEnumerable<IPCB_ComponentBody> bodies, ComponentBodyProjectedViewParameters viewParameters, Double componentRotationX, out Double maxHeight, out Boolean failedToProject)
        {
            // Keys are depth toward the viewer in coordinate units; SortedDictionary makes
            // ConvertClippedContours emit buckets in ascending key order, e.g. keys 2000 and 500
            // come out as 500 then 2000.
            SortedDictionary<Int32, ContourData> contoursByOffsetAlongViewAxis = new SortedDictionary<Int32, ContourData>();
            // Filled only in section view, by BuildSectionContours.
            List<ContourData> sectionContours = new List<ContourData>();
            // Stays 0 when bodies is empty.
            maxHeight = 0;

            foreach (IPCB_ComponentBody body in bodies)
            {
                IPCB_Model model = body.GetModel();
                // Applies the model's own X, Y and Z rotations and, for non-extruded models, its
                // origin height.
                GeneralTransform3DGroup modelToComponentTransform = GetModelToComponentTransform(model, componentRotationX);
                // Read only by GetComponentToBoardTransform, where it adds a 180-degree turn for
                // generic models in section view.
                Boolean bottomSide = body.GetBodyProjection() == TBoardSide.eBoardSide_Bottom;
                // Places the model on the board and applies componentRotationX after the model
                // transform above.
                GeneralTransform3DGroup componentToBoardTransform = GetComponentToBoardTransform(model, bottomSide, componentRotationX, viewParameters);
                T3DModelType type = model.GetState_ModelType();
                switch (type)
                {
                    case T3DModelType.e3DModelType_Generic:
                        // Generic meshes have no shortcut and always go through triangles.
                        GetGenericModelContourData(contoursByOffsetAlongViewAxis, sectionContours, (IPCB_ModelProperties_Generic)model, modelToComponentTransform, componentToBoardTransform, viewParameters, out maxHeight);
                        break;
                    case T3DModelType.e3DModelType_Extruded:
                        {
                            // We want top projected view to look slick - draw the flat body top silhouette, not a triangle mess that we usually clip in
                            Double stub1, stub2, stub3;
                            int stub4;
                            // The four out values are read in the same order
                            // GetModelToComponentTransform names rotationX, rotationY, rotationZ
                            // and originZ, so stub1 and stub2 are the X and Y rotations tested
                            // below.
                            model.GetState(out stub1, out stub2, out stub3, out stub4);
                            // Only an untilted extrusion has its region outline as an exact top
                            // silhouette. A tilted extrusion, a section view and all other
                            // projection sides are triangulated instead.
                            if (viewParameters.ProjectionSide == ComponentBodyProjectionSide.Top && stub1 == 0 && stub2 == 0 && !viewParameters.IsSectionView)
                                GetExtrudedModelFlatContourData(contoursByOffsetAlongViewAxis, (IPCB_ModelProperties_Extruded)model, body, modelToComponentTransform, componentToBoardTransform, viewParameters, out maxHeight);
                            else
                            {
                                IPCB_ModelProperties_Extruded extrusion = (IPCB_ModelProperties_Extruded)model;
                                // The component body is passed where an IPCB_Region is expected,
                                // so its outline drives the triangulation.
                                IEnumerable<Point3D> vertices = TriangulateExtrusion(extrusion, body);
                                // Wrapped in a one-element array because GetContourData takes a
                                // sequence of meshes; the whole extrusion becomes one mesh and so
                                // lands in one bucket.
                                GetContourData(contoursByOffsetAlongViewAxis, sectionContours, new IEnumerable<Point3D>[] { vertices }, modelToComponentTransform, componentToBoardTransform, viewParameters, out maxHeight);
                            }
                            break;
                        }
                    case T3DModelType.e3DModelType_Cylinder:
                        {
                            IPCB_ModelProperties_Cylinder cylinder = (IPCB_ModelProperties_Cylinder)model;
                            double rotationX, rotationY, rotationZ;
                            int originZ;
                            // Only X and Y rotation are tested: the cylinder axis is Z, and
                            // turning a circle about its own axis leaves its top outline
                            // unchanged.
                            model.GetState(out rotationX, out rotationY, out rotationZ, out originZ);
                            // Probably the most frequent case we have - cylander and view projection side is Top would produce a simple circle, so we want to capitalize on that
                            if (viewParameters.ProjectionSide == ComponentBodyProjectionSide.Top && rotationX == 0 && rotationY == 0)
                                GetRoundModelContourData(contoursByOffsetAlongViewAxis, cylinder.GetState_Height(), cylinder.GetState_Radius(), modelToComponentTransform, componentToBoardTransform, viewParameters, out maxHeight);
                            else
                            {
                                // Tilted cylinders, other projection sides and section views use
                                // the 30-segment triangulation instead of a circle.
                                IEnumerable<Point3D> vertices = TriangulateCylinder(cylinder);
                                GetContourData(contoursByOffsetAlongViewAxis, sectionContours, new IEnumerable<Point3D>[] { vertices }, modelToComponentTransform, componentToBoardTransform, viewParameters, out maxHeight);
                            }
                            break;
                        }
                    case T3DModelType.e3DModelType_Sphere:
                        {
                            IPCB_ModelProperties_Sphere sphere = (IPCB_ModelProperties_Sphere)model;
                            // A sphere projects to the same circle from any side, so only section
                            // views need triangles; the radius is passed as maxZ, so the bucket
                            // key and maxHeight are the radius.
                            if (!viewParameters.IsSectionView)
                                GetRoundModelContourData(contoursByOffsetAlongViewAxis, sphere.GetState_Radius(), sphere.GetState_Radius(), modelToComponentTransform, componentToBoardTransform, viewParameters, out maxHeight);
                            else
                            {
                                IEnumerable<Point3D> vertices = TriangulateSphere(sphere);
                                GetContourData(contoursByOffsetAlongViewAxis, sectionContours, new IEnumerable<Point3D>[] { vertices }, modelToComponentTransform, componentToBoardTransform, viewParameters, out maxHeight);
                            }
                            break;

                        }
                    // Other model types add nothing to the result.
                    default:
                        break;
                }
            }

            List<DrawingProjectedContour> result = new List<DrawingProjectedContour>();
            Boolean failed;
            // Runs over every bucket, including shortcut-only ones, which have no triangles and
            // are skipped inside.
            ClipContourTriangles(contoursByOffsetAlongViewAxis.Values, out failed);
           
            failedToProject = failed;

            // On failure nothing at all is returned, not even shortcut segments or section
            // contours.
            if (failedToProject == false)
            {
                // ToArray forces the lazy converters here, while the services are used.
                result.AddRange(ConvertSectionContours(sectionContours).ToArray());
                result.AddRange(ConvertClippedContours(contoursByOffsetAlongViewAxis).ToArray());
            }
            return result;
        }

        /// <summary>
        /// For each bucket, emits ResultSegments if present, else the clipped polygons turned into
        /// line segments; every emitted contour carries the bucket key converted to points as its
        /// depth.
        /// </summary>
        private IEnumerable<DrawingProjectedContour> ConvertClippedContours(SortedDictionary<Int32, ContourData> sourceContours)
        {
            foreach (KeyValuePair<int, ContourData> pair in sourceContours)
            {
                List<List<PolySegment>> allSegments = pair.Value.ResultSegments;
                // ResultSegments takes precedence: if a bucket received both shortcut segments and
                // triangles at the same key, its clipped Contours are not emitted.
                if (allSegments == null)
                {
                    // Contours stays null when the bucket had no triangles, the union came out
                    // empty, or the time budget ran out before it was reached.
                    if (pair.Value.Contours == null)
                    {
                        continue;
                    }
                    // Each polygon vertex becomes a line segment ending at that vertex; Clipper's
                    // 64-bit coordinates are cast to Int32.
                    allSegments = pair.Value.Contours.Select(x => x.Select(y => new PolySegment(new SPolySegment { Kind = TPolySegmentType.ePolySegmentLine, Vx = (Int32)y.X, Vy = (Int32)y.Y })).ToList()).ToList();
                }
                foreach (var segmentPolygon in allSegments)
                {
                    // One contour per polygon; all polygons of a bucket share its depth.
                    var projectedContour = new DrawingProjectedContour
                    {
                        OffsetAlongViewAxis = measurementUnitsService.CoordsToPoints(pair.Key),
                        Segments = segmentPolygon.Select(x => geometryService.PolySegmentFromPcb(x)).ToArray(),
                        IsSection = pair.Value.IsSection
                    };
                    yield return projectedContour;
                }
            }
        }

        /// <summary>
        /// Each section ContourData carries exactly one cycle; its depth is the cutting plane
        /// position converted back to points.
        /// </summary>
        private IEnumerable<DrawingProjectedContour> ConvertSectionContours(IEnumerable<ContourData> sourceContours)
        {
            foreach (ContourData contourData in sourceContours)
            {
                DrawingProjectedContour projectedContour = new DrawingProjectedContour
                {
                    IsSection = true,
                    OffsetAlongViewAxis = measurementUnitsService.CoordsToPoints(contourData.OffsetAlongViewAxis),
                    Segments = contourData.Contours[0].Select(x => geometryService.PolySegmentFromPcb(new PolySegment(new SPolySegment { Kind = TPolySegmentType.ePolySegmentLine, Vx = (Int32)x.X, Vy = (Int32)x.Y }))).ToArray()
                };
                yield return projectedContour;
            }
        }

        /// <summary>
        /// Lazy: the count is read when enumeration starts, and each segment is fetched as it is
        /// requested; the only caller materializes it with ToList.
        /// </summary>
        IEnumerable<PolySegment> GetPolySegments(IPCB_Region region)
        {
            IPCB_RegionShape regionShape = (IPCB_RegionShape)region;
            Int32 segmentsCount = regionShape.GetState_ShapeSegmentCount();
            for (int i = 0; i < segmentsCount; i++)
            {
                PolySegment segment = regionShape.GetState_ShapeSegment(i);
                yield return segment;
            }
        }

        /// <summary>
        /// Adds the region's own segments unchanged as one polygon, keyed by the extrusion's MaxZ;
        /// maxHeight is that MaxZ in points. Flat bodies with equal MaxZ share one bucket.
        /// </summary>
        void GetExtrudedModelFlatContourData(SortedDictionary<Int32, ContourData> contoursByOffsetAlongViewAxis, IPCB_ModelProperties_Extruded model, IPCB_Region region, GeneralTransform3DGroup modelToComponentTransform, GeneralTransform3DGroup componentToBoardTransform, ComponentBodyProjectedViewParameters viewParameters, out Double maxHeight)
        {
            Int32 z = model.GetState_MaxZ();
            maxHeight = measurementUnitsService.CoordsToPoints(z);
            ContourData contourData;
            // Reuses the bucket when another body already created one at this depth.
            if (!contoursByOffsetAlongViewAxis.TryGetValue(z, out contourData))
            {
                contourData = new ContourData();
                contoursByOffsetAlongViewAxis.Add(z, contourData);
            } 
            IEnumerable<PolySegment> segments = GetPolySegments(region);
            // Created lazily, since triangle-only buckets keep ResultSegments null.
            if (contourData.ResultSegments == null) contourData.ResultSegments = new List<List<PolySegment>>();
            contourData.ResultSegments.Add(segments.ToList());
        }

        /// <summary>
        /// Drops the depth axis using the same axis choice as ProjectPoint3D, so round shortcuts
        /// line up with triangulated bodies; e.g. on the Right side (10, 20, 30) becomes (20, 30).
        /// </summary>
        private Point GetProjectionTranslation(Point3D point3D, ComponentBodyProjectionSide projectionSide)
        {
            switch (projectionSide)
            {
                case ComponentBodyProjectionSide.Top:
                    return new Point(point3D.X, point3D.Y);
                case ComponentBodyProjectionSide.Right:
                    return new Point(point3D.Y, point3D.Z);
                case ComponentBodyProjectionSide.Back:
                    return new Point(point3D.X, point3D.Z);
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Emits one full-circle arc of the given radius at the projected model origin, keyed by
        /// maxZ rather than by transformed depth. Example: centre (1000, 2000) and radius 500 give
        /// Cx 1000, Cy 2000 and start point Vx 1500, Vy 2000.
        /// </summary>
        void GetRoundModelContourData(SortedDictionary<int, ContourData> contoursByOffsetAlongViewAxis, Int32 maxZ, int radius, GeneralTransform3DGroup modelToComponentTransform, GeneralTransform3DGroup componentToBoardTransform, ComponentBodyProjectedViewParameters viewParameters, out Double maxHeight)
        {
            ContourData contourData;
            if (!contoursByOffsetAlongViewAxis.TryGetValue(maxZ, out contourData))
            {
                contourData = new ContourData();
                contoursByOffsetAlongViewAxis.Add(maxZ, contourData);
            }

            // The round shape's own origin is its circle centre, so transforming (0, 0, 0) yields
            // the centre on the board.
            Point3D point = new Point3D();
            point = modelToComponentTransform.Transform(point);
            point = componentToBoardTransform.Transform(point);
            var translation = GetProjectionTranslation(point, viewParameters.ProjectionSide);
            PolySegment arc = new PolySegment(new SPolySegment
            {
                Cx = (Int32)translation.X,
                Cy = (Int32)translation.Y,
                Angle1 = 0, // As per given PCB server contract
                Angle2 = 360,
                Radius = radius,
                Kind = TPolySegmentType.ePolySegmentArc,
                Vx = radius + (Int32)translation.X,
                Vy = (Int32)translation.Y
            });

            if (contourData.ResultSegments == null) contourData.ResultSegments = new List<List<PolySegment>>();
            contourData.ResultSegments.Add(new PolySegment[] { arc }.ToList());
            maxHeight = measurementUnitsService.CoordsToPoints(maxZ);
        }

        /// <summary>
        /// Splits lazily into batches that share one enumerator, so each batch must be fully read
        /// before the next is requested; e.g. 25,000 items with size 10,000 give batches of 10,000,
        /// 10,000 and 5,000.
        /// </summary>
        IEnumerable<IEnumerable<T>> BreakCollectionIntoBatches<T>(IEnumerable<T> source, int batchSize)
        {
            using (var enumerator = source.GetEnumerator())
                while (enumerator.MoveNext())
                    yield return YieldBatchElements(enumerator, batchSize - 1);
        }

        /// <summary>
        /// Yields the element the caller already moved to, then up to batchSize more; the caller
        /// passes batchSize - 1, so a full batch holds exactly batchSize items.
        /// </summary>
        IEnumerable<T> YieldBatchElements<T>(IEnumerator<T> source, int batchSize)
        {
            yield return source.Current;

            for (int i = 0; i < batchSize && source.MoveNext(); i++)
                yield return source.Current;
        }

        /// <summary>
        /// One stopwatch covers all buckets together and is checked only between Clipper steps, so
        /// a single long Clipper call cannot be cut short; on timeout the method returns at once,
        /// leaving the Contours of this and later buckets unset.
        /// </summary>
        void ClipContourTriangles(IEnumerable<ContourData> contours, out Boolean failedToProject)
        {
            failedToProject = false;
            var sw = new Stopwatch();
            sw.Start();
            TimeSpan timeThreshold = TimeSpan.FromSeconds(10);
            Func<Boolean> timeExceeded = () => sw.Elapsed > timeThreshold;

            foreach (ContourData contourData in contours)
            {
                List<List<ClipperLib.IntPoint>> triangles = contourData.SourceTriangles;
                // Shortcut-only and empty buckets have nothing to merge.
                if (triangles.Count == 0)
                    continue;
                ClipperLib.Clipper clipperUnion = new ClipperLib.Clipper();
                // Loading in batches lets the time check run while very large meshes are being
                // added.
                foreach (IEnumerable<List<ClipperLib.IntPoint>> batch in BreakCollectionIntoBatches(triangles, 10000))
                {
                    clipperUnion.AddPaths(batch.ToList(), ClipperLib.PolyType.ptSubject, true);
                    if (timeExceeded())
                    {
                        failedToProject = true;
                        return;
                    }
                }

                var resultUnion = new List<List<ClipperLib.IntPoint>>();

                // All triangles share one orientation, so overlapping ones raise the winding count
                // instead of cancelling, and the positive fill rule makes the union cover every
                // triangle.
                clipperUnion.Execute(ClipperLib.ClipType.ctUnion, resultUnion, ClipperLib.PolyFillType.pftPositive, ClipperLib.PolyFillType.pftPositive);
                if (timeExceeded())
                {
                    failedToProject = true;
                    return;
                }
                // An empty union leaves Contours null, so the bucket is skipped later.
                if (resultUnion.Count == 0)
                    continue;

                // Growing by delta and then shrinking by the same delta seals slits and pinholes
                // narrower than about 2 × 1000 coordinate units that the union of neighbouring
                // triangles can leave, while the outer outline returns close to its original size;
                // miter joins with limit 2 keep corners pointed.
                var offset = new ClipperLib.ClipperOffset(2.0, 0.25);
                offset.AddPaths(resultUnion, ClipperLib.JoinType.jtMiter, ClipperLib.EndType.etClosedPolygon);
                if (timeExceeded())
                {
                    failedToProject = true;
                    return;
                }
                var intermediate = new List<List<ClipperLib.IntPoint>>();
                // Offset distance in coordinate units; the second pass uses its negative.
                var delta = 1000;
                offset.Execute(ref intermediate, delta);
                if (timeExceeded())
                {
                    failedToProject = true;
                    return;
                }
                resultUnion = intermediate;

                offset = new ClipperLib.ClipperOffset(2.0, 0.25);
                offset.AddPaths(resultUnion, ClipperLib.JoinType.jtMiter, ClipperLib.EndType.etClosedPolygon);
                if (timeExceeded())
                {
                    failedToProject = true;
                    return;
                }
                offset.Execute(ref intermediate, -delta);
                if (timeExceeded())
                {
                    failedToProject = true;
                    return;
                }
                contourData.Contours = intermediate;
            }
        }

        /// <summary>
        /// Scans every point of every polygon; e.g. points (0, 5) and (10, -2) give a rectangle
        /// from (0, -2) to (10, 5).
        /// </summary>
        Rect GetContourBoundingBox(List<List<ClipperLib.IntPoint>> points)
        {
            double minX = Double.MaxValue, minY = Double.MaxValue, maxX = Double.MinValue, maxY = Double.MinValue;
            foreach (List<ClipperLib.IntPoint> points_ in points)
                foreach (ClipperLib.IntPoint p in points_)
                {
                    minX = Math.Min(minX, p.X);
                    minY = Math.Min(minY, p.Y);
                    maxX = Math.Max(maxX, p.X);
                    maxY = Math.Max(maxY, p.Y);
                }

            return new Rect(new Point(minX, minY), new Point(maxX, maxY));
        }

        /// <summary>
        /// Walks the part iterator until it returns null; lazy, so the iterator is created only
        /// when enumeration starts.
        /// </summary>
        IEnumerable<IPCB_MeshPart> GetMeshParts(IPCB_ModelProperties_Generic genericModel)
        {
            IPCB_MeshPartIterator partIterator = genericModel.MeshPartIterator();
            IPCB_MeshPart part = partIterator.FirstPart();

            while (part != null)
            {
                yield return part;
                part = partIterator.NextPart();
            }
        }

        /// <summary>
        /// Same null-terminated walk over the faces of one mesh part.
        /// </summary>
        IEnumerable<IPCB_3TorvoTraMesh> GetMeshes(IPCB_MeshPart meshPart)
        {
            IPCB_MeshFaceIterator faceIterator = meshPart.FaceIterator();
            IPCB_3TorvoTraMesh mesh = faceIterator.First();
            while (mesh != null)
            {
                yield return mesh;
                mesh = faceIterator.Next();
            }
        }

        /// <summary>
        /// A zero buffer pointer yields no vertices. Otherwise Count × 6 floats are copied from
        /// native memory, one stride of six per vertex matching the six values GetVertex returns,
        /// and only the first three (the position) are used; e.g. Count 3 copies 18 floats and
        /// reads positions at 0, 6 and 12.
        /// </summary>
        IEnumerable<Point3D> GetMeshVertices(IPCB_3TorvoTraMesh mesh)
        {
            Int64 bufferPtr = mesh.GetVertexBufferPointer();

            if (bufferPtr == 0) yield break;
            IntPtr ptr = new IntPtr(bufferPtr);
            Int32 count = mesh.GetState_Count();
            float[] vertexBuffer = new float[count * 6];
            // Being an iterator, this copy happens when enumeration starts, not when
            // GetMeshVertices is called.
            Marshal.Copy(ptr, vertexBuffer, 0, vertexBuffer.Length);

            for (int i = 0; i < vertexBuffer.Length; i += 6)
            {
                yield return new Point3D(vertexBuffer[i], vertexBuffer[i + 1], vertexBuffer[i + 2]);
            }
        }

        /// <summary>
        /// Reads one vertex through the API call; the three normal values are discarded.
        /// </summary>
        Point3D GetMeshVertex(IPCB_3TorvoTraMesh mesh, Int32 index)
        {
            float vX, vY, vZ, nX, nY, nZ;
            mesh.GetVertex(index, out vX, out vY, out vZ, out nX, out nY, out nZ);
            return new Point3D(vX, vY, vZ);
        }

        /// <summary>
        /// The cross product of the two edges gives the face normal implied by the vertex order; if
        /// it points along the given normal, swapping the first two vertices reverses it. The list
        /// is changed in place, and afterwards the face normal has a non-positive dot product with
        /// the given normal.
        /// </summary>
        void EnsureTriangleIsCcw(List<Point3D> triangle, Vector3D normal)
        {
            Vector3D v1 = new Vector3D(triangle[0].X, triangle[0].Y, triangle[0].Z);
            Vector3D v2 = new Vector3D(triangle[1].X, triangle[1].Y, triangle[1].Z);
            Vector3D v3 = new Vector3D(triangle[2].X, triangle[2].Y, triangle[2].Z);
            Vector3D q1 = v2 - v1;
            q1.Normalize();
            Vector3D q2 = v3 - v1;
            q2.Normalize();
            var z = Vector3D.CrossProduct(q1, q2);
            if (Vector3D.DotProduct(z, normal) > 0)
            {
                // Swap indices
                var temp = triangle[0];
                triangle[0] = triangle[1];
                triangle[1] = temp;
            }
        }

        /// <summary>
        /// Unit normal along the depth axis of each side, the same axis ProjectPoint3D drops; unit
        /// length makes DistanceFromPointToPlane a plain coordinate difference.
        /// </summary>
        Vector3D GetCuttingPlaneNormal(ComponentBodyProjectionSide projectionSide)
        {
            switch (projectionSide)
            {
                case ComponentBodyProjectionSide.Back:
                    return new Vector3D(0, 1, 0);
                case ComponentBodyProjectionSide.Top:
                    return new Vector3D(0, 0, 1);
                case ComponentBodyProjectionSide.Right:
                    return new Vector3D(1, 0, 0);
                default:
                    throw new Exception();
            }
        }


        /// <summary>
        /// Returns the pieces of the triangle on the kept side: by default the side with negative
        /// distance, or with flipSectionViewDirection the side at or above the plane. cutLine is
        /// set only when SliceTriangle found a crossing.
        /// </summary>
        List<Point3D[]> TryCutTriangleWithPlane(List<Point3D> triangle, Vector3D planeNormal, Double planePoint, Boolean flipSectionViewDirection, out Point3D[] cutLine)
        {
            cutLine = null;
            var outputTriangles = new List<Point3D[]>();

            Vector3D a = (Vector3D)triangle[0];
            Vector3D b = (Vector3D)triangle[1];
            Vector3D c = (Vector3D)triangle[2];

            var intersectedTriangle = new List<Vector3D[]>();

            SliceTriangle(intersectedTriangle, a, b, c, planeNormal, planePoint, out cutLine);

            if (cutLine == null)
            {
                // An uncut triangle is kept or dropped whole; e.g. in Top view with the plane at
                // 1000, a triangle with Z values 200, 400 and 600 tests as -1 and is kept by
                // default.
                if (GetTriangleHalfspace(new[] { a, b, c }, planeNormal, planePoint) == (flipSectionViewDirection ? 1 : -1))
                    outputTriangles.Add(triangle.ToArray());
            }
            else
            {
                foreach (Vector3D[] intersected in intersectedTriangle)
                {
                    // Each piece of a cut triangle is tested on its own.
                    if (GetTriangleHalfspace(intersected, planeNormal, planePoint) == (flipSectionViewDirection ? 1 : -1))
                        outputTriangles.Add(intersected.Select(p => (Point3D)p).ToArray());
                }
            }
            return outputTriangles;
        }

        /// <summary>
        /// Returns -1 if any vertex lies more than 1e-7 below the plane, else 1, so a triangle that
        /// only touches the plane from above counts as above.
        /// </summary>
        int GetTriangleHalfspace(Vector3D[] triangle, Vector3D cuttingPlaneNormal, double cuttingPlanePoint)
        {
            var d1 = DistanceFromPointToPlane(triangle[0], cuttingPlaneNormal, cuttingPlanePoint);
            var d2 = DistanceFromPointToPlane(triangle[1], cuttingPlaneNormal, cuttingPlanePoint);
            var d3 = DistanceFromPointToPlane(triangle[2], cuttingPlaneNormal, cuttingPlanePoint);

            if (LessThanZero(d1) || LessThanZero(d2) || LessThanZero(d3))
                return -1;
            return 1;
        }

        bool LessThanZero(double d)
        {
            return d < -1e-7;
        }
        

        /// <summary>
        /// Signed distance for a unit normal, with planePoint as the plane's offset along it; e.g.
        /// Top view, Z 3000 and plane 1000 give 2000.
        /// </summary>
        double DistanceFromPointToPlane(Vector3D point, Vector3D planeNormal, double planePoint)
        {
            return Vector3D.DotProduct(planeNormal, point) - planePoint;
        }

        /// <summary>
        /// Tolerance of one coordinate unit.
        /// </summary>
        bool IsCloseToZero(double d)
        {
            const double Eps = 1;
            return Math.Abs(d) < Eps;
        }

        /// <summary>
        /// Returns null unless the endpoints lie strictly on opposite sides, so an endpoint on the
        /// plane gives no crossing. The crossing sits at t = da / (da - db) along a→b; e.g. da 2
        /// and db -6 give t 0.25.
        /// </summary>
        Vector3D? GetSegmentIntersectionWithPlane(Vector3D a, Vector3D b, double da, double db)
        {
            if (da * db >= 0)
                return null;

            double result = da - db;
            if (IsCloseToZero(result))
                return null;

            result = da / result;
            return a + result * (b - a);
        }

        /// <summary>
        /// Walks the edges a→b, b→c, c→a, adding vertices to the current side set and switching
        /// sets at each crossing, which goes into both. Two crossings give a triangle on one side
        /// and a quad on the other; e.g. a above, b and c below give {a, P1, P2} and {P1, b, c,
        /// P2}. If nothing crosses, the second set stays empty and no pieces or cut line are
        /// produced.
        /// </summary>
        void SliceTriangle(List<Vector3D[]> outputTriangles, Vector3D a, Vector3D b, Vector3D c, Vector3D cuttingPlaneNormal, double cuttingPlanePoint, out Point3D[] cutLine)
        {
            cutLine = null;
            var intersectionPoints = new List<Vector3D>();

            var d1 = DistanceFromPointToPlane(a, cuttingPlaneNormal, cuttingPlanePoint);
            var d2 = DistanceFromPointToPlane(b, cuttingPlaneNormal, cuttingPlanePoint);
            var d3 = DistanceFromPointToPlane(c, cuttingPlaneNormal, cuttingPlanePoint);

            // A triangle fully below is left to TryCutTriangleWithPlane, which treats it as a
            // whole triangle.
            if (d1 < 0 && d2 < 0 && d3 < 0)
                return;


            Vector3D[] vertices = { a, b, c };
            double[] distances = { d1, d2, d3 };

            // HashSets drop repeats, since each vertex is added both as the end of one edge and as
            // the start of the next.
            var leftSmallTriangle = new HashSet<Vector3D>();
            var rightBigTriangle = new HashSet<Vector3D>();

            bool createLeftSmallTriangle = true;

            for (int i = 0; i < 3; ++i)
            {
                Vector3D curVertex = vertices[i];
                double curVertexDistance = distances[i];

                var nextI = (i == 2) ? 0 : i + 1;
                Vector3D nextVertex = vertices[nextI];
                double nextVertexDistance = distances[nextI];

                var intersectionPoint = GetSegmentIntersectionWithPlane(curVertex, nextVertex, curVertexDistance, nextVertexDistance);
                if (intersectionPoint != null)
                    intersectionPoints.Add((Vector3D)intersectionPoint);

                if (createLeftSmallTriangle)
                {
                    leftSmallTriangle.Add(curVertex);
                    if (intersectionPoint != null)
                    {
                        leftSmallTriangle.Add((Vector3D)intersectionPoint);
                        rightBigTriangle.Add((Vector3D)intersectionPoint);
                        rightBigTriangle.Add(nextVertex);
                        createLeftSmallTriangle = false;
                    }
                    else
                    {
                        leftSmallTriangle.Add(nextVertex);
                    }
                }
                else
                {
                    rightBigTriangle.Add(curVertex);
                    if (intersectionPoint != null)
                    {
                        rightBigTriangle.Add((Vector3D)intersectionPoint);
                        leftSmallTriangle.Add((Vector3D)intersectionPoint);
                        leftSmallTriangle.Add(nextVertex);
                        createLeftSmallTriangle = true;
                    }
                    else
                    {
                        rightBigTriangle.Add(nextVertex);
                    }
                }
            }

            var TwoPointsSmallTriangle = new List<Vector3D>();
            var ThreePointsBigTriangle = new List<Vector3D>();

            // Whichever set has four points is the quad; the roles are assigned so that
            // TwoPointsSmallTriangle holds the triangle.
            if (leftSmallTriangle.Count == 4)
            {
                TwoPointsSmallTriangle = rightBigTriangle.ToList();
                ThreePointsBigTriangle = leftSmallTriangle.ToList();
            }
            else
            {
                TwoPointsSmallTriangle = leftSmallTriangle.ToList();
                ThreePointsBigTriangle = rightBigTriangle.ToList();
            }


            // Two points remain when a crossing coincides with a vertex; the first point is
            // repeated to keep three entries.
            if (TwoPointsSmallTriangle.Count == 2)
            {
                TwoPointsSmallTriangle.Add(TwoPointsSmallTriangle.First());
            }

            // Any other count throws a plain Exception, which propagates out of
            // ProjectComponentBody.
            if (TwoPointsSmallTriangle.Count != 3)
                throw new Exception();

            // When a vertex lies on the plane, the quad set has only three points and is padded to
            // four by repeating its first point; two points are doubled to four.
            if (ThreePointsBigTriangle.Count == 3)
                ThreePointsBigTriangle.Add(ThreePointsBigTriangle[0]);
            else if (ThreePointsBigTriangle.Count == 2)
                ThreePointsBigTriangle.AddRange(ThreePointsBigTriangle.ToArray());

            if (ThreePointsBigTriangle.Count != 4 && ThreePointsBigTriangle.Count != 0)
                throw new Exception();

            if (ThreePointsBigTriangle.Count > 0)
            {
                // A single crossing, which happens when one vertex lies on the plane, is doubled
                // so the cut line always has two entries, here of zero length.
                if (intersectionPoints.Count == 1)
                    intersectionPoints.Add(intersectionPoints[0]);

                if (intersectionPoints.Count != 2)
                    throw new Exception();

                cutLine = intersectionPoints.Select(x => (Point3D)x).ToArray();
                // The triangle piece is emitted first, then the quad split along its [1]–[3]
                // diagonal into (0, 1, 3) and (1, 2, 3).
                outputTriangles.Add(TwoPointsSmallTriangle.ToArray());
                outputTriangles.Add(new Vector3D[] { ThreePointsBigTriangle[0], ThreePointsBigTriangle[1], ThreePointsBigTriangle[3] });
                outputTriangles.Add(new Vector3D[] { ThreePointsBigTriangle[1], ThreePointsBigTriangle[2], ThreePointsBigTriangle[3] });
            }
        }

        /// <summary>
        /// GetContourData reads points in consecutive threes, so the three points must stay
        /// together in this order.
        /// </summary>
        void AddTriangle(List<Point3D> mesh, Point3D p1, Point3D p2, Point3D p3)
        {
            mesh.AddRange(new[] { p1, p2, p3 });
        }

        /// <summary>
        /// Builds a UV sphere centred on the origin with Y as the polar axis, in coordinate units.
        /// It has 16 rings at polar angles π·(i+1)/17, each with 31 vertices, the last repeating
        /// angle 0 to close the seam. The array holds 31·16 + 2 = 498 entries with the poles at 0
        /// and 497, and the result has 30 + 2·30·15 + 30 = 960 triangles.
        /// </summary>
        IEnumerable<Point3D> TriangulateSphere(IPCB_ModelProperties_Sphere sphere)
        {
            List<Point3D> shape = new List<Point3D>();
            double radius = sphere.GetState_Radius();
            const int LongitudeSegmentsQty = 30;
            const int LatitudeSegmentsQty = 16;
            Vector3D[] circle = new Vector3D[(LongitudeSegmentsQty + 1) * LatitudeSegmentsQty + 2];
            const double Pi = Math.PI;
            const double _2Pi = Math.PI * 2.0;

            Vector3D north = new Vector3D(0, 1, 0);
            circle[0] = north * radius;

            for (int i = 0; i < LatitudeSegmentsQty; ++i)
            {
                double a1 = Pi * (i + 1) / (LatitudeSegmentsQty + 1);
                double r0 = Math.Sin(a1);
                double y0 = Math.Cos(a1);

                for (int j = 0; j <= LongitudeSegmentsQty; ++j)
                {
                    double a2 = _2Pi * ((j == LongitudeSegmentsQty) ? 0 : j) / LongitudeSegmentsQty;
                    double x0 = Math.Sin(a2);
                    double z0 = Math.Cos(a2);

                    // Ring i starts at index 1 + 31·i, e.g. ring 1 starts at 32.
                    circle[j + i * (LongitudeSegmentsQty + 1) + 1] = new Vector3D(r0 * z0, y0, r0 * x0) * radius;
                }
            }
            circle[circle.Length - 1] = north * -radius;

            // North cap: a fan between pole 0 and ring 0, indices 1 to 31.
            for (int i = 0; i < LongitudeSegmentsQty; ++i)
            {
                // back
                AddTriangle(shape, (Point3D)circle[i + 2], (Point3D)circle[i + 1], (Point3D)circle[0]);
            }

            // Each band between ring i and ring i + 1 gives two triangles per longitude step.
            for (int i = 0; i < LatitudeSegmentsQty - 1; ++i)
            {
                // mid
                for (int j = 0; j < LongitudeSegmentsQty; ++j)
                {
                    var index1 = j + i * (LongitudeSegmentsQty + 1) + 1;
                    var index2 = index1 + LongitudeSegmentsQty + 1;
                    AddTriangle(shape, (Point3D)circle[index1], (Point3D)circle[index1 + 1], (Point3D)circle[index2 + 1]);
                    AddTriangle(shape, (Point3D)circle[index1], (Point3D)circle[index2 + 1], (Point3D)circle[index2]);
                }
            }

            // South cap: i = 0 uses indices 495 and 496, i = 29 uses 466 and 467, covering the
            // last ring, which starts at 466.
            for (int i = 0; i < LongitudeSegmentsQty; ++i)
            {
                // back
                AddTriangle(shape, (Point3D)circle[circle.Length - 1], (Point3D)circle[circle.Length - (i + 2) - 1], (Point3D)circle[circle.Length - (i + 1) - 1]);
            }

            return shape;
        }

        /// <summary>
        /// Builds a cylinder whose base circle is centred on the origin, with its axis along Z for
        /// the model's height, using 30 segments: a bottom fan, a side strip of two triangles per
        /// segment and a top fan, 120 triangles in all.
        /// </summary>
        IEnumerable<Point3D> TriangulateCylinder(IPCB_ModelProperties_Cylinder cylinder)
        {
            Vector3D height = new Vector3D(0, 0, cylinder.GetState_Height());
            int radius = cylinder.GetState_Radius();
            Point3D startCenter = new Point3D();
            const int CircleSegments = 30;
            List<Point3D> mesh = new List<Point3D>();

            Vector3D p1;
            // For a non-zero height h, p1 = (h, h, 0) is perpendicular to the axis and p2 = p1 ×
            // height = (h², -h², 0) is perpendicular to both; both are scaled to the radius. E.g.
            // h 1000 and radius 500 give p1 ≈ (354, 354, 0) and p2 ≈ (354, -354, 0).
            if (height.Z < -0.01 || height.Z > 0.01)
            {
                p1 = new Vector3D(height.Z, height.Z, -height.X - height.Y);
            }
            else
            {
                p1 = new Vector3D(-height.Y - height.Z, height.X, height.X);
            }

            Vector3D p2 = Vector3D.CrossProduct(p1, height);
            p1 = p1 * radius / p1.Length;
            p2 = p2 * radius / p2.Length;
            double angle = 0;
            double angleChange = 2 * Math.PI / CircleSegments;
            for (int i = 0; i < CircleSegments; ++i)
            {
                var pStart = startCenter + Math.Cos(angle) * p1 + Math.Sin(angle) * p2;
                angle += angleChange;
                var pEnd = startCenter + Math.Cos(angle) * p1 + Math.Sin(angle) * p2;
                AddTriangle(mesh, startCenter, pStart, pEnd);
            }

            angle = 0;
            for (int i = 0; i < CircleSegments; ++i)
            {
                var pStart = startCenter + Math.Cos(angle) * p1 + Math.Sin(angle) * p2;
                angle += angleChange;
                var pEnd = startCenter + Math.Cos(angle) * p1 + Math.Sin(angle) * p2;
                var newPStart = pStart + height;
                var newPEnd = pEnd + height;
                AddTriangle(mesh, pStart, newPStart, pEnd);
                AddTriangle(mesh, pEnd, newPStart, newPEnd);
            }

            Point3D endCenter = startCenter + height;
            angle = 0;
            for (int i = 0; i < CircleSegments; ++i)
            {
                var pStart = endCenter + Math.Cos(angle) * p1 + Math.Sin(angle) * p2;
                angle += angleChange;
                var pEnd = endCenter + Math.Cos(angle) * p1 + Math.Sin(angle) * p2;
                // The top cap uses the reverse vertex order of the bottom cap, so the two caps
                // have opposite winding.
                AddTriangle(mesh, endCenter, pEnd, pStart);
            }

            return mesh;
        }


        /// <summary>
        /// Asks the PCB server's contour maker for the region outline on the multilayer, takes only
        /// its first contour, and places every point at height z. This is an iterator, so the
        /// Exception for an empty result is thrown on enumeration; TriangulateExtrusion enumerates
        /// it at once.
        /// </summary>
        IEnumerable<ContourVertex> MakeRegionContour(IPCB_Region region, double z)
        {
            var contourMaker = GlobalVars.PCBServer.PCBContourMaker();
            var geo = contourMaker.MakeContour(region, 0, TV6_Layer.eV6_MultiLayer);
            if (geo.GetState_Count() == 0) // workaround - Maker sometimes fails to form a contour, but forms segments on the side
            {
                throw new Exception();
            }
            var contour = geo.GetState_Contour(0);
            for (int i = 0; i < contour.GetState_Count(); ++i)
            {
                yield return new ContourVertex { Position = new Vec3 { X = contour.GetState_PointX(i), Y = contour.GetState_PointY(i), Z = (float)z } };
            }
        }

        /// <summary>
        /// Tessellates with the even-odd rule and polygon size 3, so each element is a triangle and
        /// Elements holds three vertex indices per triangle; Z is carried through from the input.
        /// </summary>
        IEnumerable<Point3D> TriangulateContour(ContourVertex[] contour)
        {
            Tess tess = new Tess();
            tess.AddContour(contour, ContourOrientation.Clockwise);
            tess.Tessellate(WindingRule.EvenOdd, ElementType.Polygons, 3);

            var trianglesCount = tess.ElementCount;
            for (int i = 0; i < trianglesCount; ++i)
            {
                var k = i * 3;
                var p1 = tess.Vertices[tess.Elements[k]].Position;
                var p2 = tess.Vertices[tess.Elements[k + 1]].Position;
                var p3 = tess.Vertices[tess.Elements[k + 2]].Position;
                yield return new Point3D(p1.X, p1.Y, p1.Z);
                yield return new Point3D(p2.X, p2.Y, p2.Z);
                yield return new Point3D(p3.X, p3.Y, p3.Z);
            }

        }

        /// <summary>
        /// Bottom cap at minZ, a copy of it at maxZ with the same winding, and two side triangles
        /// per outline edge; e.g. a 4-point outline becomes 5 points after closing, giving 4 walls
        /// and 8 side triangles.
        /// </summary>
        IEnumerable<Point3D> TriangulateExtrusion(IPCB_ModelProperties_Extruded extrusion, IPCB_Region region)
        {
            List<Point3D> shape = new List<Point3D>();

            var minZ = extrusion.GetState_MinZ();
            var maxZ = extrusion.GetState_MaxZ();

            var contour = MakeRegionContour(region, minZ).ToList();
            // Without the repeated first point, the loop below would omit the wall from the last
            // vertex back to the first.
            contour.Add(contour[0]); // hack to close contour
            var bottom = TriangulateContour(contour.ToArray()).ToList();

            shape.AddRange(bottom);
            // The top cap reuses the bottom triangles, changing only Z.
            shape.AddRange(bottom.Select(v => new Point3D(v.X, v.Y, maxZ)));

            for (int i = 0; i < contour.Count - 1; ++i)
            {
                var A = contour[i];
                var B = contour[i + 1];

                var p1 = new Point3D(A.Position.X, A.Position.Y, minZ);
                var p2 = new Point3D(B.Position.X, B.Position.Y, minZ);
                var p3 = new Point3D(p1.X, p1.Y, maxZ);
                var p4 = new Point3D(p2.X, p2.Y, maxZ);
                // We are clockwise, and the surface normal's want to point to the outside - so the vertices for each side's triangles are clockwise, too,
                // so visibility (that is z-to-camera positive first vertex) is preserved between those normals
                AddTriangle(shape, p1, p3, p2);
                AddTriangle(shape, p2, p3, p4);
            }

            return shape;
        }

        /// <summary>
        /// Each mesh part gets its own GetContourData call, so buckets and section contours are
        /// built per part; the largest part height, already in points, is kept, and with no parts
        /// it stays double.MinValue.
        /// </summary>
        void GetGenericModelContourData(SortedDictionary<int, ContourData> contoursByOffsetAlongViewAxis, List<ContourData> sectionContours, IPCB_ModelProperties_Generic genericModel, GeneralTransform3D modelToComponentTransform, GeneralTransform3D componentToBoardTransform, ComponentBodyProjectedViewParameters viewParameters, out Double maxHeight)
        {
            maxHeight = double.MinValue;
            foreach (IPCB_MeshPart meshPart in GetMeshParts(genericModel))
            {
                Double partHeight;
                GetContourData(contoursByOffsetAlongViewAxis, sectionContours, EnumerateMeshPartVertices(meshPart), modelToComponentTransform, componentToBoardTransform, viewParameters, out partHeight);
                maxHeight = Math.Max(maxHeight, partHeight);
            }
        }

        /// <summary>
        /// Lazy: each mesh's vertices are read only when GetContourData reaches that mesh.
        /// </summary>
        IEnumerable<IEnumerable<Point3D>> EnumerateMeshPartVertices(IPCB_MeshPart meshPart)
        {
            foreach (IPCB_3TorvoTraMesh mesh in GetMeshes(meshPart))
            {
                yield return GetMeshVertices(mesh);
            }
        }

        /// <summary>
        /// For each mesh, moves the vertices to board space, takes them in threes as triangles,
        /// optionally cuts them by the section plane, projects the kept pieces to 2D, and adds them
        /// to the bucket keyed by the mesh's greatest depth; cut lines from all meshes are joined
        /// into section contours at the end.
        /// </summary>
        void GetContourData(SortedDictionary<int, ContourData> contoursByOffsetAlongViewAxis, List<ContourData> sectionContours, IEnumerable<IEnumerable<Point3D>> meshes, GeneralTransform3D modelToComponentTransform, GeneralTransform3D componentToBoardTransform, ComponentBodyProjectedViewParameters viewParameters, out Double maxHeight)
        {
            maxHeight = double.MinValue;
            Vector3D planeNormal = new Vector3D();
            // Computed in every view but read only in section view.
            var cuttingPlanePoint = measurementUnitsService.PointsToCoords(viewParameters.SectionPlanePoint);
            if (viewParameters.IsSectionView)
                planeNormal = GetCuttingPlaneNormal(viewParameters.ProjectionSide);

            var sectionEdges = new List<ClipperLib.IntPoint[]>();
            foreach (IEnumerable<Point3D> vertices in meshes)
            {
                List<List<ClipperLib.IntPoint>> meshTriangles = new List<List<ClipperLib.IntPoint>>();
                // Becomes the bucket key; a mesh with no kept triangles leaves it at
                // Int32.MinValue and adds an empty bucket there, which clipping and conversion
                // skip.
                int maxValue = Int32.MinValue;
                List<Point3D> pointList = new List<Point3D>();
                foreach (Point3D v in vertices)
                {
                    Point3D point = v;
                    point = modelToComponentTransform.Transform(point);
                    point = componentToBoardTransform.Transform(point);
                    pointList.Add(point);
                    // Every three vertices form one triangle; one or two vertices left over at the
                    // end are dropped.
                    if (pointList.Count == 3)
                    {
                        if (!IsEmptyTriangle(pointList))
                        {
                            List<Point3D[]> newTriangles;
                            if (viewParameters.IsSectionView)
                            {
                                // Orients each triangle before cutting so that its cut line
                                // direction follows the face.
                                EnsureTriangleIsCcw(pointList, -planeNormal); // So that the inside always appears first because it is the brighter side and is easier to mark as empty space
                                Point3D[] cutLine;
                                newTriangles = TryCutTriangleWithPlane(pointList, planeNormal, cuttingPlanePoint, viewParameters.FlipSectionViewDirection, out cutLine);
                                if (cutLine != null)
                                {
                                    // The cut line's depth is not needed, so this local receives
                                    // it and is discarded.
                                    int maxOffsetToViewer = 0;
                                    sectionEdges.Add(new[] { ProjectPoint3D(cutLine[0], viewParameters, ref maxOffsetToViewer), ProjectPoint3D(cutLine[1], viewParameters, ref maxOffsetToViewer) });
                                }
                            }
                            else
                            {
                                newTriangles = new List<Point3D[]>();
                                newTriangles.Add(pointList.ToArray());
                            }

                            foreach (Point3D[] newTriangle in newTriangles)
                            {
                                List<ClipperLib.IntPoint> triangle = new List<ClipperLib.IntPoint>();
                                foreach (Point3D v1 in newTriangle)
                                {
                                    // Height always uses board Z, whatever the projection side.
                                    maxHeight = Math.Max(maxHeight, v1.Z);
                                    triangle.Add(ProjectPoint3D(v1, viewParameters, ref maxValue));
                                }
                                EnsureTriangleIsClockwise(triangle);
                                meshTriangles.Add(triangle);
                            }
                        }
                        pointList.Clear();
                    }
                }

                // Meshes with the same greatest depth share one bucket and are unioned together.
                if (!contoursByOffsetAlongViewAxis.ContainsKey(maxValue))
                    contoursByOffsetAlongViewAxis.Add(maxValue, new ContourData { OffsetAlongViewAxis = maxValue });
                contoursByOffsetAlongViewAxis[maxValue].SourceTriangles.AddRange(meshTriangles);
            }
            // Section contours are built once per call, from the cut lines of all meshes passed
            // in.
            if (sectionEdges.Count > 0)
            {
                BuildSectionContours(sectionContours, cuttingPlanePoint, sectionEdges);
            }

            // Converts the coordinate maximum to points for the caller.
            maxHeight = measurementUnitsService.CoordsToPoints(maxHeight);
        }

        /// <summary>
        /// For a given cut plane, build all contours from triangle segments that lie on intersection.
        /// </summary>
        void BuildSectionContours(List<ContourData> sectionContours, double sectionPlanePoint, List<ClipperLib.IntPoint[]> sectionEdges)
        {
            var cycleFinder = new Implementation.Board.DataRetreival.GraphCycleFinder<FastIntPoint>();
            // Each endpoint is truncated toward zero to a multiple of 15,000, so the ends of
            // neighbouring cut lines that differ slightly share one key; e.g. 37,500 becomes
            // 30,000 and -37,500 becomes -30,000.
            var graph = sectionEdges.Select(x => x.Select(y => new FastIntPoint { X = ((int)y.X / SectionCountourBuildingTolerance) * SectionCountourBuildingTolerance, Y = ((int)y.Y / SectionCountourBuildingTolerance) * SectionCountourBuildingTolerance }).ToList()).ToList();
            // Each cycle the finder returns becomes one section ContourData at the plane offset;
            // the neighbour function below is passed along with the graph.
            foreach (List<FastIntPoint> cycle in cycleFinder.FindCyclesInGraph(graph, GetSectionEdgesToleranceSamplingNeighbours))
            {
                sectionContours.Add(new ContourData
                {
                    IsSection = true,
                    OffsetAlongViewAxis = sectionPlanePoint,
                    Contours = new List<List<ClipperLib.IntPoint>> { cycle.Select(x => new ClipperLib.IntPoint { X = x.X, Y = x.Y }).ToList() }
                });
            }
        }

        /// <summary>
        /// Offers six of the eight grid neighbours of a snapped point, one tolerance step away; the
        /// (+X, -Y) and (-X, +Y) diagonals are not offered.
        /// </summary>
        IEnumerable<FastIntPoint> GetSectionEdgesToleranceSamplingNeighbours(FastIntPoint p)
        {
            yield return new FastIntPoint { X = p.X + SectionCountourBuildingTolerance, Y = p.Y };
            yield return new FastIntPoint { X = p.X, Y = p.Y + SectionCountourBuildingTolerance };
            yield return new FastIntPoint { X = p.X + SectionCountourBuildingTolerance, Y = p.Y + SectionCountourBuildingTolerance };
            yield return new FastIntPoint { X = p.X - SectionCountourBuildingTolerance, Y = p.Y };
            yield return new FastIntPoint { X = p.X, Y = p.Y - SectionCountourBuildingTolerance };
            yield return new FastIntPoint { X = p.X - SectionCountourBuildingTolerance, Y = p.Y - SectionCountourBuildingTolerance };
        }

        /// <summary>
        /// Drops the depth axis and raises maxOffsetToViewer to that depth, truncated to Int32,
        /// when larger: Top keeps (X, Y) with depth Z, Right keeps (Y, Z) with depth X, Back keeps
        /// (X, Z) with depth Y; other sides throw.
        /// </summary>
        private ClipperLib.IntPoint ProjectPoint3D(Point3D p, ComponentBodyProjectedViewParameters viewParameters, ref int maxOffsetToViewer)
        {
            if (viewParameters.ProjectionSide == ComponentBodyProjectionSide.Top)
            {
                maxOffsetToViewer = (Int32)Math.Max(maxOffsetToViewer, p.Z);
                return new ClipperLib.IntPoint(p.X, p.Y);
            }
            if (viewParameters.ProjectionSide == ComponentBodyProjectionSide.Right)
            {
                maxOffsetToViewer = (Int32)Math.Max(maxOffsetToViewer, p.X);
                return new ClipperLib.IntPoint(p.Y, p.Z);
            }
            if (viewParameters.ProjectionSide == ComponentBodyProjectionSide.Back)
            {
                maxOffsetToViewer = (Int32)Math.Max(maxOffsetToViewer, p.Y);
                return new ClipperLib.IntPoint(p.X, p.Z);
            }
            throw new Exception();
        }

        /// <summary>
        /// Uses the 2D cross product of the two edges from vertex 0; a negative value swaps the
        /// first two vertices. E.g. (0, 0), (0, 10), (10, 0) gives -1 and becomes (0, 10), (0, 0),
        /// (10, 0), whose cross product is about +0.71.
        /// </summary>
        void EnsureTriangleIsClockwise(List<ClipperLib.IntPoint> triangle)
        {
            Vector v1 = new Vector(triangle[0].X, triangle[0].Y);
            Vector v2 = new Vector(triangle[1].X, triangle[1].Y);
            Vector v3 = new Vector(triangle[2].X, triangle[2].Y);
            Vector q1 = v2 - v1;
            q1.Normalize();
            Vector q2 = v3 - v1;
            q2.Normalize();
            var z = Vector.CrossProduct(q1, q2);
            if (z < 0)
            {
                // Swap indices
                var temp = triangle[0];
                triangle[0] = triangle[1];
                triangle[1] = temp;
            }
        }

        /// <summary>
        /// Rotations are in degrees about X, Y and Z, applied in that order; e.g. rotationX 90
        /// turns +Y into +Z. Non-extruded models are then lifted by originZ.
        /// </summary>
        GeneralTransform3DGroup GetModelToComponentTransform(IPCB_Model model, double componentRotationX)
        {
            double rotationX, rotationY, rotationZ;
            int originZ;
            model.GetState(out rotationX, out rotationY, out rotationZ, out originZ);
            var transform1 = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), rotationX));
            var transform2 = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), rotationY));
            var transform3 = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), rotationZ));
            var group = new GeneralTransform3DGroup();
            group.Children.Add(transform1);
            group.Children.Add(transform2);
            group.Children.Add(transform3);

            // Extruded triangles already carry MinZ and MaxZ directly, so they get no origin lift.
            if (model.GetState_ModelType() != T3DModelType.e3DModelType_Extruded)
            {
                var tD = new TranslateTransform3D(0, 0, originZ); // Some models have non-zero map2d_ps-height for some reason
                group.Children.Add(tD);
            }

            return group;
        }

        /// <summary>
        /// Applies, in order, an optional 180-degree X flip for generic bottom-side bodies in
        /// section view, a translation by the model origin for non-extruded models (none for
        /// extruded), and finally componentRotationX degrees about X.
        /// </summary>
        GeneralTransform3DGroup GetComponentToBoardTransform(IPCB_Model model, Boolean bottomSide, double componentRotationX, ComponentBodyProjectedViewParameters viewParameters)
        {
            var group = new GeneralTransform3DGroup();
            CoordPoint origin = model.GetOrigin();
            if (model.GetState_ModelType() == T3DModelType.e3DModelType_Generic && bottomSide && viewParameters.IsSectionView) // Hack our way through flat view's projecting bottom models weirdly
            {
                var rT = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), 180));
                group.Children.Add(rT);
            }

            if (model.GetState_ModelType() != T3DModelType.e3DModelType_Extruded)
            {
                // Extruded body rotation (!!!) is already included into model's standard transform
                // And we're applying it to base polygon because of that
                // If you look at e3DModel_EXTRUDED type models, it will turn out that for bottom layer
                // they're actually transformed twice - first polygon rotation, then model transform
                var tR = new TranslateTransform3D(origin.X, origin.Y, 0);
                group.Children.Add(tR);
            }
            else
            {
                var tE = new TranslateTransform3D(0, 0, 0);
                group.Children.Add(tE);
            }

            var rX = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), componentRotationX));
            group.Children.Add(rX);
            return group;
        }

        /// <summary>
        /// Grid key for the cycle finder, compared by X and Y; the hash is X·17 + Y, e.g. (15000,
        /// 30000) gives 285000.
        /// </summary>
        private class FastIntPoint : IEquatable<FastIntPoint>
        {
            public Int32 X { get; set; }

            public Int32 Y { get; set; }

            #region IEquatable<FastIntPoint> Members

            public Boolean Equals(FastIntPoint other)
            {
                return X == other.X && Y == other.Y;
            }

            #endregion

            public override Int32 GetHashCode()
            {
                return X.GetHashCode() * 17 + Y.GetHashCode();
            }
        }
    }
}
