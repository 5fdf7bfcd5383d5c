/*
 * Defines the drawing surface shared by the multi-layer context and the single-layer context.
 * Every Add and Draw call forwards to CurrentLayer, which each subclass resolves its own way.
 * CurrentLayer is read again on each call, so a SetLayer between calls redirects the geometry that
 * follows. Layer switching and single-layer creation throw InvalidOperationException unless a
 * subclass overrides them. A subclass can also turn off text through CanDrawText.
 */
using DirectXHelper.Meshes;
using System;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;
using System.Windows.Media;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace DirectXHelper.BoardRendering
{
    public abstract class DXRenderingContextBase
    {
        /// <summary>
        /// Index that CurrentLayerIndex reports for contexts that do not track layers.
        /// </summary>
        protected const uint DefaultLayer = 0;

        /// <summary>
        /// Read by DXRenderingContext.SetLayer; when false, only layer 0 can be chosen.
        /// </summary>
        public bool SupportLayers { get; set; } = true;

        protected abstract DXRenderingLayerContext CurrentLayer { get; }

        protected bool CanDrawText { get; set; } = true;

        public DXRenderingContextBase()
        {
        }

        public virtual uint CurrentLayerIndex => DefaultLayer;

        public abstract int LineStyleToStyleIndex(LineStyle style);

        public virtual void SetLayer(uint index, bool stencilInverted)
        {
            throw new InvalidOperationException();
        }

        public virtual DXRenderingContextBase CreateSingleLayer(uint index, bool stencilInverted)
        {
            throw new InvalidOperationException();
        }

        public void AddPolygon(Point[] points, uint[] indexes, DXBaseBrush brush, Rect bounds, Matrix transform)
        {
            CurrentLayer.AddPolygon(points, indexes, brush, bounds, transform);
        }

        public void AddLine(Point[] points, int lineStyleIndex, double width, bool closed, uint color)
        {
            CurrentLayer.AddLine(points, lineStyleIndex, width, closed, color);
        }

        public void AddRoundedRectangle(Point p1, Point p2, double width, double radius, uint color, Rect bounds)
        {
            CurrentLayer.AddRoundedRectangle(p1, p2, width, radius, color, bounds);
        }

        public void AddLines(Point[][] points, int lineStyleIndex, double width, uint color, int pointCount, Rect bounds)
        {
            CurrentLayer.AddLines(points, lineStyleIndex, width, color, pointCount, bounds);
        }


        public void SetWritingState(DXWritingState writingState)
        {
            CurrentLayer.SetWritingState(writingState);
        }






        /// <summary>
        /// measuredFontSize is the size formattedText was laid out at; UniversalDrawingContext
        /// passes the text caching service's default measure size.
        /// </summary>
        public void DrawText(Matrix transform, string text,
            Point location,
            FontStyle font,
            double measuredFontSize,
            Color color,
            IFormattedText formattedText,
            Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment horizontalAlignment,
            Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment verticalAlignment,
            double? maxTextWidth = null,
            double? maxTextHeight = null)
        {
            // The single-layer context sets CanDrawText to false, so text drawn through it raises
            // this exception.
            if (!CanDrawText)
                throw new InvalidOperationException("Text drawing is not supported in this context");
            CurrentLayer.DrawText(transform, text, location, font, measuredFontSize, color, formattedText, horizontalAlignment, verticalAlignment, maxTextWidth, maxTextHeight);
        }

        /// <summary>
        /// cache is passed by reference, so the layer may replace it and the caller keeps the new
        /// value for later calls.
        /// </summary>
        public void DrawImage(Matrix transform, System.Drawing.Bitmap image, Rect targetRect, ref IDisposable cache)
        {
            CurrentLayer.DrawImage(transform, image, targetRect, ref cache);
        }
    }
}
