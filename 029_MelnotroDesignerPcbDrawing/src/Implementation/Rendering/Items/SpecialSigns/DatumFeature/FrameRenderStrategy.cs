/*
 * Sizes and places the rectangular label frame for the symbol. UpdateTextSize must run before
 * UpdatePosition and Draw: it picks the document or item font, measures the label and derives a
 * frame twice the text height tall and one text height wider than the text. UpdatePosition then
 * attaches the frame to the leg's end point on the side the leg reports.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System.Linq;
using System.Windows;
using System.Windows.Media.Media3D;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.DatumFeature
{
    internal class FrameRenderStrategy(ITextCachingService textCachingService)
    {
        private Vector textPositionShift;

        private Point frameBottomLeftCorner;

        private Size frameSize;

        private Size textSize;

        private FontStyle fontStyle;

        internal Rect Bounds => new(this.frameBottomLeftCorner, this.frameSize);

        internal double TextHeight { get; private set; }

        internal void UpdateTextSize(DatumFeatureDocumentItem target)
        {
            this.fontStyle = target.UseDocumentFontForText ? target.Document.DocumentOptions.FontStyle : target.Font;
            // A null label is measured as "A", so the frame keeps a usable size; an empty label is
            // measured as given.
            this.textSize = (target.Label ?? "A").GetTextSize(textCachingService, this.fontStyle);

            this.TextHeight = this.textSize.Height;

            var frameActualWidth = System.Math.Max(this.textSize.Width, this.TextHeight);

            // Example: text 10 wide and 8 high gives width max(10, 8) + 8 = 18 and height 16; a
            // shift of x = (18 - 10) / 2 = 4 and y = (16 - 8) / 2 + 8 = 12 then follows.
            this.frameSize = new Size(frameActualWidth + this.TextHeight, this.TextHeight * 2);

            this.textPositionShift = new Vector((this.frameSize.Width - this.textSize.Width) / 2, (this.frameSize.Height - this.textSize.Height) / 2 + this.textSize.Height);
        }

        internal void UpdatePosition(LegRenderStrategy legRenderer)
        {
            // The leg end lands on the middle of one frame edge: Bottom on the edge at the
            // corner's y, Top on the edge one frame height away, Left and Right at mid-height of
            // the left and right edges.
            switch (legRenderer.ConnectionSide)
            {
                case LegConnectionSide.Bottom:
                    this.frameBottomLeftCorner = legRenderer.LineEndPoint + new Vector(-this.frameSize.Width / 2, 0);
                    break;
                case LegConnectionSide.Left:
                    this.frameBottomLeftCorner = legRenderer.LineEndPoint + new Vector(0, -this.frameSize.Height / 2);
                    break;
                case LegConnectionSide.Right:
                    this.frameBottomLeftCorner = legRenderer.LineEndPoint + new Vector(-this.frameSize.Width, -this.frameSize.Height / 2);
                    break;
                case LegConnectionSide.Top:
                    this.frameBottomLeftCorner = legRenderer.LineEndPoint + new Vector(-this.frameSize.Width / 2, -this.frameSize.Height);
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        internal void Draw(PageCoordsAdapterDrawingContextWrapper context, DatumFeatureDocumentItem target)
        {
            // A blank label skips the text, but the frame is still drawn.
            if (!string.IsNullOrWhiteSpace(target.Label))
                context.DrawText(target.Label, this.frameBottomLeftCorner + this.textPositionShift, this.fontStyle, target.TextColor, HorizontalAlignment.Left, VerticalAlignment.Top);

            context.DrawRectangle(this.Bounds, target.SymbolLineStyle);
            context.DrawRectangle(this.Bounds, RenderingDefaults.TransparentLineStyle, RenderingDefaults.TransparentFill);
        }
    }
}
