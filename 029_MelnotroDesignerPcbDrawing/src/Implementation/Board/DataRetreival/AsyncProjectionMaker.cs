/*
 * Turns 3D OCC shapes into 2D drawing data (line sets, bounds and section contours) for component
 * bodies, full boards, harness components and board or MBA sections. Every public Get method
 * writes its results into the object it receives and sets a ManualResetEvent in a finally block,
 * so a waiting caller is released even when projection throws. The context-based methods also
 * dispose their context. Side views of component bodies rotate the shared shape in place for each
 * requested rotation and rotate it back afterwards. Section views cut solids with three planes,
 * translate the result by the board origin, then project it and collect the outlines lying on the
 * cut plane.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using OccProxy;
using Transform = OccProxy.Transform;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
{
    /// <summary>
    /// Holds no per-call state apart from the units service, so its methods depend only on their
    /// arguments and the objects passed in.
    /// </summary>
    internal class AsyncProjectionMaker
    {
        /// <summary>
        /// Converts between points and millimetres, and is also handed to every ProjectionByOCC
        /// call so projected lines come out in drawing units.
        /// </summary>
        private readonly IMeasurementUnitsService measurementUnitsService;

        public AsyncProjectionMaker(IMeasurementUnitsService measurementUnitsService)
        {
            this.measurementUnitsService = measurementUnitsService;
        }

        /// <summary>
        /// Turns the shape in place about the world origin, by the X angle about the X axis and the
        /// Z angle about the Z axis, combined into one transform. When the X angle is exactly 180
        /// the Z angle is negated. For example X=180, Z=90 applies a -90° turn about Z together
        /// with the 180° flip.
        /// </summary>
        private void RotateShape(ComponentProjectionRotation rotation, OCCShape shape, ShapeManager shapeManager)
        {
            var Rotaion = new Transform();
            Rotaion.SetRotate(new Point3D(0, 0, 0), new Vec3D(1, 0, 0), MathService.ToRadians(rotation.ComponentRotationX));
            var R = new Transform();
            // The Z sign flip for a 180° X flip is mirrored in UnRotateShape, so both methods must
            // be changed together.
            if (rotation.ComponentRotationX == 180)
                R.SetRotate(new Point3D(0, 0, 0), new Vec3D(0, 0, 1), MathService.ToRadians(-rotation.ComponentRotationZ));
            else
                R.SetRotate(new Point3D(0, 0, 0), new Vec3D(0, 0, 1), MathService.ToRadians(rotation.ComponentRotationZ));
            // The two transforms are combined as R.Multiply(Rotaion); UnRotateShape combines its
            // transforms in the opposite order.
            R.Multiply(Rotaion);
            shapeManager.TransformShape(shape, R);
        }

        /// <summary>
        /// Applies the opposite angles to RotateShape, with the X and Z transforms combined in the
        /// reverse order. This returns the shared shape to its earlier pose before the next
        /// rotation is tried. For X=180, Z=90 it uses -180° about X and +90° about Z.
        /// </summary>
        private void UnRotateShape(ComponentProjectionRotation rotation, OCCShape shape, ShapeManager shapeManager)
        {
            var Rotation = new Transform();
            Rotation.SetRotate(new Point3D(0, 0, 0), new Vec3D(1, 0, 0), MathService.ToRadians(-rotation.ComponentRotationX));
            var UnRotation = new Transform();
            // Uses the same 180° test as RotateShape, with signs inverted relative to it.
            if (rotation.ComponentRotationX == 180)
                UnRotation.SetRotate(new Point3D(0, 0, 0), new Vec3D(0, 0, 1), MathService.ToRadians(rotation.ComponentRotationZ));
            else 
                UnRotation.SetRotate(new Point3D(0, 0, 0), new Vec3D(0, 0, 1), MathService.ToRadians(-rotation.ComponentRotationZ));

            // Rotation.Multiply(UnRotation) puts the X part first, the reverse of
            // R.Multiply(Rotaion) in RotateShape.
            Rotation.Multiply(UnRotation);
            shapeManager.TransformShape(shape, Rotation);
        }
        
        /// <summary>
        /// Computes the top view once per body, with no rotation (both angles 0). An existing top
        /// drawing that is already initialized is kept, so repeated calls do no work.
        /// </summary>
        public void GetComponentBodiesProjectionByOCCTop(DrawingComponentBody drawingBody, OCCShape compShape, ManualResetEvent readyEvent)
        {
            try
            {
                // A drawing that exists but is not initialized is rebuilt and replaced.
                if (drawingBody.AssemblyDrawingTop == null || !drawingBody.AssemblyDrawingTop.Initialized)
                {
                    var ProjectionOCC = new ProjectionByOCC(measurementUnitsService, compShape, ProjectOCCShape.ProjectSide.TOP_SIDE, 0, 0);
                    var Projection = ProjectionOCC.Run();
                    drawingBody.AssemblyDrawingTop = Projection;
                }
            }
            finally
            {
                // The event is optional here; when one is given it is set whether projection
                // succeeds or throws.
                readyEvent?.Set();
            }
        }

        /// <summary>
        /// For each requested rotation with no front projection yet, rotates compShape in place,
        /// projects it from the front and stores the result on the body. Rotations already present
        /// are skipped, so duplicates in the sequence after the first are ignored once the first is
        /// added. compShape is modified during the call and restored after each rotation.
        /// </summary>
        public void GetComponentBodiesProjectionByOCCFront(DrawingComponentBody drawingBody, IEnumerable<ComponentProjectionRotation> rotations, ShapeManager shapeManager, OCCShape compShape, ManualResetEvent readyEvent)
        {
            try
            {
                foreach (var rotation in rotations)
                {
                    // Which rotations count as already present is decided by the body itself.
                    if (!drawingBody.HasFrontRotationProjection(rotation))
                    {
                        // The projection reads the current pose of compShape, so the rotation must
                        // be applied before ProjectionByOCC is built.
                        RotateShape(rotation, compShape, shapeManager);
                        // The inner try makes sure the shape is rotated back even when Run throws,
                        // so a failure does not leave it in a turned pose.
                        try
                        {
                            var ProjectionOCC = new ProjectionByOCC(measurementUnitsService, compShape, ProjectOCCShape.ProjectSide.FRONT_SIDE, rotation.ComponentRotationX, rotation.ComponentRotationZ);
                            var Projection = ProjectionOCC.Run();
                            drawingBody.AddFrontProjection(Projection);
                        }
                        finally
                        {
                            // Must run exactly once per RotateShape, or later rotations would
                            // start from a pose that was already turned.
                            UnRotateShape(rotation, compShape, shapeManager);
                        }
                    }
                }
            }
            finally
            {
                // Set even when a projection throws partway through the list, so the caller stops
                // waiting; rotations processed before the failure keep their stored projections.
                readyEvent?.Set();
            }
        }

        /// <summary>
        /// Same rotate, project, store and unrotate cycle as the front view, but checks and stores
        /// the right-side projections.
        /// </summary>
        public void GetComponentBodiesProjectionByOCCRight(DrawingComponentBody drawingBody, IEnumerable<ComponentProjectionRotation> rotations, ShapeManager shapeManager, OCCShape compShape, ManualResetEvent readyEvent)
        {
            try
            {
                foreach (var rotation in rotations)
                {
                    if (!drawingBody.HasRightRotationProjection(rotation))
                    {
                        RotateShape(rotation, compShape, shapeManager);
                        try
                        {
                            var ProjectionOCC = new ProjectionByOCC(measurementUnitsService, compShape, ProjectOCCShape.ProjectSide.RIGHT_SIDE, rotation.ComponentRotationX, rotation.ComponentRotationZ);
                            var Projection = ProjectionOCC.Run();
                            drawingBody.AddRightProjection(Projection);
                        }
                        finally
                        {
                            UnRotateShape(rotation, compShape, shapeManager);
                        }
                    }
                }
            }
            finally
            {
                readyEvent?.Set();
            }
        }

        /// <summary>
        /// Same cycle as the front view for the left side, using the body's left-projection check
        /// and store.
        /// </summary>
        public void GetComponentBodiesProjectionByOCCLeft(DrawingComponentBody drawingBody, IEnumerable<ComponentProjectionRotation> rotations, ShapeManager shapeManager, OCCShape compShape, ManualResetEvent readyEvent)
        {
            try
            {
                foreach (var rotation in rotations)
                {
                    if (!drawingBody.HasLeftRotationProjection(rotation))
                    {
                        RotateShape(rotation, compShape, shapeManager);
                        try
                        {
                            var ProjectionOCC = new ProjectionByOCC(measurementUnitsService, compShape, ProjectOCCShape.ProjectSide.LEFT_SIDE, rotation.ComponentRotationX, rotation.ComponentRotationZ);
                            var Projection = ProjectionOCC.Run();
                            drawingBody.AddLeftProjection(Projection);
                        }
                        finally
                        {
                            UnRotateShape(rotation, compShape, shapeManager);
                        }
                    }
                }
            }
            finally
            {
                readyEvent?.Set();
            }
        }

        /// <summary>
        /// Same cycle as the front view for the back side, using the body's back-projection check
        /// and store.
        /// </summary>
        public void GetComponentBodiesProjectionByOCCBack(DrawingComponentBody drawingBody, IEnumerable<ComponentProjectionRotation> rotations, ShapeManager shapeManager, OCCShape compShape, ManualResetEvent readyEvent)
        {
            try
            {
                foreach (var rotation in rotations)
                {
                    if (!drawingBody.HasBackRotationProjection(rotation))
                    {
                        RotateShape(rotation, compShape, shapeManager);
                        try
                        {
                            var ProjectionOCC = new ProjectionByOCC(measurementUnitsService, compShape, ProjectOCCShape.ProjectSide.BACK_SIDE, rotation.ComponentRotationX, rotation.ComponentRotationZ);
                            var Projection = ProjectionOCC.Run();
                            drawingBody.AddBackProjection(Projection);
                        }
                        finally
                        {
                            UnRotateShape(rotation, compShape, shapeManager);
                        }
                    }
                }
            }
            finally
            {
                readyEvent?.Set();
            }
        }

        /// <summary>
        /// Projects an already cut shape onto the given side and computes the bounding rectangle of
        /// the resulting lines.
        /// </summary>
        private ProjectionDrawingData BuildProjectionDrawingData(OCCShape cutResult, BoardAssemblyProjectionSide projectSide)
        {
            var result = new ProjectionDrawingData();
            result.DrawingLines = ProjectionByOCC.ProjectOccShape(measurementUnitsService, cutResult, projectSide);
            // Left and Back views are mirrored horizontally by negating X; for example a point (3,
            // 2) becomes (-3, 2), while Y is unchanged.
            if (projectSide == BoardAssemblyProjectionSide.Left || projectSide == BoardAssemblyProjectionSide.Back)
            {
                var Transformer = new ScaleTransform(-1, 1);
                foreach (var drawingLine in result.DrawingLines)
                {
                    drawingLine.Start = Transformer.Transform(drawingLine.Start);
                    drawingLine.End = Transformer.Transform(drawingLine.End);
                }
            }
            // The bound is taken after mirroring so that it encloses the lines as they are finally
            // stored.
            result.Bound = ProjectionByOCC.GetDrawingLinesBound(result.DrawingLines);
            return result;
        }

        /// <summary>
        /// Turns a section wire into a closed polyline in drawing points. It first transforms the
        /// wire in place so the chosen view direction lies in the XY plane, then samples it into a
        /// polygon and keeps X and Y. Sides other than Left, Right, Front and Back leave the wire
        /// untransformed.
        /// </summary>
        private DrawingContour BuidDrawingContur(SectionProjectionContextBase context, BoardAssemblyProjectionSide projectSide, OCCShape_Wire wire)
        {
            using (var transform = new Transform())
            {
                // Side views are tilted up with -90° about X and then turned ±90° about Z; Left is
                // additionally mirrored across the plane through the origin with normal X.
                if (projectSide == BoardAssemblyProjectionSide.Left || projectSide == BoardAssemblyProjectionSide.Right)
                {
                    // The mirror is multiplied in first, so it is part of the transform before the
                    // tilt and turn are added.
                    if (projectSide == BoardAssemblyProjectionSide.Left)
                    {
                        using(var mirror = new Transform())
                        {
                            mirror.SetMirrorByPlane(new Point3D(0, 0, 0), new Vec3D(1, 0, 0));
                            transform.Multiply(mirror);
                        }
                    }

                    // Left turns by +90° about Z and Right by -90°, so the two views look at the
                    // section from opposite sides.
                    using (var viewSideDirection = new Transform())
                    {
                        if (projectSide == BoardAssemblyProjectionSide.Left)
                            viewSideDirection.SetRotate(new Point3D(0, 0, 0), new Vec3D(0, 0, 1), Math.PI / 2);
                        if (projectSide == BoardAssemblyProjectionSide.Right)
                            viewSideDirection.SetRotate(new Point3D(0, 0, 0), new Vec3D(0, 0, 1), -Math.PI / 2);
                        // The -90° tilt about X is multiplied into the transform before the Z
                        // turn.
                        using (var newUp = new Transform())
                        {
                            newUp.SetRotate(new Point3D(0, 0, 0), new Vec3D(1, 0, 0), -Math.PI / 2);
                            transform.Multiply(newUp);
                        }
                        transform.Multiply(viewSideDirection);
                    }
                }
                // Front and Back only need the -90° tilt about X; SetRotate replaces the
                // still-identity transform instead of multiplying.
                if (projectSide == BoardAssemblyProjectionSide.Front || projectSide == BoardAssemblyProjectionSide.Back)
                {
                    transform.SetRotate(new Point3D(0, 0, 0), new Vec3D(1, 0, 0), -Math.PI / 2);
                }

                // Changes the wire passed in, so the caller's wire is no longer in model
                // coordinates afterwards.
                context.ShapeManager.TransformShape(wire, transform);
            }

            var result = new DrawingContour();
            // Samples the wire with parameter 0.01; the polygon is disposed once its points have
            // been copied.
            using (var contour = wire.GetPolygon(0.01))
            {
                var segments = new List<DrawingPolySegment>();
                // Every polygon point except the last becomes a straight-line segment, with
                // millimetres converted to points and Z dropped. A polygon of 5 points therefore
                // yields 4 segments.
                for (int i = 0; i < contour.Count - 1; i++)
                {
                    var segment = new DrawingPolySegment
                    {
                        Kind = PolySegmentKind.Line,
                        Point = new Point(measurementUnitsService.MmsToPoints(contour[i].X()), measurementUnitsService.MmsToPoints(contour[i].Y()))
                    };
                    segments.Add(segment);
                }
                result.Segments = segments;
            }
            return result;
        }
        
        /// <summary>
        /// Walks every face of the shape and keeps only valid planar faces that lie in the cut
        /// plane, that is the faces produced by the cut. Each valid wire of such a face becomes one
        /// contour. Faces that are curved, invalid or off the plane contribute nothing, so a shape
        /// the plane misses yields an empty list.
        /// </summary>
        private List<DrawingContour> BuildSectionContours(SectionProjectionContextBase context, OCCShape baseShape, BoardAssemblyProjectionSide projectSide, GeomPlane cutPlane)
        {
            var result = new List<DrawingContour>();

            using (var explorer = new OCCShape_Explorer(baseShape, OCCShapeType._2D_FACE))
            {
                while (explorer.More())
                {
                    using (var face = context.ShapeManager.ToFace(explorer.Current()))
                    {
                        // The surface type is checked before GetGeomPlane is called, so only
                        // planar faces are asked for a plane.
                        if (context.ShapeManager.IsValid(face) && face.GetOCCSurfaceType() == OCCSurfaceType.PLANE_TYPE)
                        {
                            using (var facePlane = face.GetGeomPlane())
                            {
                                // cutPlane must be in the same coordinates as the shape. Callers
                                // pass it already translated by the board origin, because the
                                // shapes were translated too.
                                if (facePlane.IsCoplanar(cutPlane))
                                {
                                    using (var wireExplorer = new OCCShape_Explorer(face, OCCShapeType._1D_WIRE))
                                    {
                                        while (wireExplorer.More())
                                        {
                                            using (var wire = context.ShapeManager.ToWire(wireExplorer.Current()))
                                            {
                                                // Invalid wires are skipped, but the explorer still
                                                // advances so the remaining wires are visited.
                                                if (context.ShapeManager.IsValid(wire))
                                                    result.Add(BuidDrawingContur(context, projectSide, wire));
                                            }
                                            wireExplorer.Next();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    explorer.Next();
                }
            }
            return result;
        }
    
        /// <summary>
        /// Builds the section drawing for the board and components and stores it on the context's
        /// section information. It relies on GetSectionProjection having filled ReadyBaseShape,
        /// ReadyBoardShape and ReadyComponentShapes first.
        /// </summary>
        private void GetSectionContours(SectionProjectionContext context, BoardAssemblyProjectionSide projectSide, GeomPlane cutPlane)
        {
            var sectionDrawing = new BoardSectionDrawing();
            // The outline lines come from the cut base shape, while the contours come from the
            // separately cut board and component shapes.
            sectionDrawing.ProjectionData = BuildProjectionDrawingData(context.ReadyBaseShape, projectSide);
            // With an invalid board shape BoardSectionContours is left unassigned rather than
            // empty.
            if(context.ShapeManager.IsValid(context.ReadyBoardShape))
                sectionDrawing.BoardSectionContours = BuildSectionContours(context, context.ReadyBoardShape, projectSide, cutPlane);
            sectionDrawing.ComponentSectionContours = new Dictionary<string, IEnumerable<DrawingContour>>();
            // Several labels can give the same designator; only the first one builds contours, and
            // later ones are skipped by the ContainsKey checks.
            foreach (var itemLabel in context.VisibleComponentModelLabelNames)
            {
                string designator = BoardOCCDocUtils.GetDesignatorFromCompLabelName(itemLabel);
                // When the ready shape exists but is invalid, no entry is written, so that
                // designator is missing from the dictionary. This differs from the case below,
                // where an empty list is stored.
                if(context.ReadyComponentShapes.ContainsKey(designator) && !sectionDrawing.ComponentSectionContours.ContainsKey(designator))
                {
                    var shape = context.ReadyComponentShapes[designator];
                    if (context.ShapeManager.IsValid(shape))
                    {
                        sectionDrawing.ComponentSectionContours[designator] = BuildSectionContours(context, shape, projectSide, cutPlane);
                    }
                }
                else if (!sectionDrawing.ComponentSectionContours.ContainsKey(designator))
                {
                    // A visible component with no cut shape still gets an entry, with no contours.
                    sectionDrawing.ComponentSectionContours[designator] = Enumerable.Empty<DrawingContour>();
                }
            }
            context.SectionInformation.SectionDrawing = sectionDrawing;
        }

        /// <summary>
        /// Converts an offset measured in the same coordinate space as the board origin into a
        /// board-relative coordinate in points. It subtracts origin X for Horizontal mode and
        /// origin Y otherwise; for example an offset of 500 with origin X 100 gives 400.
        /// </summary>
        private double GetCuttingLinePosition(Point boardOrigin, double cuttingLineOffset, BoardSectionPositioningMode positioningMode)
        {
            if (positioningMode == BoardSectionPositioningMode.Horizontal)
                return cuttingLineOffset - boardOrigin.X;
            return cuttingLineOffset - boardOrigin.Y;
        }

        /// <summary>
        /// Translates by the board origin converted to millimetres with no Z shift; the caller owns
        /// and must dispose the transform.
        /// </summary>
        private Transform GetBoardTransform(Point boardOrigin)
        {
            var result = new Transform();
            result.SetTranslate(new Vec3D(measurementUnitsService.PointsToMms(boardOrigin.X), measurementUnitsService.PointsToMms(boardOrigin.Y), 0));
            return result;
        }

        private void ApplyBoardTransform(ShapeManager shapeManager, OCCShape shape, Point boardOrigin)
        {
            using (var transform = GetBoardTransform(boardOrigin))
                shapeManager.TransformShape(shape, transform);
        }

        /// <summary>
        /// Builds a plane perpendicular to X (Horizontal mode) or Y (Vertical mode) at the
        /// board-relative offset in millimetres. Its direction points toward negative X or Y, or
        /// positive when flipViewDirection is set. Any other mode throws.
        /// </summary>
        private GeomPlane GetCuttingPlane(Point boardOriginInPoints, double cuttingLineOffset, BoardSectionPositioningMode positioningMode, bool flipViewDirection)
        {
            Point3D position = null;
            Vec3D viewDirection = null;
            try
            {
                double cuttingLinePosition = this.GetCuttingLinePosition(boardOriginInPoints, cuttingLineOffset, positioningMode);
                // The position is worked out in points and converted only afterwards, so the
                // subtraction in GetCuttingLinePosition happens in a single unit.
                cuttingLinePosition = measurementUnitsService.PointsToMms(cuttingLinePosition);
                // Horizontal mode places the plane at x = position; for example 400 points
                // converted to mm gives the point (mm, 0, 0) with direction (-1, 0, 0).
                if (positioningMode == BoardSectionPositioningMode.Horizontal)
                {
                    position = new Point3D(cuttingLinePosition, 0, 0);
                    viewDirection = flipViewDirection ? new Vec3D(1, 0, 0) : new Vec3D(-1, 0, 0);
                }
                else if (positioningMode == BoardSectionPositioningMode.Vertical)
                {
                    position = new Point3D(0, cuttingLinePosition, 0);
                    viewDirection = flipViewDirection ? new Vec3D(0, 1, 0) : new Vec3D(0, -1, 0);
                }
                else
                {
                    // Reached only for a positioning mode that is neither Horizontal nor Vertical.
                    throw new System.Exception();
                }
                return new GeomPlane(position, viewDirection);
            }
            finally
            {
                // The temporary point and vector are disposed in every case, including the
                // throwing branch where they are still null.
                position?.Dispose();
                viewDirection?.Dispose();
            }
        }

        /// <summary>
        /// Cuts every solid of baseShape in turn with the three half-spaces, using Common
        /// operations, and collects the surviving pieces into a new compound. Finally it translates
        /// the compound by the board origin. A solid is dropped as soon as one intermediate result
        /// is invalid. The caller owns the returned compound.
        /// </summary>
        private OCCShape BuildSectionShape(ShapeManager shapeManager, OCCShape baseShape, GeomPlane cutPlane, GeomPlane startOffsetPlane, GeomPlane endOffsetPlane, Point boardOrigin)
        {
            var result = shapeManager.CreateCompound();
            var cutHalfSpace = shapeManager.CreateHalfSpace(cutPlane);
            var startHalfSpace = shapeManager.CreateHalfSpace(startOffsetPlane);
            var endHalfSpace = shapeManager.CreateHalfSpace(endOffsetPlane);
            // The explorer is created outside a using statement so it can be disposed in the same
            // finally block as the half-spaces.
            var explorer = new OCCShape_Explorer(baseShape, OCCShapeType._3D_SOLID);
            try
            {
                while (explorer.More())
                {
                    using (var solid = explorer.Current())
                    {
                        // Each intersection narrows the solid further, and each intermediate shape
                        // is disposed as soon as the next one is built.
                        using (var shape = shapeManager.CreateBoolShape(solid, cutHalfSpace, BooleanOperation.Common))
                        {
                            if (shapeManager.IsValid(shape))
                            {
                                using (var shape2 = shapeManager.CreateBoolShape(shape, startHalfSpace, BooleanOperation.Common))
                                {
                                    if (shapeManager.IsValid(shape2))
                                    {
                                        using (var shape3 = shapeManager.CreateBoolShape(shape2, endHalfSpace, BooleanOperation.Common))
                                        {
                                            if(shapeManager.IsValid(shape3))
                                                shapeManager.AddToMainShape(result, shape3);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    explorer.Next();
                }
                // The cutting planes are built in board-relative coordinates, so the translation
                // is applied only after all cuts are done.
                ApplyBoardTransform(shapeManager, result, boardOrigin);
            }
            finally
            {
                // The half-spaces and explorer are released even when a boolean operation throws;
                // the compound itself is not, and is lost in that case.
                cutHalfSpace.Dispose();
                startHalfSpace.Dispose();
                endHalfSpace.Dispose();
                explorer.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Gives the perpendicular mode used for the start and end limiting planes; any value other
        /// than Horizontal maps to Horizontal.
        /// </summary>
        private BoardSectionPositioningMode RotatePositioningMode(BoardSectionPositioningMode source)
        {
            if (source == BoardSectionPositioningMode.Horizontal)
                return BoardSectionPositioningMode.Vertical;
            return BoardSectionPositioningMode.Horizontal;
        }

        /// <summary>
        /// Start limit along the axis perpendicular to the cut: board bottom minus the display
        /// start offset in Horizontal mode, otherwise board right minus the display end offset.
        /// </summary>
        private double GetStartPointOffset(SectionProjectionContextBase context)
        {
            if (context.BaseItem.PositioningMode == BoardSectionPositioningMode.Horizontal)
                return context.BoardBounds.Bottom - context.BaseItem.DisplayStartPointOffset;
            return context.BoardBounds.Right - context.BaseItem.DisplayEndPointOffset;
        }

        /// <summary>
        /// End limit: board top plus the display end offset in Horizontal mode, otherwise board
        /// left plus the display start offset.
        /// </summary>
        private double GetEndPointOffset(SectionProjectionContextBase context)
        {
            if (context.BaseItem.PositioningMode == BoardSectionPositioningMode.Horizontal)
                return context.BoardBounds.Top + context.BaseItem.DisplayEndPointOffset;
            return context.BoardBounds.Left + context.BaseItem.DisplayStartPointOffset;
        }

        /// <summary>
        /// Chooses the view side from mode and flip: Horizontal gives Left when flipped and Right
        /// when not; any other mode gives Front when flipped and Back when not.
        /// </summary>
        private BoardAssemblyProjectionSide GetProjectionSide(BoardSectionPositioningMode positioningMode, bool flipViewDirection)
        {
            var result = BoardAssemblyProjectionSide.Left;
            if (positioningMode == BoardSectionPositioningMode.Horizontal)
            {
                result = BoardAssemblyProjectionSide.Left;
                if (!flipViewDirection)
                    result = BoardAssemblyProjectionSide.Right;
            }
            else
            {
                result = BoardAssemblyProjectionSide.Back;
                if (flipViewDirection)
                    result = BoardAssemblyProjectionSide.Front;
            }
            return result;
        }

        /// <summary>
        /// Cuts the board, every component and the base shape with the same three planes and stores
        /// the results on the context. It then builds the section drawing from them. fullReady must
        /// not be null; it is set and the context disposed whatever the outcome.
        /// </summary>
        public void GetSectionProjection(SectionProjectionContext context, ManualResetEvent fullReady)
        {
            try
            {
                double startPointOffset = GetStartPointOffset(context);
                double endPointOffset = GetEndPointOffset(context);
                
                // The cut plane follows the item's own mode and flip, so its direction decides
                // which side of the cut is kept and viewed.
                var cutPlane = GetCuttingPlane(context.BoardOrigin, context.Item.CuttingLineOffset, context.Item.PositioningMode, context.Item.FlipViewDirection);
                // The start and end planes use the perpendicular mode with opposite flips, so they
                // face opposite directions and together bound the section's extent along the cut
                // line.
                var startOffsetPlane = GetCuttingPlane(context.BoardOrigin, startPointOffset, RotatePositioningMode(context.Item.PositioningMode), false);
                var endOffsetPlane = GetCuttingPlane(context.BoardOrigin, endPointOffset, RotatePositioningMode(context.Item.PositioningMode), true);
                try
                {
                    // The same mode and flip that oriented the cut plane choose the drawing side,
                    // keeping the plane's direction and the view consistent.
                    var projectSide = GetProjectionSide(context.Item.PositioningMode, context.Item.FlipViewDirection);

                    // All three kinds of shape are cut before contours are built, because
                    // GetSectionContours reads the Ready shapes from the context.
                    context.ReadyBoardShape = BuildSectionShape(context.ShapeManager, context.BoardShape, cutPlane, startOffsetPlane, endOffsetPlane, context.BoardOrigin);
                    // Iterates a copy of the keys taken before the loop starts, and writes each
                    // result into ReadyComponentShapes under the same key.
                    foreach (var compLabel in context.ComponentShapes.Keys.ToArray())
                    {
                        context.ReadyComponentShapes[compLabel] = BuildSectionShape(context.ShapeManager, context.ComponentShapes[compLabel], cutPlane, startOffsetPlane, endOffsetPlane, context.BoardOrigin);
                    }
                    context.ReadyBaseShape = BuildSectionShape(context.ShapeManager, context.BaseShape, cutPlane, startOffsetPlane, endOffsetPlane, context.BoardOrigin);
                    
                    // The cut plane is moved by the same board-origin translation as the shapes,
                    // so the coplanarity test in BuildSectionContours compares like with like.
                    using (var transform = GetBoardTransform(context.BoardOrigin))
                        GetSectionContours(context, projectSide, cutPlane.Transformed(transform));
                }
                finally
                {
                    cutPlane.Dispose();
                    startOffsetPlane.Dispose();
                    endOffsetPlane.Dispose();
                }
            }
            finally
            {
                // The event is set before the context is disposed.
                fullReady.Set();
                context.Dispose();
            }
        }

        /// <summary>
        /// Same plane construction and cutting as GetSectionProjection, applied to a single MBA
        /// shape. It stores a new MbaSectionInformation with the projection lines and the contours
        /// on the cut plane. The cut shape and the translated plane are disposed within the call.
        /// </summary>
        public void GetMbaSectionProjection(MbaSectionProjectionContext context, ManualResetEvent fullReady)
        {
            try
            {
                double startPointOffset = GetStartPointOffset(context);
                double endPointOffset = GetEndPointOffset(context);
                
                var cutPlane = GetCuttingPlane(context.BoardOrigin, context.Item.CuttingLineOffset, context.Item.PositioningMode, context.Item.FlipViewDirection);
                var startOffsetPlane = GetCuttingPlane(context.BoardOrigin, startPointOffset, RotatePositioningMode(context.Item.PositioningMode), false);
                var endOffsetPlane = GetCuttingPlane(context.BoardOrigin, endPointOffset, RotatePositioningMode(context.Item.PositioningMode), true);
                try
                {
                    var projectSide = GetProjectionSide(context.Item.PositioningMode, context.Item.FlipViewDirection);

                    // The cut shape is used only inside this block; only the derived lines and
                    // contours survive on the context.
                    using (OCCShape shape = BuildSectionShape(context.ShapeManager, context.MbaShape, cutPlane, startOffsetPlane, endOffsetPlane, context.BoardOrigin))
                    {
                        // Both the translation and the translated plane are disposed at the end of
                        // the block.
                        using (var transform = GetBoardTransform(context.BoardOrigin))
                        using (var cutPlaneTransformed = cutPlane.Transformed(transform))
                        {
                            context.SectionInformation = new MbaSectionInformation();
                            context.SectionInformation.ProjectionData = BuildProjectionDrawingData(shape, projectSide);
                            // An invalid cut shape still gets projection data, but
                            // MbaSectionContours stays unassigned.
                            if (context.ShapeManager.IsValid(shape))
                            {
                                context.SectionInformation.MbaSectionContours = BuildSectionContours(context, shape, projectSide, cutPlaneTransformed);
                            }
                        }
                    }
                }
                finally
                {
                    cutPlane.Dispose();
                    startOffsetPlane.Dispose();
                    endOffsetPlane.Dispose();
                }
            }
            finally
            {
                fullReady.Set();
                context.Dispose();
            }
        }

        /// <summary>
        /// Projects the whole shape onto the context's side and records lines and bound on the
        /// context; CompleteFullProjection copies them to their destination later.
        /// </summary>
        public void GetFullProjection(FullProjectionContext context, ManualResetEvent fullReady)
        {
            try
            {
                context.DrawingLines = ProjectionByOCC.ProjectOccShape(measurementUnitsService, context.Shape, context.ProjectSide);
                context.Bound = ProjectionByOCC.GetDrawingLinesBound(context.DrawingLines);
            }
            finally
            {
                fullReady.Set();
                context.Dispose();
            }
        }

        /// <summary>
        /// Copies the results of GetFullProjection into ProjectData. It is meant to follow that
        /// call, since the fields are assigned only when projection succeeded.
        /// </summary>
        public void CompleteFullProjection(FullProjectionContext context)
        {
            context.ProjectData.DrawingLines = context.DrawingLines;
            context.ProjectData.Bound = context.Bound;
        }

        /// <summary>
        /// Lines come from the full shape, but the bound is built from the component and board
        /// projections separately.
        /// </summary>
        public void GetComponentProjection(ComponentProjectionContext context, ManualResetEvent fullReady)
        {
            try
            {
                context.DrawingLines = ProjectionByOCC.ProjectOccShape(measurementUnitsService, context.FullShape, context.Projection.ViewSide);
                List<DrawingLine> boardLinePolys = ProjectionByOCC.ProjectOccShape(measurementUnitsService, context.BoardShape, context.Projection.ViewSide);
                // The component is projected a second time on its own only to get its bounds;
                // those lines are not kept.
                Rect componentBound = ProjectionByOCC.GetDrawingLinesBound(ProjectionByOCC.ProjectOccShape(measurementUnitsService, context.ComponentShape, context.Projection.ViewSide));
                Rect boardBound = ProjectionByOCC.GetDrawingLinesBound(boardLinePolys);
                // Horizontal extent comes from the component alone, vertical extent covers both
                // component and board. For example component 10..30 by 5..20 with board 0..50
                // vertically gives the rectangle (10,0)-(30,50).
                context.Bound = new Rect(
                    new Point(componentBound.Left, Math.Min(componentBound.Top, boardBound.Top)),
                    new Point(componentBound.Right, Math.Max(componentBound.Bottom, boardBound.Bottom)));
            }
            finally
            {
                fullReady.Set();
                context.Dispose();
            }
        }

        /// <summary>
        /// Unlike GetComponentProjection, uses only the component shape for both the lines and the
        /// bound, with no board involved.
        /// </summary>
        public void GetHarnessComponentProjection(ComponentProjectionContext context, ManualResetEvent fullReady)
        {
            try
            {
                context.DrawingLines = ProjectionByOCC.ProjectOccShape(measurementUnitsService, context.ComponentShape, context.Projection.ViewSide);
                context.Bound = ProjectionByOCC.GetDrawingLinesBound(context.DrawingLines);
            }
            finally
            {
                fullReady.Set();
                context.Dispose();
            }
        }

        /// <summary>
        /// Copies lines and bound computed by GetComponentProjection or
        /// GetHarnessComponentProjection onto the component's projection object, after the worker's
        /// event has been set.
        /// </summary>
        public void CompleteComponentProjection(ComponentProjectionContext context)
        {
            context.Projection.DrawingLines = context.DrawingLines;
            context.Projection.Bound = context.Bound;
        }
    }
}
