/*
 * Lets a drawing page show, select and edit three kinds of document item: straight lines, circles
 * and pictures. Each renderer wraps one item, rebuilds its control points and control location
 * through OnGeometryChanged (from the constructor and from the item's change events), and draws it
 * through a DrawingContextWrapper. Editing works as a round trip: ControlPoints hands out the
 * handles, the editor moves them and marks some Active, and ApplyControlPointLocations writes the
 * result back into the item. Line and circle renderers also listen to document options, and every
 * renderer detaches its handlers in Dispose.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows.Media;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Renders a two-point line and turns its two handles back into start and end points.
    /// </summary>
    internal class LineDrawingItemRenderer : DrawingItemRendererBase
    {
        /// <summary>
        /// Index 0 holds StartPoint and index 1 holds EndPoint; rebuilt on every OnGeometryChanged.
        /// </summary>
        private ControlPointData[] controlPoints;

        public LineDrawingItemRenderer(LineDocumentItem line, IDrawingPageRenderer pageRenderer)
            : base(line, pageRenderer)
        {
            Line = line;

            // Runs before the handlers are attached, so ControlPoints and ControlLocation are
            // valid from construction on.
            OnGeometryChanged(true);

            Line.PropertyChanged += Line_PropertyChanged;
            Line.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
        }

        private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the LineStyleSettings option matters here; any other document option leaves the
            // line alone.
            if(e.PropertyName == "LineStyleSettings")
            {
                // A line whose style sets neither a dash pattern preset id nor a thickness preset
                // id is not refreshed when those settings change.
                if(Line.LineStyle.DashPatternPresetId != null || Line.LineStyle.ThicknessPresetId != null)
                {
                    OnGeometryChanged(true);
                }
            }
        }

        public override DrawingDocumentItem DrawingItem => Line;

        public LineDocumentItem Line { get; private set; }

        /// <summary>
        /// Refreshes the base state first, then the handles, then ControlLocation, so both follow
        /// the current end points.
        /// </summary>
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            UpdateControlPoints();
            UpdateControlLocation();
        }

        public override void RenderToWrapper(DrawingContextWrapper context)
        {
            // The translate by the canvas Y of page origin, followed by the (1, -1) scale, flips
            // the Y axis so the item can be drawn in page coordinates; a page point with Y 0 lands
            // on positionOfZero.Y.
            Point positionOfZero = PageRenderer.PointOnPageToCanvas(new Point(0, 0));

            using(context.PushItemTransform(new TranslateTransform(0, positionOfZero.Y)))
            using(context.PushItemTransform(new ScaleTransform(1, -1)))
            {
                context.DrawSnapPoint(Line.StartPoint, SnapConsts.StartPoint);
                context.DrawSnapPoint(Line.EndPoint, SnapConsts.EndPoint);
                // The plain average, as GetAlignmentPoints uses, so negative coordinates keep their sign.
                Point middlePoint = new Point((Line.EndPoint.X + Line.StartPoint.X) / 2, (Line.EndPoint.Y + Line.StartPoint.Y) / 2);
                context.DrawSnapPoint(middlePoint, SnapConsts.MidPoint, snapGroup: string.Empty, DrawingSnapDesignation.LineCenter);

                // Do not put start and end snap points (keep only mid one)
                using(context.ProcessSnapItem(SnapConsts.Line, groupName: string.Empty, mode: SnapRenderingMode.SkipLinePoints))
                {
                    context.DrawLine(Line.StartPoint, Line.EndPoint, Line.LineStyle,
                                           startLineCap: PenLineCap.Round, endLineCap: PenLineCap.Round);
                }
            }

            // This second line is drawn in canvas coordinates outside the flipped transforms, so
            // both ends go through PointOnPageToCanvas; it is drawn only when IsScreen is true.
            if(context.IsScreen)
            {
                // Draw hit test area - necessary for click detection
                LineStyle hitTestLineStyle = new LineStyle();
                hitTestLineStyle.Color = HitTestColor;
                hitTestLineStyle.Thickness = HitTestThickness;

                context.DrawLine(PageRenderer.PointOnPageToCanvas(Line.StartPoint), PageRenderer.PointOnPageToCanvas(Line.EndPoint),
                                           hitTestLineStyle,
                                           startLineCap: PenLineCap.Round, endLineCap: PenLineCap.Round);
            }
        }

        /// <summary>
        /// Looks up the snap named by the anchor among this item's possible snap targets; a null
        /// anchor passes a null name.
        /// </summary>
        public override DrawingSnapPrimitive GetTransformedSnapToPage(SnapAnchor anchor)
        {
            DrawingItemSnapTargets snapCollection = GetPossibleSnapTargets();

            return snapCollection.FindNamedSnap(anchor?.Snap);
        }

        private void UpdateControlLocation()
        {
            // Rect from two points spans both corners whatever their order: start (10, 5) and end
            // (2, 8) give X 2, Y 5, width 8, height 3, so ControlLocation is (2, 5).
            Rect bounds = GetBounds();
            ControlLocation = bounds.TopLeft;
        }

        private void Line_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only end points and line style rebuild the geometry; other property changes are
            // ignored.
            if(e.PropertyName == nameof(LineDocumentItem.StartPoint) ||
                e.PropertyName == nameof(LineDocumentItem.EndPoint) ||
                e.PropertyName == nameof(LineDocumentItem.LineStyle))
            {
                OnGeometryChanged(true);
            }

        }

        protected override void Dispose(bool disposing)
        {
            // The null check makes a repeated Dispose skip the unsubscribing, which must happen
            // before Line is cleared.
            if(disposing && Line != null)
            {
                Line.PropertyChanged -= Line_PropertyChanged;
                Line.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
                Line = null;
            }

            base.Dispose(disposing);
        }

        protected override void UpdateControlPoints()
        {
            controlPoints = new ControlPointData[]
            {
                new ControlPointData() { Index = 0, Location = Line.StartPoint },
                new ControlPointData() { Index = 1, Location = Line.EndPoint },
            };

            OnControlPointsChanged();
        }

        /// <summary>
        /// Returns a new array on each call, so an editor that changes it does not replace the
        /// stored handles.
        /// </summary>
        public override ControlPointData[] ControlPoints => controlPoints.ToArray();

        public override void ApplyControlPointLocations(ControlPointData[] points)
        {
            // Inactive handles are skipped, and indices other than 0 and 1 are ignored.
            foreach(var p in points.Where(x => x.Active))
            {
                if(p.Index == 0)
                {
                    Line.StartPoint = p.Location;
                }
                else if(p.Index == 1)
                {
                    Line.EndPoint = p.Location;
                }
            }
        }

        public override Rect GetBounds()
        {
            // Same two-point Rect as in UpdateControlLocation, so a reversed line still gives a
            // positive width and height.
            return new Rect(Line.StartPoint, Line.EndPoint);
        }

        public override AlignmentPoint[] GetAlignmentPoints()
        {
            return new[]
            {
                new AlignmentPoint
                {
                    // Both end points align as edges and the midpoint as the center.
                    AlignmentType = Contracts.AlignmentType.Edge,
                    Point = Line.StartPoint
                },
                new AlignmentPoint
                {
                    AlignmentType = Contracts.AlignmentType.Edge,
                    Point = Line.EndPoint
                },
                new AlignmentPoint
                {
                    AlignmentType = Contracts.AlignmentType.Center,
                    Point = new Point((Line.StartPoint.X + Line.EndPoint.X)/2,
                                             (Line.StartPoint.Y + Line.EndPoint.Y)/2)
                }
            };
        }

        /// <summary>
        /// One indicator spanning the two end points.
        /// </summary>
        public override SelectionIndicatorPrimitive[] SelectionIndicators => new[]
        {
            new SelectionIndicatorPrimitive { Points = new[] { Line.StartPoint, Line.EndPoint } },
        };
    }

    /// <summary>
    /// Renders a circle with an optional fill and edits it through a center handle and a radius
    /// handle.
    /// </summary>
    internal class CircleDrawingItemRenderer : DrawingItemRendererBase
    {
        /// <summary>
        /// Index 0 is the center and index 1 the point at Radius to the right of it.
        /// </summary>
        private ControlPointData[] controlPoints;

        public CircleDrawingItemRenderer(CircleDocumentItem circle, IDrawingPageRenderer pageRenderer)
            : base(circle, pageRenderer)
        {
            Circle = circle;

            OnGeometryChanged(true);

            Circle.PropertyChanged += Line_PropertyChanged;
            Circle.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
        }

        private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same preset rule as for lines: only a circle whose line style names a preset is
            // refreshed.
            if(e.PropertyName == "LineStyleSettings")
            {
                if(Circle.LineStyle.DashPatternPresetId != null || Circle.LineStyle.ThicknessPresetId != null)
                {
                    OnGeometryChanged(true);
                }
            }
        }

        public override DrawingDocumentItem DrawingItem => Circle;

        public CircleDocumentItem Circle { get; private set; }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            UpdateControlPoints();
            UpdateControlLocation();
        }

        public override void RenderToWrapper(DrawingContextWrapper context)
        {
            // Same Y flip as the line renderer, so Center and Radius stay in page coordinates.
            Point positionOfZero = PageRenderer.PointOnPageToCanvas(new Point(0, 0));

            using(context.PushItemTransform(new TranslateTransform(0, positionOfZero.Y)))
            using(context.PushItemTransform(new ScaleTransform(1, -1)))
            {
                var geometry = context.CreateStreamGeometry();
                // Both radii equal Radius, so the ellipse is a circle around Center.
                geometry.AddEllipse(Circle.Center, new Size(Circle.Radius, Circle.Radius), true);

                // A null fill or a fully transparent color gives no fill; otherwise a clone is
                // drawn, so changes made below never reach the item's own FillStyle.
                FillStyle fillStyle = Circle.FillStyle == null || Circle.FillStyle.Color.A == 0 ? null : Circle.FillStyle.Clone();

                // On WPF the cloned fill's rotation is increased by 90 degrees.
                if(context.IsWpf && fillStyle != null)
                    fillStyle.Rotation += 90;

                using(context.ProcessSnapItem(SnapConsts.Circle, boundsDesignation: DrawingSnapDesignation.None))
                {
                    geometry.Draw(Circle.LineStyle, fillStyle);
                }

                // Draw hit test area - necessary for click detection
                var lineStyle = new LineStyle()
                {
                    Color = DrawingItemRendererBase.HitTestColor,
                    Thickness = Circle.LineStyle.Thickness + DrawingItemRendererBase.HitTestThickness,
                };

                // The hit test outline is drawn on every context, inside the flipped transforms,
                // and is HitTestThickness wider than the visible line.
                geometry.Draw(lineStyle, null);
            }
        }

        /// <summary>
        /// Same named-snap lookup as the line renderer.
        /// </summary>
        public override DrawingSnapPrimitive GetTransformedSnapToPage(SnapAnchor anchor)
        {
            DrawingItemSnapTargets snapCollection = GetPossibleSnapTargets();

            DrawingSnapPrimitive transformed = snapCollection.FindNamedSnap(anchor?.Snap);

            return transformed;
        }

        private void UpdateControlLocation()
        {
            Rect bounds = CalculateBoundsImpl();
            ControlLocation = bounds.TopLeft;
        }

        private void Line_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Geometry is rebuilt for every property change; only Center, Radius, LineStyle and
            // FillStyle pass true as invalidate.
            bool alteringGeometry = true;

            switch(e.PropertyName)
            {
                case nameof(CircleDocumentItem.Center):
                case nameof(CircleDocumentItem.Radius):
                case nameof(CircleDocumentItem.LineStyle):
                case nameof(CircleDocumentItem.FillStyle):
                    break;
                default:
                    alteringGeometry = false;
                    break;
            }

            OnGeometryChanged(alteringGeometry);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && Circle != null)
            {
                // Handlers are detached before Circle is cleared; a second Dispose skips this
                // block.
                Circle.PropertyChanged -= Line_PropertyChanged;
                Circle.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
                Circle = null;
            }

            base.Dispose(disposing);
        }

        protected override void UpdateControlPoints()
        {
            controlPoints = new ControlPointData[]
            {
                new ControlPointData() { Index = 0, Location = Circle.Center },
                new ControlPointData() { Index = 1, Location = Circle.Center + new Vector(Circle.Radius, 0) },
            };

            OnControlPointsChanged();
        }

        public override ControlPointData[] ControlPoints => controlPoints.ToArray();

        public override void ApplyControlPointLocations(ControlPointData[] points)
        {
            // Index 0 moves the center and index 1 sets the radius to the handle's distance from
            // the center: a handle dragged to (3, 4) around (0, 0) gives radius 5. The center used
            // is whatever it holds at that moment, so the order of the points in the array matters
            // when both are active.
            foreach(var p in points.Where(x => x.Active))
            {
                if(p.Index == 0)
                {
                    Circle.Center = p.Location;
                }
                else if(p.Index == 1)
                {
                    Circle.Radius = (Circle.Center - p.Location).Length;
                }
            }
        }

        private Rect CalculateBoundsImpl()
        {
            double r = Circle.Radius;
            // Center (10, 10) and radius 4 give the square X 6, Y 6, width 8, height 8.
            return new Rect(Circle.Center.X - r, Circle.Center.Y - r, r * 2, r * 2);
        }

        public override Rect GetBounds()
        {
            return CalculateBoundsImpl();
        }

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                // The arc's start, middle and end all use this rightmost point, and Radius gives
                // its size.
                Point p = Circle.Center + new Vector(Circle.Radius, 0);
                return new[]
                {
                    new SelectionIndicatorPrimitive
                    {
                        Type = SelectionIndicatorPrimitiveType.Arc,
                        Arc = new SelectionIndicatorPrimitiveArc
                        {
                            Center = Circle.Center,
                            StartPoint = p,
                            MiddlePoint = p,
                            EndPoint = p,
                            Radius = Circle.Radius,
                        },
                    },
                };
            }
        }

        public override AlignmentPoint[] GetAlignmentPoints()
        {
            // The four edge points are the midpoints of the top, right, left and bottom sides of
            // the bounding square, followed by the center.
            Rect bounds = GetBounds();
            return new[]
            {
                new AlignmentPoint
                {
                    AlignmentType = Contracts.AlignmentType.Edge,
                    Point = new Point(bounds.Left + bounds.Width / 2, bounds.Top)
                },
                new AlignmentPoint
                {
                    AlignmentType = Contracts.AlignmentType.Edge,
                    Point = new Point(bounds.Right, bounds.Top + bounds.Height / 2)
                },
                new AlignmentPoint
                {
                    AlignmentType = Contracts.AlignmentType.Edge,
                    Point = new Point(bounds.Left, bounds.Top + bounds.Height / 2)
                },
                new AlignmentPoint
                {
                    AlignmentType = Contracts.AlignmentType.Edge,
                    Point = new Point(bounds.Left + bounds.Width / 2, bounds.Bottom)
                },
                new AlignmentPoint
                {
                    AlignmentType = Contracts.AlignmentType.Center,
                    Point = Circle.Center
                }
            };
        }
    }

    /// <summary>
    /// Renders a bitmap picture that can be rotated about its center, and edits it through four
    /// corner handles while keeping the bitmap's aspect ratio when asked.
    /// </summary>
    internal class PictureDrawingItemRenderer : DrawingItemRendererBase
    {
        /// <summary>
        /// Filled by composition through the Import attribute; it is used to read the zoom level
        /// while the picture is being created.
        /// </summary>
        [Import]
        private IDrawingDocumentUiService drawingDocumentUiService;

        /// <summary>
        /// Also filled by composition; GetNewBounds uses it to turn 1 mm into the page unit for the
        /// minimal size.
        /// </summary>
        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        /// <summary>
        /// The picture's four corners in page space after rotation, with indices 0 to 3 for top
        /// left, top right, bottom right and bottom left.
        /// </summary>
        private ControlPointData[] controlPoints;

        public PictureDrawingItemRenderer(PictureDocumentItem picture, IDrawingPageRenderer pageRenderer)
            : base(picture, pageRenderer)
        {
            Picture = picture;

            OnGeometryChanged(true);

            if(Picture != null)
            {
                Picture.PropertyChanged += Text_PropertyChanged;

                if(Picture.Document != null)
                {
                    Picture.Document.PropertyChanged += Document_PropertyChanged;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if(disposing && Picture != null)
            {
                Picture.PropertyChanged -= Text_PropertyChanged;

                if(Picture.Document != null)
                {
                    Picture.Document.PropertyChanged -= Document_PropertyChanged;
                }
            }
        }

        public override DrawingDocumentItem DrawingItem => Picture;

        public PictureDocumentItem Picture { get; private set; }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            UpdateControlPoints();
            UpdateControlLocation();
        }

        public override void RenderToWrapper(DrawingContextWrapper context)
        {
            // Both rectangles come from Picture.Rect, because GetBounds returns that rectangle.
            Rect bounds = PageRenderer.RectOnPageToCanvas(GetBounds());
            Rect orientedRect = PageRenderer.RectOnPageToCanvas(Picture.Rect);

            // The rotation is pushed here and popped at the end under the same condition, so the
            // two checks must stay paired.
            if(Picture.Rotation != 0)
            {
                context.PushTransform(GetRotationTransform(bounds));
            }

            if(Picture.Bitmap != null)
            {
                IDisposable frozen = null;
                // If DrawBitmap sets frozen, it is disposed straight after the draw.
                context.DrawBitmap(orientedRect, Picture.Bitmap, ref frozen);

                if(frozen != null)
                    frozen.Dispose();
            }
            else
            {
                // Without a bitmap, an outline with the page border style marks the picture's
                // place.
                context.DrawRectangle(orientedRect, RenderingDefaults.PageBorderLineStyle, RenderingDefaults.TransparentFill);
            }

            if(Picture.InCreation && Picture.Document != null)
            {
                int dashWidth = 3;
                // Dividing by the zoom level keeps this outline at one canvas unit: zoom 2 gives a
                // thickness of 0.5.
                double zoom = drawingDocumentUiService.GetDocumentUi(Picture.Document).GetPageRenderer(Picture.Page).ParentDocumentControl.ZoomLevel;

                var renderingIndicationFill = new LineStyle
                {
                    Color = Colors.Blue,
                    Thickness = 1 / zoom,
                    DashPattern = new double[] { dashWidth, dashWidth }
                };

                context.DrawRectangle(orientedRect, renderingIndicationFill, RenderingDefaults.TransparentFill);
            }
            if(Picture.Rotation != 0)
            {
                context.PopTransform();
            }
        }

        private void UpdateControlLocation()
        {
            Rect bounds = CalculateBoundsImpl();
            ControlLocation = bounds.TopLeft;
        }

        private void Text_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change to MaintainAspectRatio or Bitmap first refits the rectangle to the bitmap's
            // ratio; every property change then rebuilds the geometry.
            if(e.PropertyName == nameof(PictureDocumentItem.MaintainAspectRatio) || e.PropertyName == nameof(PictureDocumentItem.Bitmap))
            {
                MaintainAspectRatio();
            }

            OnGeometryChanged(true);
        }

        private void Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void UpdateControlPoints()
        {
            Rect bounds = GetBounds();

            // The transform rotates by minus Rotation about the center of the rectangle, so its
            // inverse turns the corners of the unrotated Rect into their on-page places.
            RotateTransform rotateTransform = GetRotationTransform(bounds);
            GeneralTransform transform = rotateTransform.Inverse;

            controlPoints = new ControlPointData[]
            {
                new ControlPointData() { Index = 0, Location = transform.Transform(bounds.TopLeft) },
                new ControlPointData() { Index = 1, Location = transform.Transform(bounds.TopRight) },
                new ControlPointData() { Index = 2, Location = transform.Transform(bounds.BottomRight) },
                new ControlPointData() { Index = 3, Location = transform.Transform(bounds.BottomLeft) },
            };

            OnControlPointsChanged();
        }

        public override ControlPointData[] ControlPoints => controlPoints.ToArray();

        private Rect CalculateBoundsImpl()
        {
            return Picture.Rect;
        }

        private RotateTransform GetRotationTransform(Rect bounds)
        {
            // The center of the rectangle: Rect (0, 0, 100, 50) rotates about (50, 25).
            Point rotationCenter = bounds.Location + (Vector)bounds.Size * 0.5;
            return new RotateTransform(-Picture.Rotation, rotationCenter.X, rotationCenter.Y);
        }

        public override Rect GetBounds()
        {
            return Picture.Rect;
        }

        /// <summary>
        /// Takes four handles, sets rotation and Picture.Rect from them, and does nothing if the
        /// count is not four. The copy lets the points be rewritten below without writing into the
        /// caller's array.
        /// </summary>
        public override void ApplyControlPointLocations(ControlPointData[] points)
        {
            ControlPointData[] newPoints = new ControlPointData[points.Length];
            Array.Copy(points, newPoints, points.Length);

            if(newPoints.Length != 4)
            {
                return;
            }

            // When all handles are active, the rotation comes from the signed angle in degrees
            // between the left edge (handle 0 to handle 3) and (0, 1); an edge along (0, 1) gives
            // rotation 0.
            if(newPoints.All(x => x.Active))
            {
                var vector = newPoints[3].Location - newPoints[0].Location;
                Picture.Rotation = -Vector.AngleBetween(vector, new Vector(0, 1));
            }

            Rect newBoundsBeforeRotation;
            if(Picture.MaintainAspectRatio && Picture.Bitmap != null)
            {
                // The handles are turned back into the unrotated frame about the center of their
                // bounds, and the bounds are measured again there.
                newBoundsBeforeRotation = GetNewBounds(newPoints);

                RotateTransform rotateTransform = GetRotationTransform(newBoundsBeforeRotation);

                for(int i = 0; i < newPoints.Length; i++)
                    newPoints[i].Location = rotateTransform.Transform(newPoints[i].Location);

                newBoundsBeforeRotation = GetNewBounds(newPoints);

                // A bitmap with zero height gives an infinite or NaN ratio.
                double aspectRatio = (double)Picture.Bitmap.Width / Picture.Bitmap.Height;

                // The width is set to height times the bitmap ratio. For a 100 by 50 box and ratio
                // 4, changeInWidth is 50, and Inflate makes the box 200 wide.
                if(newBoundsBeforeRotation.Width / newBoundsBeforeRotation.Height != aspectRatio)
                {
                    double changeInWidth = (-newBoundsBeforeRotation.Width + newBoundsBeforeRotation.Height * aspectRatio) / 2;

                    newBoundsBeforeRotation.Inflate(changeInWidth, 0);

                    // The offset undoes half of the growth, so one side stays fixed: with a left
                    // handle (0 or 3) active the right side stays and the left moves, otherwise
                    // the left side stays.
                    if(newPoints[0].Active || newPoints[3].Active)
                    {
                        newBoundsBeforeRotation.Offset(-changeInWidth, 0);
                    }
                    else
                    {
                        newBoundsBeforeRotation.Offset(changeInWidth, 0);
                    }
                }

                // Handles 0 and 2 remain opposite corners, as do 1 and 3, so either diagonal
                // chosen below spans this rectangle.
                newPoints[0].Location = newBoundsBeforeRotation.TopLeft;
                newPoints[1].Location = newBoundsBeforeRotation.BottomLeft;
                newPoints[2].Location = newBoundsBeforeRotation.BottomRight;
                newPoints[3].Location = newBoundsBeforeRotation.TopRight;

                // Turns the corrected corners back into the rotated page frame.
                for(int j = 0; j < newPoints.Length; j++)
                    newPoints[j].Location = rotateTransform.Inverse.Transform(newPoints[j].Location);
            }

            newBoundsBeforeRotation = GetNewBounds(newPoints);
            // Rotates about the center of the new bounds, which takes the chosen diagonal's
            // corners back into the unrotated frame.
            RotateTransform rotTransform = GetRotationTransform(newBoundsBeforeRotation);

            Point topLeft, bottomRight;

            // The diagonal used is the one containing a moved handle; Rect from two points then
            // gives the unrotated rectangle whatever the corner order.
            if(newPoints[0].Active || newPoints[2].Active)
            {
                topLeft = rotTransform.Transform(newPoints[0].Location);
                bottomRight = rotTransform.Transform(newPoints[2].Location);
            }
            else
            {
                topLeft = rotTransform.Transform(newPoints[1].Location);
                bottomRight = rotTransform.Transform(newPoints[3].Location);
            }

            Picture.Rect = new Rect(topLeft, bottomRight);
        }

        private Rect GetNewBounds(ControlPointData[] points)
        {
            // The first active handle picks the diagonal; with no active handle the 0 to 2
            // diagonal is used.
            var lastActivePoint = points.Cast<ControlPointData?>().FirstOrDefault(p => p.Value.Active);
            Rect newBoundsBeforeRotation;

            if(lastActivePoint == null)
            {
                newBoundsBeforeRotation = new Rect(points[0].Location, points[2].Location);
            }
            else
            {
                switch(lastActivePoint.Value.Index)
                {
                    case 0:
                    case 2:
                        newBoundsBeforeRotation = new Rect(points[0].Location, points[2].Location);
                        break;
                    case 1:
                    case 3:
                        newBoundsBeforeRotation = new Rect(points[1].Location, points[3].Location);
                        break;
                    default:
                        // Only indices 0 to 3 are accepted; any other index throws.
                        throw new Exception();
                }
            }

            var minimalSize = measurementUnitsService.MmsToPoints(1);
            // Inflate adds the amount on both sides, so a width w below the minimal size m becomes
            // w + 2m; the height is handled alike.
            newBoundsBeforeRotation.Inflate(newBoundsBeforeRotation.Width < minimalSize ? minimalSize : 0, newBoundsBeforeRotation.Height < minimalSize ? minimalSize : 0);
            return newBoundsBeforeRotation;
        }

        private void MaintainAspectRatio()
        {
            // Without the MaintainAspectRatio flag the rectangle is left as it is.
            if(!Picture.MaintainAspectRatio)
            {
                return;
            }

            // Marking handle 3 active makes ApplyControlPointLocations refit the current handles
            // to the ratio, with the right side held fixed. The rotation is recomputed only if all
            // four handles end up active.
            if(controlPoints?.Length == 4)
            {
                controlPoints[3].Active = true;
                ApplyControlPointLocations(controlPoints);
            }
        }
    }
}
