/*
 * Lays out and draws the texts around a surface-finish symbol: requirement rows A, B and C right
 * of the symbol, the allowance E left of it, and a lay-and-orientation glyph D inside the V in the
 * font named by FontExtensions.Y14FontFamilyName. UpdateTextSizes measures the texts and sets
 * TextHeight and RackLength, which the base symbol's text-based UpdateGeometry reads;
 * UpdateTextLocations then places each text from the base symbol's points and computes Bounds, and
 * Draw paints them. The glyph font search is cached across calls in the old* fields.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish.SymbolRendering;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.SpecialSigns.SurfaceFinish;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

// ReSharper disable RedundantDefaultMemberInitializer
namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish
{
    internal class TextAttributesRenderStrategy
    {
        /// <summary>
        /// Glyph for each lay symbol, each a single character cast from a code, with None mapped to
        /// an empty string. A symbol missing from this table makes Draw throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<LayAndOrientationSymbol, string> LayAndOrientationSymbolsAsText = new()
        {
            {LayAndOrientationSymbol.None, "" },
            {LayAndOrientationSymbol.Parallel, AsString(0x112) },
            {LayAndOrientationSymbol.Perpendicular, AsString(0x111) },
            {LayAndOrientationSymbol.Crossed, AsString(0x110) },
            {LayAndOrientationSymbol.MultiDirectional, AsString(0x10E) },
            {LayAndOrientationSymbol.Circular, AsString(0x10D) },
            {LayAndOrientationSymbol.Radial, AsString(0x10F) },
            {LayAndOrientationSymbol.Particular, AsString(0x10C) },
        };

        private static string AsString(int characterAltCode)
        {
            return ((char)characterAltCode).ToString();
        }

        public const double DefaultLineVerticalMargin = 1;

        private const double DefaultLineHorizontalMargin = 1;

        private const double MinimumTextHeight = 3;

        internal double TextHeight { get; private set; }

        internal double RackLength { get; private set; }

        public Rect? Bounds { get; private set; }

        private Point parameterAPosition;

        private Point parameterBPosition;

        private Point parameterCPosition;

        private Point parameterEPosition;

        private Point parameterDPosition;

        private Size parameterETextSize;

        private Size parameterDTextSize;

        /// <summary>
        /// Assigned only by the glyph font search, so Draw needs a prior UpdateTextSizes.
        /// </summary>
        private FontStyle y14Font;

        private FontStyle textFont;

        /// <summary>
        /// Starting at 0 makes the first call with a real height run the search.
        /// </summary>
        private double oldTextParametersMaxHeight = 0;

        private LayAndOrientationSymbol oldLayAndOrientationSymbol;

        private double oldFontSize;

        private Size parameterATextSize;
        private Size parameterBTextSize;
        private Size parameterCTextSize;

        public void UpdateTextSizes(SurfaceFinishDocumentItem target, ITextCachingService textCachingService)
        {
            // A null target leaves all sizes and positions as they were.
            if (target is not { }) return;

            textFont = target.UseDocumentFontForText ? target.Document.DocumentOptions.FontStyle : target.Font;

            parameterATextSize = target.FirstRequirement.GetTextSize(textCachingService, textFont);
            parameterBTextSize = target.SecondRequirement.GetTextSize(textCachingService, textFont);
            parameterCTextSize = target.ManufacturingMethod.GetTextSize(textCachingService, textFont);
            parameterETextSize = target.MachiningAllowance.GetTextSize(textCachingService, textFont);
            // Measuring a plain letter gives a floor for the row height even when every
            // requirement text is empty.
            var regularCharSize = "A".GetTextSize(textCachingService, textFont);
            var textParametersMaxHeight = Helper.Max(regularCharSize.Height, parameterATextSize.Height, parameterBTextSize.Height, parameterCTextSize.Height, parameterETextSize.Height);
            // The lay-symbol font search measures text repeatedly, so it reruns only when the
            // target height, the lay symbol or the item font size changes.
            if (oldTextParametersMaxHeight != textParametersMaxHeight || oldLayAndOrientationSymbol != target.LayAndOrientationSymbol || oldFontSize != target.Font.Size)
            {
                oldTextParametersMaxHeight = textParametersMaxHeight;
                oldLayAndOrientationSymbol = target.LayAndOrientationSymbol;
                oldFontSize = target.Font.Size;
                parameterDTextSize = CalculateParameterDFontAndSize(target, textCachingService, textParametersMaxHeight);
                if (parameterDTextSize.Height == 0)
                {
                    //The rendered text size is not final yet. Comparing real text Height to Max text Height may result in wrong value
                    oldTextParametersMaxHeight = 0;
                }
            }
            // Rows must fit both the tallest requirement text and the glyph.
            TextHeight = Helper.Max(textParametersMaxHeight, parameterDTextSize.Height);
            // Only A, B and C sit on the rack side; E is placed left of the symbol and does not
            // count.
            RackLength = Helper.Max(parameterATextSize.Width, parameterBTextSize.Width, parameterCTextSize.Width);
        }

        public void UpdateTextLocations(BaseSymbolRenderStrategy baseSymbolRenderer)
        {
            var lineStartX = baseSymbolRenderer.LeftBranch.EndPoint.X;
            var lineY = baseSymbolRenderer.BasePoint.Y;
            // D starts right of BasePoint by its height times Tan30, plus margin and half the
            // stroke, and is drawn top-aligned one glyph height plus margin from the base line.
            parameterDPosition = new Point(baseSymbolRenderer.BasePoint.X + parameterDTextSize.Height * VectorGraphicsExtensions.Tan30 + DefaultLineHorizontalMargin + baseSymbolRenderer.LineThickness / 2, lineY + parameterDTextSize.Height + DefaultLineVerticalMargin);

            // Requirement texts start at whichever is farther right, e.g. branch end 20 and a
            // glyph at 12 of width 10 with thickness 0.5 give max(20.25, 23.25) = 23.25.
            var textRegionX = Math.Max(baseSymbolRenderer.RightBranch.EndPoint.X + baseSymbolRenderer.LineThickness / 2, parameterDPosition.X + parameterDTextSize.Width + DefaultLineHorizontalMargin + baseSymbolRenderer.LineThickness / 2);
            var shiftX = textRegionX - baseSymbolRenderer.RightBranch.EndPoint.X;
            // When the text region moves right, the rack grows by the same amount; with no
            // requirement text RackLength stays 0.
            if (shiftX > 0 && RackLength > 0)
            {
                RackLength += shiftX;
            }

            // A, B and C are drawn bottom-aligned, so these Y values are text bottoms; the rows go
            // B, A, C along Y, one TextHeight plus margin apart, with an extra margin and line
            // thickness before C.
            parameterBPosition = new Point(textRegionX, lineY + TextHeight + DefaultLineVerticalMargin);
            parameterAPosition = new Point(textRegionX, parameterBPosition.Y + TextHeight + DefaultLineVerticalMargin);
            parameterCPosition = new Point(textRegionX, parameterAPosition.Y + TextHeight + 2f * DefaultLineVerticalMargin + baseSymbolRenderer.LineThickness);
            // E is right-aligned against the left branch end, on B's row.
            parameterEPosition = new Point(lineStartX - DefaultLineHorizontalMargin - parameterETextSize.Width - baseSymbolRenderer.LineThickness / 2, lineY + TextHeight + DefaultLineVerticalMargin);

            CalculateBounds();
        }

        public void Draw(PageCoordsAdapterDrawingContextWrapper context, SurfaceFinishDocumentItem target)
        {
            DrawParameter(context, target, target.FirstRequirement, parameterAPosition);
            DrawParameter(context, target, target.SecondRequirement, parameterBPosition);
            DrawParameter(context, target, target.ManufacturingMethod, parameterCPosition);
            DrawParameter(context, target, target.MachiningAllowance, parameterEPosition);
            context.DrawText(LayAndOrientationSymbolsAsText[target.LayAndOrientationSymbol], parameterDPosition, y14Font, target.TextColor, HorizontalAlignment.Left, VerticalAlignment.Top);
        }

        /// <summary>
        /// Grows the glyph font in 0.5 steps from the item font size while the measured height is
        /// positive and below the target. y14Font trails one step behind, e.g. item size 10 where
        /// 10.5 measures below and 11 reaches the target leaves y14Font at 10.5. The start size
        /// itself is never measured in the loop.
        /// </summary>
        private Size CalculateParameterDFontAndSize(SurfaceFinishDocumentItem target, ITextCachingService textCachingService, double textParametersMaxHeight)
        {
            // A small positive seed so the loop runs at least once.
            var parameterDSize = new Size(.1, .1);
            var fontStyle = new FontStyle { FamilyName = FontExtensions.Y14FontFamilyName, Size = target.Font.Size };
            y14Font = fontStyle;
            var nextTestedFontSize = target.Font.Size + 0.5;
            while (parameterDSize.Height > 0 && parameterDSize.Height < textParametersMaxHeight)
            {
                y14Font = fontStyle;
                fontStyle = new FontStyle { FamilyName = FontExtensions.Y14FontFamilyName, Size = nextTestedFontSize };
                parameterDSize = GetLayAndOrientationTextSize(target, textCachingService, fontStyle);
                nextTestedFontSize += 0.5;
            }
            
            return GetLayAndOrientationTextSize(target, textCachingService, y14Font);
        }

        private Size GetLayAndOrientationTextSize(SurfaceFinishDocumentItem target, ITextCachingService textCachingService, FontStyle y14fontStyle)
        {
            var measurements = textCachingService.GetFormattedText(LayAndOrientationSymbolsAsText[target.LayAndOrientationSymbol], y14fontStyle, target.TextColor);
            // No formatted text yet gives 0×0, which stops the font search and makes
            // UpdateTextSizes repeat it next time.
            if (measurements is not { })
            {
                return default;
            }
            // Both sides are scaled by Tan30, and the height adds the part below the baseline,
            // e.g. Height 12 and Baseline 9 give (24 - 9)·0.577 ≈ 8.66.
            return new Size()
            {
                Width = measurements.Width * VectorGraphicsExtensions.Tan30,
                Height = (2 * measurements.Height - measurements.Baseline) * VectorGraphicsExtensions.Tan30
            };
        }

        private void CalculateBounds()
        {
            // Starts from no rectangle and extends it with each text's position and size.
            Bounds = default(Rect?)
                .ExtendRect(parameterAPosition, parameterATextSize)
                .ExtendRect(parameterBPosition, parameterBTextSize)
                .ExtendRect(parameterCPosition, parameterCTextSize)
                .ExtendRect(parameterDPosition, parameterDTextSize)
                .ExtendRect(parameterEPosition, parameterETextSize);
            if (Bounds.HasValue)
            {
                //have to take text baseline into account:
                var mutableRect = Bounds.Value;
                mutableRect.Offset(0.0, -TextHeight);
                Bounds = mutableRect;
            }
        }

        private void DrawParameter(PageCoordsAdapterDrawingContextWrapper context, SurfaceFinishDocumentItem target, string value, Point position)
        {
            // A null value is drawn as empty text, and each row is limited to TextHeight.
            context.DrawText(value ?? "", position, textFont, target.TextColor, HorizontalAlignment.Left, VerticalAlignment.Bottom, maxTextHeight: TextHeight);
        }
    }
}
