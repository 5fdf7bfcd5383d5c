/*
 * Lays out and draws a note's elements as numbered rows, from note.Location.Y downward, with Y
 * decreasing by each row's height. Bullet numbers continue across notes in the document's
 * numbering order. Two layouts exist. The standard one draws a bordered bullet square beside a
 * text column. The byGost one puts the number and postfix inline in the text and indents the first
 * line. The [Import] services are null until the helper is composed, so composition must happen
 * before any other method is called. Render records each row's rectangle for
 * GetNoteElementAtPoint, and MeasureElementsHeight sums the same per-row measure used for drawing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing
{
    internal class NoteRenderingHelper
    {
        private NoteDocumentItem note;
        /// <summary>
        /// Cleared and refilled by each Render, so hit testing reflects the last render only and
        /// finds nothing before the first one.
        /// </summary>
        private Dictionary<Rect, NoteElementItem> elementRects = new Dictionary<Rect, NoteElementItem>();

        [Import]
        private ITextCachingService textCachingService;
        [Import]
        private IBorderDrawingService borderDrawingService;
        [Import]
        private INoteNumberingService noteNumberingService;
        [Import]
        private IDocumentParameterService documentParameterService;
        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        private const double BulletSpacing = 3;
        private const double SelectionSpacing = 1.5;

        public NoteRenderingHelper(NoteDocumentItem note)
        {
            this.note = note;
        }

        public void Render(DrawingContextWrapper context, bool byGost)
        {
            elementRects.Clear();
            // Numbering continues from earlier notes: if the notes before this one hold 2 and 3
            // elements, the first bullet here is 6.
            int bulletIndex = 1;
            double verticalOffset = note.Location.Y;
            double bulletSize = GetBulletSize();
            var maxTextWidth = GetMaxTextWidth(byGost);

            // Example: Location.X 10, spacing 4 and bullet 14 give a border offset of 14 and a
            // text offset of 32.
            double borderOffset = note.Location.X + HorizontalSpacing;  // Horizontal offset for the bullet/text border items
            double textHorizontalOffset = borderOffset + bulletSize + HorizontalSpacing; // Horizontal offset for the text

            var elementFont = ElementFont.Clone();

            foreach (var otherNote in noteNumberingService.GetNotesInNumberedOrder(note.Document))
            {
                if (otherNote == note)
                    break;
                bulletIndex += otherNote.Elements.Count;
            }

            foreach (var element in note.Elements)
            {
                double heightDrawn;
                if (byGost)
                {
                    heightDrawn = RenderElementByGost(context, element, bulletIndex.ToString(), elementFont, verticalOffset, maxTextWidth, borderOffset);
                }
                else
                {
                    heightDrawn = RenderElementByStandard(context, element, bulletIndex.ToString(), elementFont, verticalOffset, bulletSize, maxTextWidth, borderOffset, textHorizontalOffset);
                }
                // Each row sits below the previous one, so the offset falls by the height just
                // drawn.
                verticalOffset -= heightDrawn;
                bulletIndex++;
            }
        }

        /// <summary>
        /// The square is sized from the two-digit text "99" plus 3 on each side: a width of 10 and
        /// a height of 12 give 18.
        /// </summary>
        public double GetBulletSize()
        {
            var rect = textCachingService.GetFormattedText(
                "99",
                ElementFont,
                note.ElementTextColor, HorizontalAlignment.Left,
                null, null);

            return Math.Max(rect.Width, rect.Height) + (BulletSpacing * 2);
        }

        public NoteElementItem GetNoteElementAtPoint(Point point)
        {
            // Returns the first rectangle containing the point in dictionary order, or null when
            // none does.
            foreach (var rect in elementRects.Keys)
            {
                if (rect.Contains(point))
                {
                    return elementRects[rect]; // It's element
                }
            }
            return null;
        }

        /// <summary>
        /// Rows are measured with the standard layout, and half of one vertical spacing is taken
        /// off the sum; with no elements the result is minus half the spacing.
        /// </summary>
        public double MeasureElementsHeight()
        {
            double height = 0;
            foreach (var element in note.Elements)
            {
                height += MeasureElementHeight(element);
            }
            height -= note.VerticalSpacing / 2;
            return height;
        }

        private FontStyle ElementFont
        {
            get
            {
                // The document's font replaces the note's own font when UseDocumentFontForElements
                // is set.
                return note.UseDocumentFontForElements ? note.Document.DocumentOptions.FontStyle : note.ElementFont;
            }
        }

        /// <summary>
        /// The note's spacing is capped at one fifth of the width left after the bullet. Example:
        /// width 100 and bullet 20 give a cap of 16, so a spacing of 20 becomes 16. Each read
        /// measures the bullet text again.
        /// </summary>
        private double HorizontalSpacing
        {
            get
            {
                double bulletSize = GetBulletSize();
                double defaultHorizontalSpacing = (note.Width - bulletSize) / 5;
                double HorizontalSpacing = note.HorizontalSpacing > defaultHorizontalSpacing
                    ? defaultHorizontalSpacing
                    : note.HorizontalSpacing;

                return HorizontalSpacing;
            }
        }

        /// <summary>
        /// Standard rows reserve three spacings plus the bullet; byGost rows reserve two spacings.
        /// Example: width 100, spacing 16 and bullet 20 give 32 for standard and 68 for byGost.
        /// Negative results become 0.
        /// </summary>
        private double GetMaxTextWidth(bool byGost = false)
        {
            double bulletSize = GetBulletSize();
            var maxTextWidth = byGost
                ? note.Width - HorizontalSpacing * 2
                : note.Width - HorizontalSpacing * 3 - bulletSize;

            if (maxTextWidth <= 0)
                maxTextWidth = 0;

            return maxTextWidth;
        }

        /// <summary>
        /// Measures the height of a notes element.
        /// </summary>
        /// <param name="element">The element to measure.</param>
        /// <returns>The height.</returns>
        private double MeasureElementHeight(NoteElementItem element)
        {
            // Measures as a standard row, with no bullet prefix.
            return MeasureElementHeight(element, false, "", out _,out _, out _);
        }


        private double MeasureElementHeight(NoteElementItem element,
            bool byGost,
            string bulletText,           
            out string elementText,
            // some values that can be valuable for rendering items
            out double elementTextHeight, 
            out IFormattedText elementFormattedText)
        {
            double bulletSize = GetBulletSize();
            var maxTextWidth = GetMaxTextWidth(byGost);
            // Parameters are substituted before measuring, so the wrapped height matches the text
            // that is drawn.
            elementText = documentParameterService.ProcessParameters(element.Text, note);
            if (byGost)
            {
                elementText = GetBulletPrefix(bulletText, element) + elementText;
            }

            elementFormattedText = textCachingService.GetFormattedText(
                elementText,
                ElementFont,
                note.ElementTextColor, HorizontalAlignment.Left,
                maxTextWidth, null);

            elementTextHeight = elementFormattedText.Height;

            // A row is as tall as its text or its bullet, whichever is larger, plus the spacing:
            // text 30, bullet 18 and spacing 4 give 34.
            return Math.Max(elementTextHeight, bulletSize) + note.VerticalSpacing;
        }

        private void DrawSelectedItem(DrawingContextWrapper context, NoteElementItem selectedElement, Rect boundRect)
        {
            // The selection rectangle appears only on screen output.
            if (context.IsScreen)
            {
                // A rectangle is drawn around the element, not the text bounds.
                context.DrawRectangle(boundRect, RenderingDefaults.SelectedItemLineStyle, RenderingDefaults.SelectedItemFillStyle);
            }
        }


        private double RenderElementByStandard(DrawingContextWrapper context,
            NoteElementItem element,
            string bulletText,
            FontStyle elementFont,
            double verticalOffset,
            double bulletSize,
            double maxTextWidth,
            double borderOffset,
            double textHorizontalOffset)
        {
            double height = MeasureElementHeight(element, false, "", out string elementText, out var elementTextHeight, out var elementFormattedText);
           
            //measure the element's bounds
            Rect elementBounds = new Rect(
                new Point(note.Location.X + HorizontalSpacing / 2, verticalOffset - height),
                new Size(note.Width - HorizontalSpacing, height));
            elementRects.Add(elementBounds, element);

            // If selected, draw a yellow border around it
            if (note.Selected && element == note.SelectedElement)
            {
                DrawSelectedItem(context, element, elementBounds);
            }

            // Draw element text
            var textPosition = new Point(textHorizontalOffset, verticalOffset - ((height - elementTextHeight) / 2));

            context.DrawText(elementText, textPosition, elementFont, note.ElementTextColor, HorizontalAlignment.Left,
                VerticalAlignment.Top, maxTextWidth, null);

            // Measured before any postfix is appended, so the horizontal centering below uses the
            // width of the number alone.
            var formattedBulletText = textCachingService.GetFormattedText(
                bulletText,
                elementFont,
                note.ElementTextColor, HorizontalAlignment.Left,
                null, null);

            if (element.BorderStyle == 0)
                bulletText += element.Postfix;

            double bulletOffset;
            double borderVerticalOffset;

            
            // There are three placements. Border style 0 and Underline align the bullet with the
            // text and raise the border by a third of the bullet text height. Text no taller than
            // the bullet centers both in the row. Taller text pins both to the row's top spacing.
            if (element.BorderStyle == 0 || element.BorderStyle == ReferenceBorderStyle.Underline)
            {
                 bulletOffset = verticalOffset - ((height - elementTextHeight) / 2);
 
                borderVerticalOffset = bulletOffset - formattedBulletText.Height / 3;
            }
            else if (elementFormattedText.Height <= bulletSize)
            {
                borderVerticalOffset = verticalOffset - ((height - bulletSize) / 2);

               
                bulletOffset = verticalOffset - ((height - formattedBulletText.Height) / 2);
            }
            else
            {
                borderVerticalOffset = verticalOffset - note.VerticalSpacing;
                bulletOffset = verticalOffset - note.VerticalSpacing - ((bulletSize - formattedBulletText.Height) / 2);
            }
            
            
            // The border is a bulletSize square outlined with a 0.2 mm black line and a
            // transparent fill.
            borderDrawingService.DrawBorder(context, element.BorderStyle, new Point(borderOffset, borderVerticalOffset),
                    new Size(bulletSize, bulletSize),
                    new LineStyle { Color = Colors.Black, Thickness = measurementUnitsService.MmsToPoints(0.2) },
                    new FillStyle { Color = Colors.Transparent });

            double bulletDeltaForBorderStyleTriangle = 0;
            if (element.BorderStyle == ReferenceBorderStyle.Triangle)
            {
                // Triangle borders shift the number by a sixth of the bullet size: a bullet of 18
                // moves it by 3.
                bulletDeltaForBorderStyleTriangle = bulletSize / 6;
            }
            context.DrawText(bulletText,
                new Point(borderOffset + (bulletSize - formattedBulletText.Width) / 2, bulletOffset - bulletDeltaForBorderStyleTriangle),
                elementFont,
                note.ElementTextColor,
                HorizontalAlignment.Left, VerticalAlignment.Top, null, null);

            return height;
        }

        private string GetBulletPrefix(string bulletText, NoteElementItem element)
        {
            // Example: bullet "3" with postfix "." gives "3. ".
            return bulletText + element.Postfix + " ";
        }
            

        /// <summary>
        /// The byGost layout draws the first line at borderOffset plus FirstLineIndent, then
        /// redraws the wrapped remainder as a separate block starting at borderOffset.
        /// </summary>
        private double RenderElementByGost(
            DrawingContextWrapper context,
            NoteElementItem element,
            string bulletText,
            FontStyle elementFont,
            double verticalOffset,
            double maxTextWidth,
            double borderOffset)
        {
            //prepare note's rendering params
            double height = MeasureElementHeight(element, true, bulletText, out string elementText, out var elementTextHeight, out var elementFormattedText);

            //measure the element's bounds
            Rect elementBounds = new Rect(
                new Point(note.Location.X + HorizontalSpacing / 2, verticalOffset - height),
                new Size(note.Width - HorizontalSpacing, height));
            elementRects.Add(elementBounds, element);

            // If selected, draw a yellow border around it
            if (note.Selected && element == note.SelectedElement)
            {
                DrawSelectedItem(context, element, elementBounds);
            }

            //draw text wrapping line trick by combining parts
            //WPF does not support wrapping lines by GOST, it support only left aligned
            //so additionally calculate dimensions for wrapped line and show combined parts
            bool haveLayoutOnPartsFragmentLine = false;
            string textPart2 = "";
            Size sizeOfWrappedTextPart = new Size();
            // The text is split at the first formatted line's length: for 50 characters with a
            // 30-character first line, part two starts at index 30 and part one keeps indices 0 to
            // 29.
            if (elementFormattedText.FormattedLines.Count() > 1)
            {
                haveLayoutOnPartsFragmentLine = true;
                textPart2 = elementText.Substring(elementFormattedText.FormattedLines.First().TextLength);
                sizeOfWrappedTextPart = elementFormattedText.FormattedLines.First().Size;
                elementText = elementText.Substring(0, elementFormattedText.FormattedLines.First().TextLength);
            }
           
            //draw items
            Point elementPosition = new Point(borderOffset + element.FirstLineIndent, verticalOffset - ((height - elementTextHeight) / 2));
            context.DrawText(elementText, elementPosition,
                elementFont, note.ElementTextColor,
                HorizontalAlignment.Left,
                VerticalAlignment.Top, maxTextWidth, null);

            if (haveLayoutOnPartsFragmentLine)
            {
                // The remainder starts one first-line height below the first line and wraps within
                // maxTextWidth.
                elementPosition = new Point(borderOffset, elementPosition.Y - sizeOfWrappedTextPart.Height);
                context.DrawText(textPart2, elementPosition,
                elementFont, note.ElementTextColor,
                HorizontalAlignment.Left,
                VerticalAlignment.Top, maxTextWidth, null);
            }
            // The caller subtracts this height to place the next row.
            return height;
        }
    }
}
