/*
 * A WPF element that draws zone markings in the page margins: divider ticks between zones and a
 * label centered in each margin cell on all four sides. The same Render method serves screen
 * drawing, through a WpfDrawingContext in OnRender, and PDF output through XGraphics.
 * ZoneLetterPosition decides which axis is labeled with letters and which with numbers. Labels
 * count up from the top-left or down from the bottom-right, and the column labels can continue
 * from earlier sheets. Each label's font size is found by bisection for the largest size that fits
 * its cell.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using DirectXHelper.BoardRendering;
using PdfSharp.Drawing;
using DocumentParameters = Melnotro.Designer.PcbDrawing.Contracts.DocumentParameters;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing
{
    // An overlay to draw zone elements on top of a page.
    internal class ZoneControl : FrameworkElement
    {
        [Import] private IGraphicResourcesService graphicResourcesService;
        [Import] private ITextCachingService textCachingService;
        [Import] private IComponentCompositionService componentCompositionService;
        public DocumentPageControl PageControl { get; set; }

        public ZoneControl(DocumentPageControl pageControl)
        {
            // Only the page control is set here; the imported services come from composition.
            this.PageControl = pageControl;
        }

        /// <summary>
        /// Spreadsheet-style 1-based letters: 1 gives "A", 26 gives "Z", and 27 gives "AA". For 27,
        /// the first pass takes 26 % 26 = 0 for 'A' and leaves 1; the second takes 0 for another
        /// 'A'. Zero or negative input returns an empty string.
        /// </summary>
        public static string CharFromIndex(int index)
        {
            int dividend = index;
            string columnName = String.Empty;
            int modulo;

            while (--dividend >= 0)
            {
                modulo = dividend % 26;
                columnName = (char)(65 + modulo) + columnName;
                dividend = (dividend / 26);
            }

            return columnName;
        }
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            try
            {
                // Any exception during screen rendering is caught and ignored here, so the element
                // just stops drawing; RenderToPdf has no such catch.
                Render(DrawingContextWrapper.Create(new WpfDrawingContext(drawingContext, this.componentCompositionService)));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Gives a non-zero start only when iterating across sheets with letters not on columns, so
        /// numbers run along the columns. The start is the sum of HorizontalZoneCount over the
        /// preceding pages; after pages with 4 and 6 zones, the third page starts at 10. A page not
        /// found in Pages gets index -1 and so starts at 0.
        /// </summary>
        private int GetPageInitialNumericIndex(DrawingDocumentPage page, ZoneOrigin zoneOrigin, ZoneLetterPosition zoneLetterPosition,  bool iterateAcrossSheets)
        {
            if (iterateAcrossSheets == false || zoneLetterPosition == ZoneLetterPosition.Columns)
            {
                return 0;
            }

            var pageCount = page.Document.Pages.Count;
            var pageIndex = page.Document.Pages.IndexOf(page);
            int skip = 0;
            for (int i = 0; i < pageIndex; i++)
            {
                skip += page.Document.Pages[i].SheetProperties.HorizontalZoneCount;
            }

            return skip;
        }

        /// <summary>
        /// Mirrors the numeric version for letters: non-zero only when iterating across sheets with
        /// letters on columns, again summing HorizontalZoneCount of earlier pages. Either way, only
        /// the column labels continue across sheets and row labels restart on each page.
        /// </summary>
        private int GetPageInitialLetterIndex(DrawingDocumentPage page, ZoneOrigin zoneOrigin, ZoneLetterPosition zoneLetterPosition, bool iterateAcrossSheets)
        {
            if (iterateAcrossSheets == false)
            {
                return 0;
            }

            if (zoneLetterPosition == ZoneLetterPosition.Rows)
            {
                return 0;
            }

            var pageCount = page.Document.Pages.Count;
            var pageIndex = page.Document.Pages.IndexOf(page);
            int skip = 0;
            for (int i = 0; i < pageIndex; i++)
            {
                skip += page.Document.Pages[i].SheetProperties.HorizontalZoneCount;
            }

            return skip;
        }

        public void Render(DrawingContextWrapper context)
        {
            // Nothing is drawn when zones are off, on screen or in PDF.
            if (PageControl.Page.SheetProperties.ShowZones == false)
            {
                return;
            }

            // These two values are passed as the minimum and maximum font sizes to
            // CenterFitTextToBounds.
            double margin = 0.5;
            double fontSize = 14;

            var verticalZoneCount = PageControl.Page.SheetProperties.VerticalZoneCount;
            var horizontalZoneCount = PageControl.Page.SheetProperties.HorizontalZoneCount;
            var zoneOrigin = PageControl.Page.Document.DocumentOptions.ZoneOrigin;
            var zoneLetterPosition = PageControl.Page.Document.DocumentOptions.ZoneLetterPosition;
            var iterateAcrossSheets = PageControl.Page.Document.DocumentOptions.IterateZonesAcrossSheets;

            var borderPen = graphicResourcesService.GetPen(RenderingDefaults.PageBorderLineStyle);
            var zoneLineStyle = new LineStyle() { Color = PageControl.Page.Document.DocumentOptions.BorderColor, Thickness = 0.6 };

            // Each zone gets an equal share of the area inside the margins; a 297-wide sheet with
            // 10 on each side and 4 zones gives steps of 69.25.
            var horizontalStep = (PageControl.Page.SheetProperties.Size.Width - PageControl.Page.SheetProperties.Margin.Left - PageControl.Page.SheetProperties.Margin.Right) / horizontalZoneCount;
            var verticalStep = (PageControl.Page.SheetProperties.Size.Height - PageControl.Page.SheetProperties.Margin.Top - PageControl.Page.SheetProperties.Margin.Bottom) / verticalZoneCount;

            // GetNextSymbol changes a counter before formatting it, so from TopLeft the first
            // label is index + 1, giving "A" or "1".
            int currentSymbolChar = GetPageInitialLetterIndex(PageControl.Page, zoneOrigin, PageControl.Page.Document.DocumentOptions.ZoneLetterPosition, iterateAcrossSheets);
            int currentSymbolNum = GetPageInitialNumericIndex(PageControl.Page, zoneOrigin, PageControl.Page.Document.DocumentOptions.ZoneLetterPosition, iterateAcrossSheets);
            if (zoneOrigin == ZoneOrigin.BottomRight)
            {
                // For BottomRight, count + 1 is added so the first decrement gives the count. With
                // 4 letter columns the counter starts at 5, and the labels read D, C, B, A from
                // left to right, putting A at the right edge.
                currentSymbolChar += zoneLetterPosition == ZoneLetterPosition.Columns ? horizontalZoneCount + 1 : verticalZoneCount + 1;
                currentSymbolNum += zoneLetterPosition == ZoneLetterPosition.Columns ? verticalZoneCount + 1 : horizontalZoneCount + 1;
            }
            // Columns are processed left to right; only count − 1 dividers are drawn, because the
            // outer edges are the page border. Each label is fitted separately in the top and
            // bottom margins, because the two margins can differ.
            for (int i = 0; i < horizontalZoneCount; i++)
            {
                if (i < horizontalZoneCount - 1)
                {
                    double x = PageControl.Page.SheetProperties.Margin.Left + (i + 1) * horizontalStep;
                    // The tick runs from the page's top edge down to the inner edge of the top
                    // margin; the next line does the same upward from the bottom edge.
                    context.DrawLine(new Point(x, 0), new Point(x, PageControl.Page.SheetProperties.Margin.Top), zoneLineStyle, System.Windows.Media.PenLineCap.Triangle, System.Windows.Media.PenLineCap.Triangle);
                    context.DrawLine(new Point(x, PageControl.Page.SheetProperties.Size.Height), new Point(x, PageControl.Page.SheetProperties.Size.Height - PageControl.Page.SheetProperties.Margin.Bottom), zoneLineStyle, System.Windows.Media.PenLineCap.Triangle, System.Windows.Media.PenLineCap.Triangle);
                }

                // The column loop always uses one counter and the row loop the other, chosen by
                // letterMode in GetNextSymbol, so the two sequences don't disturb each other.
                var text = GetNextSymbol(ref currentSymbolChar, ref currentSymbolNum, true, zoneOrigin, zoneLetterPosition);
                Point textLocation;
                var textBounds = new Rect(new Point(PageControl.Page.SheetProperties.Margin.Left + i * horizontalStep, 0), new Size(horizontalStep, PageControl.Page.SheetProperties.Margin.Top));
                double textSize;
                CenterFitTextToBounds(text, textBounds, margin, fontSize, "Arial", out textLocation, out textSize);
                var fontStyle = new FontStyle() { FamilyName = "Arial", Size = textSize };
                context.DrawText(text, textLocation, fontStyle, PageControl.Page.Document.DocumentOptions.BorderColor, Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment.Left, Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment.Top);
                textBounds = new Rect(new Point(PageControl.Page.SheetProperties.Margin.Left + i * horizontalStep, PageControl.Page.SheetProperties.Size.Height - PageControl.Page.SheetProperties.Margin.Bottom), new Size(horizontalStep, PageControl.Page.SheetProperties.Margin.Bottom));
                CenterFitTextToBounds(text, textBounds, margin, fontSize, "Arial", out textLocation, out textSize);
                fontStyle = new FontStyle() { FamilyName = "Arial", Size = textSize };
                context.DrawText(text, textLocation, fontStyle, PageControl.Page.Document.DocumentOptions.BorderColor, Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment.Left, Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment.Top);
            }

            // Rows are processed top to bottom, with dividers in the left and right margins and a
            // label fitted in each side margin cell.
            for (int i = 0; i < verticalZoneCount; i++)
            {
                if (i < verticalZoneCount - 1)
                {
                    double y = PageControl.Page.SheetProperties.Margin.Top + (i + 1) * verticalStep;
                    context.DrawLine(new Point(0, y), new Point(PageControl.Page.SheetProperties.Margin.Left, y), zoneLineStyle, System.Windows.Media.PenLineCap.Triangle, System.Windows.Media.PenLineCap.Triangle);
                    context.DrawLine(new Point(PageControl.Page.SheetProperties.Size.Width, y), new Point(PageControl.Page.SheetProperties.Size.Width - PageControl.Page.SheetProperties.Margin.Right, y), zoneLineStyle, System.Windows.Media.PenLineCap.Triangle, System.Windows.Media.PenLineCap.Triangle);
                }

                var text = GetNextSymbol(ref currentSymbolChar, ref currentSymbolNum, false, zoneOrigin, zoneLetterPosition);
                Point textLocation;
                var textBounds = new Rect(new Point(0, PageControl.Page.SheetProperties.Margin.Top + i * verticalStep), new Size(PageControl.Page.SheetProperties.Margin.Left, verticalStep));
                double textSize;
                CenterFitTextToBounds(text, textBounds, margin, fontSize, "Arial", out textLocation, out textSize);
                var fontStyle = new FontStyle() { FamilyName = "Arial", Size = textSize };
                context.DrawText(text, textLocation, fontStyle, PageControl.Page.Document.DocumentOptions.BorderColor, Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment.Left, Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment.Top);
                textBounds = new Rect(new Point(PageControl.Page.SheetProperties.Size.Width - PageControl.Page.SheetProperties.Margin.Right, PageControl.Page.SheetProperties.Margin.Top + i * verticalStep), new Size(PageControl.Page.SheetProperties.Margin.Right, verticalStep));
                CenterFitTextToBounds(text, textBounds, margin, fontSize, "Arial", out textLocation, out textSize);
                fontStyle = new FontStyle() { FamilyName = "Arial", Size = textSize };
                context.DrawText(text, textLocation, fontStyle, PageControl.Page.Document.DocumentOptions.BorderColor, Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment.Left, Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment.Top);
            }
        }

        public void RenderToPdf(XGraphics context)
        {
            // Same drawing path as the screen, but exceptions thrown here reach the caller.
            Render(DrawingContextWrapper.Create(context, this.componentCompositionService));
        }

        string GetNextSymbol(ref int currentSymbolChar, ref int currentSymbolNum, bool isColumn, ZoneOrigin zoneOrigin, ZoneLetterPosition zoneLetterPosition)
        {
            // Letters are used when the axis being labeled matches ZoneLetterPosition; otherwise
            // the numeric counter is used.
            bool letterMode = (isColumn && zoneLetterPosition == ZoneLetterPosition.Columns) || (!isColumn && zoneLetterPosition == ZoneLetterPosition.Rows);
            switch (zoneOrigin)
            {
                case ZoneOrigin.TopLeft:
                    if (letterMode)
                    {
                        currentSymbolChar++;
                        return CharFromIndex(currentSymbolChar);
                    }
                    else
                    {
                        currentSymbolNum++;
                        return (currentSymbolNum).ToString();
                    }
                case ZoneOrigin.BottomRight:
                    if (letterMode)
                    {
                        currentSymbolChar--;
                        return CharFromIndex(currentSymbolChar);
                    }
                    else
                    {
                        currentSymbolNum--;
                        return (currentSymbolNum).ToString();
                    }
                default:
                    // Only TopLeft and BottomRight are handled; any other origin throws.
                    throw new Exception();
            }
        }

        // Fits a string to given bounds finding the biggest size possible.
        private void CenterFitTextToBounds(string text, Rect bounds, double minFontSize, double maxFontSize, string fontFamily, out Point location, out double fontSize)
        {
            // The minimum size is tried first. If even that overflows the bounds, the method
            // returns the minimum size centered anyway, and the text extends past the cell.
            fontSize = minFontSize;
            FontStyle fontStyle = new FontStyle() { FamilyName = fontFamily };
            fontStyle.Size = minFontSize;
            var size = (Size)GetTextSize(text, fontStyle);

            if (size.Width > bounds.Width || size.Height > bounds.Height)
            {
                // The location's y is the centered top plus the text height, which is the bottom
                // of the centered text box, offset by the bounds' top-left.
                location = new Point((bounds.Width - size.Width) / 2, (bounds.Height - size.Height) / 2 + size.Height) + (Vector)bounds.TopLeft;
                return;
            }

            double highBound = maxFontSize;
            double lowBound = minFontSize;
            // The first probe is half the range, not its midpoint; for bounds 0.5 to 14 it is
            // 6.75.
            double middleSize = (highBound - lowBound) / 2;

            // A generous amount of steps to have a result with a sufficient precision (0.1 or so).
            int maxSteps = Math.Max(6, (int)Math.Round(Math.Log(2, maxFontSize), 0) + 1);
            for (int i = 1; i <= maxSteps; i++)
            {
                fontStyle.Size = middleSize;
                size = (Size)GetTextSize(text, fontStyle);

                // lowBound only ever takes sizes that fitted, starting from the checked minimum,
                // and highBound only sizes that did not (or the unchecked maximum). The answer
                // stays between them.
                if (size.Width > bounds.Width || size.Height > bounds.Height)
                {
                    highBound = middleSize;
                    middleSize = (middleSize + lowBound) / 2;
                    continue;
                }

                lowBound = middleSize;
                middleSize = (middleSize + highBound) / 2;
            }

            // The largest probed size known to fit is returned.
            fontSize = lowBound;
            size = (Size)GetTextSize(text, fontStyle);
            location = new Point((bounds.Width - size.Width) / 2, (bounds.Height - size.Height) / 2 + size.Height) + (Vector)bounds.TopLeft;
        }

        private Vector GetTextSize(string text, FontStyle fontStyle)
        {
            // The size comes from the text caching service's formatted text, measured with the
            // document border color and left alignment.
            var formatedText = textCachingService.GetFormattedText(text, fontStyle, PageControl.Page.Document.DocumentOptions.BorderColor, Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment.Left);
            return new Vector(formatedText.Width, formatedText.Height);
        }
    }
}
