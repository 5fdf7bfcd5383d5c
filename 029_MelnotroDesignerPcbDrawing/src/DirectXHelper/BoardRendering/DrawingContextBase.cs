/*
 * Defines an abstract drawing surface for board rendering. Subclasses must supply image, line,
 * rectangle, arc and rounded-rectangle drawing, geometry creation and the target type. Points,
 * text, clipping, layers, stencil, designation and snap hooks do nothing by default. A stack of
 * saved matrices lets nested PushTransform calls build onto CurrentTransform, and disposing each
 * push restores the previous matrix. The length that one X unit gets under the current transform
 * is cached and cleared on every push or pop.
 */
using Melnotro.Designer.PcbDrawing;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System;
using System.Collections.Generic;

namespace DirectXHelper.BoardRendering
{
    public abstract class DrawingContextBase
    {
        public System.Windows.Media.Matrix CurrentTransform { get; set; }

        /// <summary>
        /// Cached result of OnePointScale; null means it must be recomputed from CurrentTransform
        /// on the next read.
        /// </summary>
        private double? onePointScale = null;
        /// <summary>
        /// Holds one saved matrix per push that is still open; PopTransform on an empty stack
        /// throws InvalidOperationException from Stack.Pop.
        /// </summary>
        private Stack<System.Windows.Media.Matrix> transforms = new Stack<System.Windows.Media.Matrix>();

        public DrawingContextBase()
        {

        }

        public virtual void DrawPoint(System.Windows.Point p1, string snapItem, string snapGroup, DrawingSnapDesignation designation = DrawingSnapDesignation.None)
        {

        }

        public virtual void DrawPoint(System.Windows.Point p1)
        {

        }

        public virtual void SetLayer(uint layerIndex, bool stencilInverted = false) { }
        public virtual uint CurrentLayer()
        {
            return 0;
        }

        public abstract void DrawImage(System.Drawing.Bitmap image, System.Windows.Rect rectangle, ref IDisposable cache);

        public abstract void DrawLine(LineStyle pen, System.Windows.Point point0, System.Windows.Point point1, double z0 = 0, double z1 = 0);

        public abstract void DrawRectangle(FillStyle fillStyle, LineStyle lineStyle, System.Windows.Rect rectangle);
        public abstract void DrawArc(System.Windows.Rect rect, double startAngle, double sweepAngle, LineStyle lineStyle, FillStyle fillStyle);
        public abstract void DrawRoundedRectangle(FillStyle fillStyle, LineStyle lineStyle, System.Windows.Rect rectangle, double radiusX, double radiusY);
        public virtual void DrawText(string text, System.Windows.Point location, FontStyle font, System.Windows.Media.Color color, 
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left, VerticalAlignment verticalAlignment = VerticalAlignment.Top,
            double? maxTextWidth = null, double? maxTextHeight = null)
        {

        }

        public virtual void PopClip()
        {

        }

        public virtual void PushClip(StreamGeometryWrapper clipGeometry)
        {

        }

        /// <summary>
        /// Item transforms go through the same stack as PushTransform unless a derived class
        /// overrides this.
        /// </summary>
        public virtual IDisposable PushItemTransform(System.Windows.Media.Matrix transform)
        {
            return PushTransform(transform);
        }

        public virtual IDisposable PushTransform(System.Windows.Media.Matrix transform)
        {
            transforms.Push(CurrentTransform);
            // WPF Matrix multiplication applies the left operand first, so the pushed matrix acts
            // in local space before the outer one; e.g. a scale of 2 pushed inside a translation
            // of (10,0) maps (1,0) to (12,0).
            CurrentTransform = transform * CurrentTransform;
            onePointScale = null;
            // Disposing the returned object pops this entry, so a using block restores the matrix
            // that was current before the push.
            return new EventDisposable(() => PopTransform());
        }

        public virtual void PopTransform()
        {
            CurrentTransform = transforms.Pop();
            onePointScale = null;
        }

        public virtual void StartDrawingStencil() { }
        public virtual void StartDrawingVisible() { }

        /// <summary>
        /// Length of the image of the unit X vector under CurrentTransform; e.g. a uniform scale of
        /// 3 with any rotation gives 3. It is computed lazily and reused until the next push or
        /// pop.
        /// </summary>
        public double OnePointScale
        {
            get
            {
                if (onePointScale == null)
                {
                    // Subtracting two transformed points cancels the translation part, so only
                    // scale, rotation and skew affect the result.
                    var p0 = CurrentTransform.Transform(new System.Windows.Point(0, 0));
                    var p1 = CurrentTransform.Transform(new System.Windows.Point(1, 0));
                    var dx = p1.X - p0.X;
                    var dy = p1.Y - p0.Y;
                    onePointScale = Math.Sqrt(dx * dx + dy * dy);
                }

                return (double)onePointScale;
            }
        }

        public virtual IDisposable ProcessSnapItem(string itemName, string groupName  = null, 
            DrawingSnapDesignation boundsDesignation = DrawingSnapDesignation.None,
            SnapRenderingMode mode = SnapRenderingMode.Full)
        {
            // The base context does no snap processing and returns a disposable that does nothing.
            return new EmptyDisposable();
        }

        public virtual void SetDesignationMode(DrawingSnapDesignation mode) { }

        public enum DrawingTargetType
        {
            NoDraw,
            DirectX,
            WPFContext,
            Snap
        }

        public abstract StreamGeometryWrapper CreateStreamGeometry();

        public abstract DrawingTargetType CurrentDrawingTargetType { get; }
    }
}
