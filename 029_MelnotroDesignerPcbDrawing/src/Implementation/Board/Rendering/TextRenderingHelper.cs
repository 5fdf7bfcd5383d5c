/*
 * Draws a text box: it optionally rotates about the box center, fills the background, shrinks the
 * box by the padding, then places and draws the text. DrawText fetches formatted text from the
 * caching service and works out an origin offset from the alignments. When clipping is on, it
 * sizes the text to the box and skips drawing if the box is smaller than a "W..." sample. Render
 * pops the transform only if it pushed one.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Windows;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering
{
    public static class TextRenderingHelper
    {
        public static void Render(DrawingContextWrapper context, ITextCachingService textCachingService, string text,
            Rect bounds, 
            double paddingVertical, double paddingHorizontal,
            bool clipToBounds, double rotation, System.Windows.Media.Color color, FontStyle font, VerticalAlignment verticalAlignment, HorizontalAlignment horizontalAlignment,
            FillStyle fillStyle)
        {
            if(rotation != 0)
            {
                // The pivot is the center of the unpadded bounds, and the angle is negated before
                // it goes to RotateTransform.
                var center = bounds.Location + 0.5 * (Vector)bounds.Size;
                context.PushTransform(new System.Windows.Media.RotateTransform(-rotation, center.X, center.Y));
            }

            // A fill with zero alpha is skipped as well as a null one.
            if(fillStyle != null && fillStyle.Color.A != 0)
            {
                context.DrawRectangle(bounds, null, fillStyle);
            }

            if (!string.IsNullOrEmpty(text))
            {
                // Padding is applied on both sides; for example, a 100x20 box with horizontal
                // padding 5 and vertical padding 2 becomes 90x16, offset by (5,2).
                var width = bounds.Width - paddingHorizontal * 2;
                var height = bounds.Height - paddingVertical * 2;
                bounds = new Rect(new Point(bounds.Left + paddingHorizontal, bounds.Top + paddingVertical), new Size(width, height));

                DrawText(context, textCachingService, text, bounds, clipToBounds, rotation, color, font, verticalAlignment, horizontalAlignment);
            }

            // Uses the same condition as the push, so the transform stack stays balanced.
            if(rotation != 0)
            {
                context.PopTransform();
            }
        }

        private static void DrawText(DrawingContextWrapper context, ITextCachingService textCachingService, string text, Rect bounds, bool clipToBounds,
            double rotation, System.Windows.Media.Color color, FontStyle font, VerticalAlignment verticalAlignment, HorizontalAlignment horizontalAlignment)
        {
            // Width and height limits are passed to the cache only when clipping, so unclipped
            // text keeps its natural size.
            var textObject = textCachingService.GetFormattedText(text, font, color,
                horizontalAlignment,
                clipToBounds ? bounds.Width : null,
                clipToBounds ? bounds.Height : null);
            var defaultWidth = 0.0;
            var defaultHeight = 0.0;

            if (clipToBounds)
            {
                // The minimum readable size is taken from the "W..." sample but capped at the
                // text's own size, so short text is not rejected for being smaller than the
                // sample.
                var emptySize = textCachingService.GetFormattedTextSize("W...", font, HorizontalAlignment.Left, null, null);
                defaultWidth = Math.Min(emptySize.Width, textObject.Width);
                defaultHeight = Math.Min(emptySize.Height, textObject.Height);
            }

            if (clipToBounds && (bounds.Height < defaultHeight || bounds.Width < defaultWidth))
            {
                return;
            }

            var top = 0.0;
            var left = 0.0;
            // The Y offset is measured to the bottom of the text: Top puts it one text height
            // below the box top, Bottom puts it at the box bottom, and centering uses (H - h) / 2
            // + h. For example, with a box height of 20 and a text height of 10, the centered
            // offset is 15.
            switch (verticalAlignment)
            {
                case VerticalAlignment.Top:
                    top = textObject.Height;
                    break;

                case VerticalAlignment.Bottom:
                    top = bounds.Height;
                    break;

                default:
                    if (clipToBounds)
                    {
                        // When clipped text is taller than the box, the offset falls back to the
                        // text height, the same as Top alignment.
                        top = (bounds.Height > textObject.Height) ? (bounds.Height - textObject.Height) / 2 + textObject.Height : textObject.Height;
                    }
                    else
                    {
                        top = (bounds.Height - textObject.Height) / 2 + textObject.Height;
                    } 
                    break;
            }

            // When clipping, left stays 0 and horizontal placement is left to the formatted text,
            // which received the alignment and the box width. Without clipping, the offset is
            // computed here: with a box width of 90 and a text width of 30, Right gives 60 and the
            // default case gives 30.
            if (!clipToBounds)
            {
                switch (horizontalAlignment)
                {
                    case HorizontalAlignment.Left:
                        left = 0;
                        break;

                    case HorizontalAlignment.Right:
                        left = (bounds.Width - textObject.Width);
                        break;

                    default:
                        left = (bounds.Width - textObject.Width) / 2;
                        break;
                }
            }

            var origin = new Point(bounds.TopLeft.X + left, bounds.TopLeft.Y + top);

            // When clipping, the box size is passed; otherwise the text's own measured size is
            // passed.
            context.DrawText(text, origin, font, color, horizontalAlignment, verticalAlignment,
                clipToBounds ? bounds.Width : textObject.Width,
                clipToBounds ? bounds.Height : textObject.Height);
        }
    }
}
