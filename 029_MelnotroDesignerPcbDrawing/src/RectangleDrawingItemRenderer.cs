/*
 * Draws a rectangle document item on a drawing page and turns drags of its four corner handles
 * back into the item's Rect and Rotation. The constructor listens to the item's property changes
 * and to its document's option changes. Relevant changes go through OnGeometryChanged, which
 * rebuilds the corner control points and ControlLocation from Rect. Rendering mirrors the y axis,
 * rotates about the rect center, and draws the shape, a selection span and eight named snap
 * points, which GetTransformedSnapToPage later finds by name. Dispose removes both handlers the
 * constructor added.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    internal class RectangleDrawingItemRenderer : DrawingItemRendererBase
    {
        /// <summary>
        /// Corner handles in page coordinates, with Index 0 to 3 meaning top-left, top-right,
        /// bottom-right and bottom-left. The array stays null until the first OnGeometryChanged, so
        /// ControlPoints must not be read before the renderer is initialized.
        /// </summary>
        private ControlPointData[] controlPoints;

        public RectangleDrawingItemRenderer(RectangleDocumentItem rectangle, IDrawingPageRenderer pageRenderer)
            : base(rectangle, pageRenderer)
        {
            Rectangle = rectangle;
            Rectangle.PropertyChanged += OnItemPropertyChanged;
            Rectangle.Document.DocumentOptionsChanged += OnItemDocumentOptionsChanged;
        }

        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();
            // The constructor does not compute control points, so this first geometry update is
            // what fills controlPoints.
            OnGeometryChanged(true);
        }

        public override DrawingSnapPrimitive GetTransformedSnapToPage(SnapAnchor anchor)
        {
            // A null anchor passes a null name to FindNamedSnap.
            return GetPossibleSnapTargets().FindNamedSnap(anchor?.Snap);
        }

        protected virtual void OnItemDocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only line style setting changes matter here, and only when the rectangle's style
            // refers to a dash or thickness preset. A style with explicit values does not depend
            // on document settings.
            if (e.PropertyName == "LineStyleSettings")
            {
                if (this.Rectangle.LineStyle.DashPatternPresetId.HasValue || this.Rectangle.LineStyle.ThicknessPresetId.HasValue)
                {
                    this.OnGeometryChanged(true);
                }
            }
        }

        public override DrawingDocumentItem DrawingItem { get { return Rectangle; } }
        public RectangleDocumentItem Rectangle { get; private set; }

        /// <summary>
        /// Rotates by minus Rotation about the center of bounds; for bounds (0,0,10,4) the center
        /// is (5,2). Its inverse places the unrotated corners on the page, and the transform itself
        /// takes dragged handles back into the unrotated frame.
        /// </summary>
        private RotateTransform GetRotationTransform(Rect bounds)
        {
            var center = bounds.Location + ((Vector)bounds.Size) * 0.5;
            return new RotateTransform(-Rectangle.Rotation, center.X, center.Y);
        }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            // Control points are rebuilt before ControlLocation; both read Rect through GetBounds.
            UpdateControlPoints();
            UpdateControlLocation();
        }

        public override void RenderToWrapper(DrawingContextWrapper context)
        {
            // Moves drawing to the canvas position of the page origin, then mirrors y so that page
            // coordinates are drawn upright.
            var offset = PageRenderer.PointOnPageToCanvas(new Point(0, 0));
            using (context.PushItemTransform(new TranslateTransform(offset.X, offset.Y)))
            using (context.PushItemTransform(new ScaleTransform(1, -1)))
            {
                var rect = GetBounds();
                var center = rect.Location + ((Vector)rect.Size) * 0.5;
                // Rotating by plus Rotation matches the inverse used in UpdateControlPoints, so
                // the drawn corners coincide with the handles.
                using (context.PushTransform(new RotateTransform(Rectangle.Rotation, center.X, center.Y)))
                {
                    // A fully transparent fill (alpha 0) draws no fill. The rotation change below
                    // is applied to the Clone result, not to Rectangle.FillStyle.
                    var filsStyle = Rectangle.FillStyle.Color.A == 0 ? null : Rectangle.FillStyle.Clone();
                    // On WPF contexts the fill pattern is turned by 90 degrees plus the item
                    // rotation.
                    if (context.IsWpf && filsStyle != null)
                        filsStyle.Rotation = filsStyle.Rotation + 90 + Rectangle.Rotation;
                    context.DrawRectangle(rect, Rectangle.LineStyle, filsStyle);
                    // A second pass over the same rect with the selection span style and no fill.
                    context.DrawRectangle(rect, RenderingDefaults.SelectionSpanLineStyle, null);
                    // Corners carry no label and no designation; edge midpoints get an empty label
                    // and LineCenter. The SnapConsts names are what FindNamedSnap matches. For
                    // rect (0,0,10,4) the midpoints are (5,0), (10,2), (5,4) and (0,2).
                    context.DrawSnapPoint(rect.TopLeft, SnapConsts.TopLeft, null, DrawingSnapDesignation.None);
                    context.DrawSnapPoint(new Point(rect.Left + rect.Width / 2, rect.Top), SnapConsts.MidTop, string.Empty, DrawingSnapDesignation.LineCenter);
                    context.DrawSnapPoint(rect.TopRight, SnapConsts.TopRight, null, DrawingSnapDesignation.None);
                    context.DrawSnapPoint(new Point(rect.Right, rect.Top + rect.Height / 2), SnapConsts.MidRight, string.Empty, DrawingSnapDesignation.LineCenter);
                    context.DrawSnapPoint(rect.BottomRight, SnapConsts.BottomRight, null, DrawingSnapDesignation.None);
                    context.DrawSnapPoint(new Point(rect.Left + rect.Width / 2, rect.Bottom), SnapConsts.MidBottom, string.Empty, DrawingSnapDesignation.LineCenter);
                    context.DrawSnapPoint(rect.BottomLeft, SnapConsts.BottomLeft, null, DrawingSnapDesignation.None);
                    context.DrawSnapPoint(new Point(rect.Left, rect.Top + rect.Height / 2), SnapConsts.MidLeft, string.Empty, DrawingSnapDesignation.LineCenter);
                }
            }
        }

        protected virtual void UpdateControlLocation()
        {
            var bounds = GetBounds();
            this.ControlLocation = bounds.TopLeft;
        }

        protected virtual void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any other property name is ignored, so changing it neither redraws the item nor
            // moves the handles.
            if (e.PropertyName == "Rect" || e.PropertyName == "LineStyle" || e.PropertyName == "FillStyle" || e.PropertyName == "Rotation")
            {
                OnGeometryChanged(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && Rectangle != null)
            {
                Rectangle.PropertyChanged -= OnItemPropertyChanged;
                Rectangle.Document.DocumentOptionsChanged -= OnItemDocumentOptionsChanged;
            }
        }
        protected override void UpdateControlPoints()
        {
            var bounds = GetBounds();
            // The inverse of the minus-Rotation transform turns by plus Rotation about the center,
            // which puts each unrotated corner where it appears on the page.
            var transform = GetRotationTransform(bounds).Inverse;
            controlPoints = new ControlPointData[]
            {
                new ControlPointData() { Index = 0, Location = transform.Transform(bounds.TopLeft)},
                new ControlPointData() { Index = 1, Location = transform.Transform(bounds.TopRight)},
                new ControlPointData() { Index = 2, Location = transform.Transform(bounds.BottomRight)},
                new ControlPointData() { Index = 3, Location = transform.Transform(bounds.BottomLeft)},
            };
            // Raised after the array is replaced, so listeners read the new handles.
            OnControlPointsChanged();
        }

        /// <summary>
        /// Returns a new array, so a caller that changes it does not touch the stored handles.
        /// </summary>
        public override ControlPointData[] ControlPoints { get { return controlPoints.ToArray(); } }

        public override Rect GetSnapBounds()
        {
            // Axis-aligned box around Rect turned about its center. A 10 by 4 rect at 90 degrees
            // gives a 4 by 10 box with the same center.
            var transform = GetRotationTransform(Rectangle.Rect);
            return transform.TransformBounds(Rectangle.Rect);
        }

        public override Rect GetBounds()
        {
            // The unrotated Rect, unlike GetSnapBounds.
            return Rectangle.Rect;
        }

        public override void ApplyControlPointLocations(ControlPointData[] points)
        {
            // An array of any other length is ignored.
            if (points.Length == 4)
            {
                // When all handles move together, rotation is taken from the left edge
                // (bottom-left minus top-left) measured against (0,1). Top-left (0,0) with
                // bottom-left (0,5) gives 0; bottom-left (5,0) gives -90.
                if (points.All(x => x.Active))
                {
                    var diff = points[3].Location - points[0].Location;
                    Rectangle.Rotation = -Vector.AngleBetween(diff, new Vector(0, 1));
                }
                // Rotation is assigned first because GetRotationTransform reads it. The transform
                // about the new diagonal's center then undoes that rotation, so the opposite
                // corners become an unrotated Rect.
                var matrix = GetRotationTransform(GetNewBounds(points));
                Point tl;
                Point br;
                // An active handle 0 or 2 selects diagonal 0–2; otherwise diagonal 1–3 is used.
                // Rect(Point, Point) takes the minimum and maximum coordinates, so either diagonal
                // yields a normalized rect.
                if (points[0].Active || points[2].Active)
                {
                    tl = matrix.Transform(points[0].Location);
                    br = matrix.Transform(points[2].Location);
                }
                else
                {
                    tl = matrix.Transform(points[1].Location);
                    br = matrix.Transform(points[3].Location);
                }
                Rectangle.Rect = new Rect(tl, br);
            }
        }

        private Rect GetNewBounds(ControlPointData[] points)
        {
            // Casting to nullable lets FirstOrDefault return null when no handle is active. The
            // first active handle's Index picks the diagonal, and when none is active the code
            // falls back to 0–2.
            var a = points.Cast<ControlPointData?>().FirstOrDefault(p => p.Value.Active);
            if(!a.HasValue)
                return new Rect(points[0].Location, points[2].Location);
            switch (a.Value.Index)
            {
                case 0:
                case 2:
                    return new Rect(points[0].Location, points[2].Location);

                case 1:
                case 3:
                    return new Rect(points[1].Location, points[3].Location);
                default:
                    // Only indices 0 to 3 are expected.
                    throw new Exception();
            }
        }
    }
}
