/*
 * Measures, lays out and draws the text of PCB dimension annotations: a value, optional
 * tolerances, an optional bracketed dual-unit line and an optional extra text line. Strings are
 * built through the imported units service and measured through the imported text-caching service,
 * and those sizes decide where each piece goes before anything is drawn through the drawing
 * context. The Measure methods and their matching Draw methods must use the same texts, fonts and
 * spacing constants, or the hit-test rectangle and the drawn text drift apart. The rotated draw
 * methods push transforms onto the context and pop them in reverse order before returning. The
 * GetEffective helpers resolve per-item settings against document defaults.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Extensions = Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Exported for MEF composition, so the two imported services are filled in by the container;
    /// an instance built with new would have null services and fail on its first measurement.
    /// </summary>
    [Export]
    public class DimensionValueTextRenderingHelper
    {
        /// <summary>
        /// Supplies the formatted-text objects whose Width and Height drive every measurement here.
        /// </summary>
        [Import]
        private ITextCachingService textCachingService;

        /// <summary>
        /// Turns lengths into strings in a given unit and converts millimetres to points for the
        /// text gap.
        /// </summary>
        [Import]
        private IMeasurementUnitsService unitsService;

        /// <summary>
        /// Gap between the value and the tolerance column; both MeasureDimensionText and
        /// DrawDimensionText add it, so it must stay the same in both or drawn text overruns the
        /// measured box.
        /// </summary>
        private const double HorizontalSpaceBetweenValueAndTolerances = 4.0;
        /// <summary>
        /// Gap between stacked upper and lower tolerances, added to the measured height and used
        /// again to place the upper tolerance when drawing.
        /// </summary>
        private const double VerticalSpaceBetweenBilateralTolerances = 1.0;

        /// <summary>
        /// Lays the value and tolerances side by side: total width is value width plus gap plus
        /// tolerance width, and total height is the larger of the two heights. For example, a 30x12
        /// value with a 20x10 symmetric tolerance gives 54x12; with 18x8 and 20x8 bilateral
        /// tolerances the column is 20x17 and the total is 54x17.
        /// </summary>
        public void MeasureDimensionText(
            DimensionDocumentItemBase dimension,
            string valueDisplayText,
            DimensionToleranceType toleranceType,
            string symmetricToleranceText,
            string bilateralPositiveToleranceText,
            string bilateralNegativeToleranceText,
            out Size totalSize,
            out Size valueSize,
            out Size toleranceSize,
            out Size bilateralNegativeToleranceSize)
        {
            // Left at zero unless the tolerance type is Bilateral or Limit, the only case that
            // fills it.
            bilateralNegativeToleranceSize = new Size();

            // Only the value text gets a null guard; tolerance strings go to the caching service
            // as given.
            if (valueDisplayText == null)
            {
                valueDisplayText = string.Empty;
            }

            FontStyle valueFont = GetEffectiveFontStyle(dimension, false);

            IFormattedText valueFormattedText = textCachingService.GetFormattedText(valueDisplayText, valueFont, dimension.DimensionLineStyle.Color,
                HorizontalAlignment.Left, null, null);

            // Measure the size of the text and the tolerances
            double toleranceWidth = 0;

            double toleranceHeight = 0;

            double totalWidth = valueFormattedText.Width;

            double totalHeight = valueFormattedText.Height;

            IFormattedText bilateralNegativeTolerance = null;

            // Symmetric uses one tolerance line, Bilateral and Limit stack two, None adds nothing;
            // any other value throws.
            if (toleranceType == DimensionToleranceType.Symmetric)
            {
                FontStyle toleranceFont = GetEffectiveFontStyle(dimension, true);

                var symmetricToleranceFormattedText = textCachingService.GetFormattedText(symmetricToleranceText,
                    toleranceFont, dimension.DimensionLineStyle.Color,
                    HorizontalAlignment.Left, null, null);

                toleranceWidth = symmetricToleranceFormattedText.Width;
                toleranceHeight = symmetricToleranceFormattedText.Height;
            }
            else if (toleranceType == DimensionToleranceType.Bilateral || toleranceType == DimensionToleranceType.Limit)
            {
                FontStyle toleranceFont = GetEffectiveFontStyle(dimension, true);

                var biletaralLimitPositiveTolerance = textCachingService.GetFormattedText(bilateralPositiveToleranceText,
                toleranceFont, dimension.DimensionLineStyle.Color,
                HorizontalAlignment.Left, null, null);

                bilateralNegativeTolerance = textCachingService.GetFormattedText(bilateralNegativeToleranceText,
                    toleranceFont, dimension.DimensionLineStyle.Color,
                    HorizontalAlignment.Left, null, null);

                // The column is as wide as its wider line and as tall as both lines plus the fixed
                // vertical gap.
                toleranceWidth = Math.Max(biletaralLimitPositiveTolerance.Width, bilateralNegativeTolerance.Width);
                toleranceHeight = biletaralLimitPositiveTolerance.Height + bilateralNegativeTolerance.Height + VerticalSpaceBetweenBilateralTolerances;
                // Returned so DrawDimensionText can lift the upper tolerance by exactly the lower
                // line's height.
                bilateralNegativeToleranceSize = new Size(bilateralNegativeTolerance.Width, bilateralNegativeTolerance.Height);
            }
            else if (toleranceType == DimensionToleranceType.None)
            {

            }
            else
            {
                // An unhandled tolerance type fails here rather than being measured as if it had
                // no tolerance.
                throw new Exception();
            }

            // With no tolerance the width stays the value width, so the horizontal gap is not
            // reserved.
            if (toleranceWidth != 0)
            {
                totalWidth += HorizontalSpaceBetweenValueAndTolerances + toleranceWidth;
            }

            // A zero tolerance height leaves the value height as the total; otherwise the taller
            // of the two wins.
            if (toleranceHeight != 0)
            {
                totalHeight = Math.Max(totalHeight, toleranceHeight);
            }

            totalSize = new Size(totalWidth, totalHeight);
            toleranceSize = new Size(toleranceWidth, toleranceHeight);
            valueSize = new Size(valueFormattedText.Width, valueFormattedText.Height);
        }

        /// <summary>
        /// Picks the item's own value or tolerance font unless the matching use-document-font flag
        /// is set, in which case the document's font is used for either.
        /// </summary>
        private FontStyle GetEffectiveFontStyle(DimensionDocumentItemBase dimension, bool tolerance)
        {
            if (tolerance)
            {
                if (dimension.ToleranceUseDocumentFont == false)
                {
                    return dimension.ToleranceFontStyle;
                }
                else
                {
                    return dimension.Document.DocumentOptions.FontStyle;
                }
            }
            else
            {
                if (dimension.UseDocumentFont == false)
                {
                    return dimension.FontStyle;
                }
                else
                {
                    return dimension.Document.DocumentOptions.FontStyle;
                }
            }
        }

        /// <summary>
        /// Draws the value and tolerances at origin, turned to follow dimensionDirection unless
        /// alignTextToXAxis is set, with a hit-test rectangle behind them. Returns the value text's
        /// anchor point mapped back into the caller's coordinates.
        /// </summary>
        public Point DrawDimensionText(
            DimensionDocumentItemBase dimension,
            string valueDisplayText,
            DimensionToleranceType toleranceType,
            string symmetricToleranceText,
            string bilateralOrLimitPositiveToleranceText,
            string bilateralOrLimitNegativeToleranceText,
            bool alignTextToXAxis,
            VerticalAlignment verticalAlignment,
            Vector dimensionDirection,
            DrawingContextWrapper context,
            Point origin)
        {
            // The angle to the x-axis comes from acos of the absolute x component, so it falls
            // between 0 and 90 degrees before the sign is applied.
            var angle = MathService.ToDegrees(Math.Acos(Math.Abs(new Vector(1, 0) * dimensionDirection)));
            float sign = 1.0f;

            // A negative sign when X and Y differ in sign keeps the angle within -90..90 so the
            // text is never upside down; direction (0.6, 0.8) gives about 53.13 degrees and (-0.6,
            // 0.8) about -53.13.
            if ((dimensionDirection.X * dimensionDirection.Y) < 0)
            {
                sign = -1.0f;
            }

            angle = angle * sign;

            // A vertical direction such as (0, 1) yields +90; forcing -90 makes all vertical text
            // read the same way.
            if (MathService.AreCloseToEqual(angle, 90.0))
            {
                angle = -90.0;
            }

            // The rotation matrix rows give the unit baseline direction (M11, M12) and its
            // perpendicular (M21, M22), which replace the caller's direction for the offsets
            // below.
            var rotateTransform = new RotateTransform(angle);
            dimensionDirection = new Vector(rotateTransform.Value.M11, rotateTransform.Value.M12);
            var rotatedV = new Vector(rotateTransform.Value.M21, rotateTransform.Value.M22);

            // Sizes come from MeasureDimensionText so the drawn layout matches the measured one.
            Size totalSize;
            Size toleranceSize;
            Size valueSize;
            Size bilateralNegativeToleranceSize;

            MeasureDimensionText(dimension, valueDisplayText, toleranceType, symmetricToleranceText, bilateralOrLimitPositiveToleranceText,
                bilateralOrLimitNegativeToleranceText, out totalSize, out valueSize, out toleranceSize, out bilateralNegativeToleranceSize);

            var position = origin;

            // Unrotated text is centred horizontally on origin; the vertical alignment moves the
            // box, which extends toward negative y from position, by none, half or all of its
            // height.
            if (alignTextToXAxis == true)
            {
                position += new Vector(-totalSize.Width / 2, 0);

                switch (verticalAlignment)
                {
                    case VerticalAlignment.Top:
                        break;
                    case VerticalAlignment.Center:
                        position += new Vector(0, totalSize.Height / 2);
                        break;
                    case VerticalAlignment.Bottom:
                        position += new Vector(0, totalSize.Height);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Rotated text is centred along the baseline direction and moved along the
                // perpendicular in the same way as the unrotated case.
                position += (dimensionDirection * -(totalSize.Width / 2));

                switch (verticalAlignment)
                {
                    case VerticalAlignment.Top:
                        break;
                    case VerticalAlignment.Center:
                        position += rotatedV * (totalSize.Height * 0.5);
                        break;
                    case VerticalAlignment.Bottom:
                        position += rotatedV * totalSize.Height;
                        break;
                    default:
                        break;
                }
            }

            // Translation is pushed before the optional rotation so the text turns about its own
            // placed corner; the pops at the end undo them in the opposite order.
            context.PushTranslateTransform(position.X, position.Y);

            if (alignTextToXAxis == false)
            {
                context.PushRotateTransform(angle);
            }

            // An invisible box in the hit-test colour covers the whole measured text block, from
            // -height up to 0 in local coordinates, so clicks on gaps between glyphs still hit the
            // dimension.
            context.DrawRectangle(new Rect(0, -totalSize.Height, totalSize.Width, totalSize.Height), null, new FillStyle { Color = DrawingItemRendererBase.HitTestColor });
            // Centres the value within the block height: a total height of 17 and value height of
            // 12 put the value at y = -2.5.
            var valuePosition = new Point(0, -(totalSize.Height - valueSize.Height) / 2);

            FontStyle valueFont = GetEffectiveFontStyle(dimension, false);

            context.DrawText(valueDisplayText, valuePosition, valueFont,
                dimension.TextColor, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);
            if (toleranceType == DimensionToleranceType.Symmetric)
            {
                FontStyle toleranceFont = this.GetEffectiveFontStyle(dimension, true);

                context.DrawText(symmetricToleranceText, valuePosition + new Vector(valueSize.Width + HorizontalSpaceBetweenValueAndTolerances, 0),
                    toleranceFont, dimension.ToleranceTextColor, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);
            }
            else if (toleranceType == DimensionToleranceType.Bilateral || toleranceType == DimensionToleranceType.Limit)
            {
                FontStyle toleranceFont = GetEffectiveFontStyle(dimension, true);

                // Tolerances start after the value width plus the horizontal gap; the lower line
                // is drawn at y = 0 in local coordinates.
                var tolerancePosition = new Point(valuePosition.X + valueSize.Width + HorizontalSpaceBetweenValueAndTolerances, 0);
                context.DrawText(bilateralOrLimitNegativeToleranceText, tolerancePosition,
                    toleranceFont, dimension.ToleranceTextColor, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);
                // The upper tolerance is lifted by the lower line's height plus the vertical gap,
                // so the two lines do not overlap.
                context.DrawText(bilateralOrLimitPositiveToleranceText,
                    (tolerancePosition - new Vector(0, bilateralNegativeToleranceSize.Height + VerticalSpaceBetweenBilateralTolerances)),
                    toleranceFont, dimension.ToleranceTextColor, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);
            }
            else if (toleranceType == DimensionToleranceType.None)
            {

            }
            else
            {
                // Matches the throw in MeasureDimensionText for tolerance types that neither
                // method handles.
                throw new Exception();
            }

            if (alignTextToXAxis == false)
            {
                // The value anchor is passed through MathService.RotatePoint with the same angle
                // pushed on the context, before the rotation is popped, so the point returned is
                // not left in the rotated local frame.
                valuePosition = MathService.RotatePoint(valuePosition, new Point(), angle);
                context.PopTransform();
            }
            context.PopTransform();
            // Adding the translation turns the local anchor into a caller-space point, matching
            // the translate transform pushed above.
            valuePosition = valuePosition + (Vector)position;
            return valuePosition;
        }

        /// <summary>
        /// Builds one tolerance string: Symmetric gives "±" plus the value for the positive side
        /// and an empty string for the negative side, Bilateral prefixes "+" or "-", Limit has no
        /// sign, and None or any other type gives an empty string.
        /// </summary>
        public string GetToleranceText(
            double value, bool positive, DimensionToleranceType toleranceType, int precision, MeasurementSystem unit, string separator, bool removeLeadingZero)
        {
            string toleranceText = string.Empty;

            // Leading-zero removal is honoured only for Inches and Mils; every other unit keeps
            // its leading zero.
            bool tmpRemoveLeadingZero = (unit == MeasurementSystem.Inches || unit == MeasurementSystem.Mils) ?
                removeLeadingZero : false;

            switch (toleranceType)
            {
                case DimensionToleranceType.Symmetric:
                    if (positive == true)
                    {
                        toleranceText = "±" + unitsService.ToLengthString(value, unit, separator, precision, false, tmpRemoveLeadingZero);
                    }
                    break;
                case DimensionToleranceType.Bilateral:
                    if (positive == true)
                    {
                        toleranceText = "+" + unitsService.ToLengthString(value, unit, separator, precision, false, tmpRemoveLeadingZero);
                    }
                    else
                    {
                        toleranceText = "-" + unitsService.ToLengthString(value, unit, separator, precision, false, tmpRemoveLeadingZero);
                    }
                    break;
                case DimensionToleranceType.Limit:
                    toleranceText = unitsService.ToLengthString(value, unit, separator, precision, false, tmpRemoveLeadingZero);
                    break;
                case DimensionToleranceType.None:
                    break;
                default:
                    break;
            }
            return toleranceText;
        }

        /// <summary>
        /// Measures two stacked tolerance lines: width is the wider line and height is the sum,
        /// with no gap between them. A fixed colour is passed since only the size is read.
        /// </summary>
        public Vector MeasureTolerance(string plusToleranceText, string minusToleranceText, FontStyle font,
            out Vector plusSize, out Vector minusSize)
        {
            plusSize = ToSize(textCachingService.GetFormattedText(plusToleranceText, font, Colors.Black, HorizontalAlignment.Left, null, null));
            minusSize = ToSize(textCachingService.GetFormattedText(minusToleranceText, font, Colors.Black, HorizontalAlignment.Left, null, null));
            return new Vector(Math.Max(plusSize.X, minusSize.X), plusSize.Y + minusSize.Y);
        }

        /// <summary>
        /// Draws a stacked tolerance pair whose placement comes from the heights returned by
        /// MeasureTolerance.
        /// </summary>
        public void DrawTolerance(DrawingContextWrapper context, string positiveText, string negativeText, FontStyle font, Color color,
            Vector position)
        {
            Vector positiveTextSize;
            Vector negativeTextSize;
            Vector toleranceSize = MeasureTolerance(positiveText, negativeText, font, out positiveTextSize, out negativeTextSize);

            // A blank lower text is skipped, but the upper text is drawn whatever it holds.
            if (!string.IsNullOrWhiteSpace(negativeText))
            {
                // Each line's y is shifted by a height before drawing, as DrawValue and
                // DrawAdditionalText do; with two 10-unit lines the lower one is placed at y + 10
                // and the upper at y + 20.
                var negativeTextPosition = new Vector(position.X, position.Y + negativeTextSize.Y);
                DrawText(context, negativeText, negativeTextPosition, font, color);
            }

            var positiveTextPosition = new Vector(position.X, position.Y + toleranceSize.Y);
            DrawText(context, positiveText, positiveTextPosition, font, color);
        }

        /// <summary>
        /// Produces prefix, formatted length and suffix joined together; null prefix or suffix
        /// become empty strings.
        /// </summary>
        public string GetValueText(double value, MeasurementSystem unit, bool showUnits, int precision, string prefix, string suffix, string separator, bool supressLeadingZero)
        {
            if (prefix == null)
            {
                prefix = string.Empty;
            }

            if (suffix == null)
            {
                suffix = string.Empty;
            }

            // As in GetToleranceText, leading-zero suppression only takes effect for Inches and
            // Mils.
            bool tmpSupressLeadingZero = (unit == MeasurementSystem.Inches || unit == MeasurementSystem.Mils) ?
                supressLeadingZero : false;
            return prefix + unitsService.ToLengthString(value, unit, separator, precision, showUnits, tmpSupressLeadingZero) + suffix;
        }

        /// <summary>
        /// Size of a single line of text, as a Vector of width and height.
        /// </summary>
        public Vector MeasureValue(string text, FontStyle font)
        {
            return ToSize(textCachingService.GetFormattedText(text, font, Colors.Black, HorizontalAlignment.Left, null, null));
        }

        /// <summary>
        /// Formats the value, measures it, then draws it with its y shifted by its own height so
        /// the caller's position follows the same convention as DrawTolerance.
        /// </summary>
        public void DrawValue(DrawingContextWrapper context, double value, MeasurementSystem unit, bool showUnits,
            int precision, string prefix, string suffix, string separator, FontStyle font, Color color, Vector position, bool supressLeadingZero)
        {
            var text = GetValueText(value, unit, showUnits, precision, prefix, suffix, separator, supressLeadingZero);
            var size = this.MeasureValue(text, font);

            position = new Vector(position.X, position.Y + size.Y);

            context.DrawText(text, position.ToWindowsPoint(), font, color, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);
        }

        /// <summary>
        /// Lays out one dimension line left to right as optional "[", value, tolerance stack,
        /// optional "]": the width is the sum of these and the height is the tallest, with brackets
        /// measured in the value font. Without brackets, a 30x12 value and a 20x17 tolerance give
        /// 50x17.
        /// </summary>
        public Vector MeasureDimensionLine(string valueText, string plusToleranceText, string minusToleranceText, bool showBrackets,
            FontStyle valueFont, FontStyle toleranceFont, out Vector valueSize, out Vector toleranceSize, out Vector firstBracketSize, out Vector lastBracketSize)
        {
            valueSize = MeasureValue(valueText, valueFont);
            var positiveToleranceSize = new Vector();
            var negativeToleranceSize = new Vector();
            toleranceSize = MeasureTolerance(plusToleranceText, minusToleranceText, toleranceFont, out positiveToleranceSize, out negativeToleranceSize);
            firstBracketSize = new Vector();
            lastBracketSize = new Vector();
            // Bracket sizes stay zero when brackets are off, so they add nothing to the width or
            // height.
            if (showBrackets)
            {
                firstBracketSize = ToSize(textCachingService.GetFormattedText(GetFirstBracketText(), valueFont, Colors.Black, HorizontalAlignment.Left, null, null));
                lastBracketSize = ToSize(textCachingService.GetFormattedText(GetLastBracketText(), valueFont, Colors.Black, HorizontalAlignment.Left, null, null));
            }

            return new Vector(
                firstBracketSize.X + valueSize.X + toleranceSize.X + lastBracketSize.X,
                Helper.Max(firstBracketSize.Y, valueSize.Y, toleranceSize.Y, lastBracketSize.Y));
        }

        private string GetLastBracketText()
        {
            return "]";
        }

        private string GetFirstBracketText()
        {
            return "[";
        }

        /// <summary>
        /// Draws one dimension line from the same texts MeasureDimensionLine sizes, so each piece
        /// advances x by exactly its measured width.
        /// </summary>
        public void DrawDimensionLine(DrawingContextWrapper context, DrawDimensionLineParameters parameters, Color valueColor, Color toleranceColor, Vector position)
        {
            Vector valueSize;
            Vector toleranceSize;
            Vector firstBracketSize;
            Vector lastBracketSize;

            var plusToleranceText = GetToleranceText(
                parameters.PositiveTolerance, true, parameters.ToleranceType, parameters.TolerancePrecision, parameters.Unit, parameters.Separator, parameters.RemoveLeadingZeros);
            var minusToleranceText = GetToleranceText(
                parameters.NegativeTolerance, false, parameters.ToleranceType, parameters.TolerancePrecision, parameters.Unit, parameters.Separator, parameters.RemoveLeadingZeros);
            Vector lineSize = MeasureDimensionLine(
                GetValueText(parameters.Value, parameters.Unit, parameters.ShowUnits, parameters.Precision, parameters.Prefix, parameters.Suffix, parameters.Separator, parameters.RemoveLeadingZeros),
                plusToleranceText, minusToleranceText, parameters.ShowBrackets, parameters.Font, parameters.ToleranceFont, out valueSize, out toleranceSize,
                out firstBracketSize, out lastBracketSize);

            var x = position.X;
            // y is the vertical middle of the line; each piece is positioned from it by half its
            // own height.
            var y = position.Y + (lineSize.Y / 2);

            if (parameters.ShowBrackets)
            {
                // Brackets are drawn directly, so they get +half height here, where the value and
                // tolerance get -half height because DrawValue and DrawTolerance add their heights
                // later.
                var bracketPosition = new Vector(x, y + (firstBracketSize.Y / 2));

                context.DrawText(GetFirstBracketText(), bracketPosition.ToWindowsPoint(), parameters.Font, valueColor, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);

                x += firstBracketSize.X;
            }

            Vector valuePosition = new Vector(x, y - (valueSize.Y / 2));
            DrawValue(context, parameters.Value, parameters.Unit, parameters.ShowUnits, parameters.Precision, parameters.Prefix,
                parameters.Suffix, parameters.Separator,
                parameters.Font, valueColor, valuePosition, parameters.RemoveLeadingZeros);

            x += valueSize.X;

            // The tolerance is drawn only when MeasureTolerance returned a non-zero size.
            if (toleranceSize != new Vector())
            {
                Vector tolerancePosition = new Vector(x, y - (toleranceSize.Y / 2));
                DrawTolerance(context, plusToleranceText, minusToleranceText, parameters.ToleranceFont, toleranceColor, tolerancePosition);

                x += toleranceSize.X;
            }

            if (parameters.ShowBrackets)
            {
                var bracketPosition = new Vector(x, y + (lastBracketSize.Y / 2));

                context.DrawText(GetLastBracketText(), bracketPosition.ToWindowsPoint(), parameters.Font, valueColor, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);
            }
        }

        /// <summary>
        /// Draws a free text line, shifting y by its measured height like DrawValue.
        /// </summary>
        public void DrawAdditionalText(string text, DrawingContextWrapper context, Vector position, FontStyle font, Color color)
        {
            var size = ToSize(textCachingService.GetFormattedText(text, font, color, HorizontalAlignment.Left, null, null));
            position = new Vector(position.X, position.Y + size.Y);

            context.DrawText(text, position.ToWindowsPoint(), font, color, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);
        }

        /// <summary>
        /// Selects settings for one line from DrawParameters: the primary line takes the main unit
        /// and precisions, the other line takes the dual unit and dual precisions and is shown in
        /// brackets; value, tolerances, fonts and formatting are shared.
        /// </summary>
        public class DrawDimensionLineParameters
        {
            public DrawDimensionLineParameters(DrawParameters parameters, bool primary)
            {
                Value = parameters.Value;
                Precision = primary ? parameters.Precision : parameters.DualPrecision;
                Prefix = parameters.Prefix;
                Suffix = parameters.Suffix;
                Unit = primary ? parameters.Unit : parameters.DualUnit;
                ShowUnits = parameters.ShowUnits;
                ToleranceType = parameters.ToleranceType;
                PositiveTolerance = parameters.PositiveTolerance;
                NegativeTolerance = parameters.NegativeTolerance;
                TolerancePrecision = primary ? parameters.TolerancePrecision : parameters.DualTolerancePrecision;
                // Only the secondary line gets brackets.
                ShowBrackets = !primary;
                Separator = parameters.Separator;
                Font = parameters.Font;
                ToleranceFont = parameters.ToleranceFont;
                RemoveLeadingZeros = parameters.RemoveLeadingZeros;
            }

            public double Value { get; set; }
            public int Precision { get; set; }
            public string Prefix { get; set; }
            public string Suffix { get; set; }
            public MeasurementSystem Unit { get; set; }
            public bool ShowUnits { get; set; }
            public DimensionToleranceType ToleranceType { get; set; }
            public double PositiveTolerance { get; set; }
            public double NegativeTolerance { get; set; }
            public int TolerancePrecision { get; set; }
            public bool ShowBrackets { get; set; }
            public string Separator { get; set; }
            public FontStyle Font { get; set; }
            public FontStyle ToleranceFont { get; set; }
            public bool RemoveLeadingZeros { get; }
        }

        /// <summary>
        /// Settings for a whole dimension label; ShowDuals and ShowAdditionalText decide whether
        /// MeasureDimension and DrawDimension add the dual line and the extra text line.
        /// </summary>
        public class DrawParameters
        {
            public double Value { get; set; }

            public int Precision { get; set; }

            public string Prefix { get; set; }

            public string Suffix { get; set; }

            public MeasurementSystem Unit { get; set; }

            public bool ShowUnits { get; set; }

            public DimensionToleranceType ToleranceType { get; set; }

            public double PositiveTolerance { get; set; }

            public double NegativeTolerance { get; set; }

            public int TolerancePrecision { get; set; }

            public bool ShowDuals { get; set; }

            public MeasurementSystem DualUnit { get; set; }

            public int DualPrecision { get; set; }

            public int DualTolerancePrecision { get; set; }

            public bool ShowAdditionalText { get; set; }

            public string AdditionalText { get; set; }

            public string Separator { get; set; }

            public FontStyle Font { get; set; }

            public FontStyle ToleranceFont { get; set; }

            public bool RemoveLeadingZeros { get; set; }
        }

        /// <summary>
        /// Measures the label as a vertical stack of primary line, optional dual line and optional
        /// extra text: width is the widest part and height is the sum. Parts that are turned off
        /// report zero size.
        /// </summary>
        public Vector MeasureDimension(
            DrawParameters parameters,
            out Vector primarySize,
            out Vector dualSize,
            out Vector additionalTextSize)
        {
            dualSize = new Vector();
            additionalTextSize = new Vector();
            Vector valueSize;
            Vector toleranceSize;
            Vector firstBracketSize;
            Vector lastBracketSize;

            // Measure the primary size
            primarySize = MeasureDimensionLine(GetValueText(parameters.Value, parameters.Unit, parameters.ShowUnits,
                parameters.Precision, parameters.Prefix, parameters.Suffix, parameters.Separator, parameters.RemoveLeadingZeros),
                GetToleranceText(parameters.PositiveTolerance, true, parameters.ToleranceType, parameters.TolerancePrecision, parameters.Unit, parameters.Separator, parameters.RemoveLeadingZeros),
                GetToleranceText(parameters.NegativeTolerance, false, parameters.ToleranceType, parameters.TolerancePrecision, parameters.Unit, parameters.Separator, parameters.RemoveLeadingZeros),
                false, parameters.Font, parameters.ToleranceFont,
                out valueSize, out toleranceSize, out firstBracketSize, out lastBracketSize);

            // Measure the dual size
            if (parameters.ShowDuals)
            {
                // The dual line formats the same value and tolerances in DualUnit with the dual
                // precisions and is measured with brackets.
                dualSize = MeasureDimensionLine(GetValueText(parameters.Value, parameters.DualUnit, parameters.ShowUnits,
                    parameters.DualPrecision, parameters.Prefix, parameters.Suffix, parameters.Separator, parameters.RemoveLeadingZeros),
                    GetToleranceText(parameters.PositiveTolerance, true, parameters.ToleranceType, parameters.DualTolerancePrecision, parameters.DualUnit, parameters.Separator, parameters.RemoveLeadingZeros),
                    GetToleranceText(parameters.NegativeTolerance, false, parameters.ToleranceType, parameters.DualTolerancePrecision, parameters.DualUnit, parameters.Separator, parameters.RemoveLeadingZeros),
                    true, parameters.Font, parameters.ToleranceFont,
                    out valueSize, out toleranceSize, out firstBracketSize, out lastBracketSize);
            }

            // Measure the additional text
            if (parameters.ShowAdditionalText)
            {
                // Extra text is measured in the value font, the same font DrawAdditionalText is
                // given.
                additionalTextSize = ToSize(textCachingService.GetFormattedText(parameters.AdditionalText, parameters.Font, Colors.Black, HorizontalAlignment.Left, null, null));
            }

            // Widths 40, 50 and 30 give 50; heights 17, 17 and 12 give 46.
            return new Vector(Helper.Max(primarySize.X, dualSize.X, additionalTextSize.X), primarySize.Y + dualSize.Y + additionalTextSize.Y);
        }

        /// <summary>
        /// Draws the stack from the top: extra text first, then the primary line, then the dual
        /// line, each centred horizontally inside the total width.
        /// </summary>
        public void DrawDimension(DrawingContextWrapper context, DrawParameters parameters,
            Vector position, Color valueColor, Color toleranceColor)
        {
            Vector primarySize;
            Vector dualSize;
            Vector additionalTextSize;

            Vector totalSize = MeasureDimension(parameters, out primarySize, out dualSize, out additionalTextSize);

            var y = 0.0;

            if (parameters.ShowAdditionalText)
            {
                // Centring offset is half the spare width; a total width of 60 and part width of
                // 40 start the part 10 units in.
                var additionalTextPosition = new Vector(position.X + ((totalSize.X - additionalTextSize.X) / 2), position.Y + y + 0);
                y = y + additionalTextSize.Y;
                DrawAdditionalText(parameters.AdditionalText, context, additionalTextPosition, parameters.Font, valueColor);
            }

            // y has grown by the extra text height, if any, so the primary line begins directly
            // under it.
            var primaryPosition = new Vector(position.X + ((totalSize.X - primarySize.X) / 2), position.Y + y);
            y = y + primarySize.Y;
            DrawDimensionLine(context, new DrawDimensionLineParameters(parameters, true), valueColor, toleranceColor, primaryPosition);

            if (parameters.ShowDuals)
            {
                var dualPosition = new Vector(position.X + ((totalSize.X - dualSize.X) / 2), position.Y + y);
                DrawDimensionLine(context, new DrawDimensionLineParameters(parameters, false), valueColor, toleranceColor, dualPosition);
            }
        }

        /// <summary>
        /// Draws the label rotated to follow direction about position, choosing the vertical anchor
        /// from atomLines, with a hit-test rectangle behind the block; the rotation is always
        /// popped, even if drawing throws.
        /// </summary>
        public void DrawDimension(DrawingContextWrapper context, DrawParameters parameters,
            Vector position, Vector direction, bool atomLines, Color valueColor, Color toleranceColor)
        {
            Vector primarySize;
            Vector dualSize;
            Vector additionalTextSize;

            Vector totalSize = MeasureDimension(parameters, out primarySize, out dualSize, out additionalTextSize);

            // The y component is flipped before the angle is computed, and the angle is then
            // folded into -90..90 as in DrawDimensionText.
            direction.Y = -direction.Y;
            var cos = Math.Abs(new Vector(1, 0) * direction);
            var signOfSin = (direction.X) * (direction.Y) < 0 ? -1 : 1;
            var angle = (Math.Acos(cos) * 180 / Math.PI) % 360 * signOfSin;

            // As in DrawDimensionText, vertical text is given -90 degrees.
            if (MathService.AreCloseToEqual(angle, 90.0))
            {
                angle = -90.0;
            }

            context.PushRotateTransform(angle, position.X, position.Y);
            try
            {
                var valueYShift = 0.0;
                // With atomLines, the block is shifted so the first line after the extra text
                // starts at position, or, with no extra text and a dual line, so the dual line
                // starts there; with neither, the primary line starts at position.
                if (atomLines)
                {
                    if (additionalTextSize.Y > 0)
                    {
                        valueYShift = -additionalTextSize.Y;
                    }
                    else if (dualSize.Y > 0)
                    {
                        valueYShift = -primarySize.Y;
                    }
                    else
                    {
                        valueYShift = 0;
                    }
                }
                else
                {
                    // Without atomLines the whole block is centred vertically on position.
                    valueYShift = -totalSize.Y / 2;
                }

                var valuePosition = position + new Vector(-totalSize.X / 2, valueYShift);

                // The hit-test box covers the full measured stack in the rotated frame.
                context.DrawRectangle(new Rect(valuePosition.X, valuePosition.Y, totalSize.X, totalSize.Y), null, new FillStyle { Color = DrawingItemRendererBase.HitTestColor });
                DrawDimension(context, parameters, valuePosition, valueColor, toleranceColor);

            }
            finally
            {
                context.PopTransform();
            }
        }

        /// <summary>
        /// Packs a formatted text's width and height into a Vector.
        /// </summary>
        private Vector ToSize(IFormattedText formattedText)
        {
            return new Vector(formattedText.Width, formattedText.Height);
        }

        /// <summary>
        /// Draws one text line at the given position without any height shift.
        /// </summary>
        public void DrawText(DrawingContextWrapper context, string text, Vector position, FontStyle font, Color color)
        {
            context.DrawText(text, position.ToWindowsPoint(), font, color, HorizontalAlignment.Left, VerticalAlignment.Top, null, null);
        }

        /// <summary>
        /// Returns the document's measurement system when the document flag is set, otherwise the
        /// given unit.
        /// </summary>
        public MeasurementSystem GetEffectvePrimaryUnits(MeasurementSystem unit, bool usedDocumentUnits, DrawingDocument document)
        {
            if (usedDocumentUnits)
            {
                return document.MeasurementSystem;
            }
            return unit;
        }

        public MeasurementSystem GetEffectveDualUnits(MeasurementSystem unit, bool usedDocumentUnits, DrawingDocument document)
        {
            if (usedDocumentUnits)
            {
                return document.DocumentOptions.DualUnits;
            }
            return unit;
        }


        public FontStyle GetEffectiveFontStyle(FontStyle font, bool useDocumentFont, DrawingDocument document)
        {
            return useDocumentFont ? document.DocumentOptions.FontStyle : font;
        }

        /// <summary>
        /// A negative precision means use the document default; -1 gives the document's
        /// PrimaryNominalPrecision, 0 or above is returned unchanged. The three methods that follow
        /// apply the same rule to their own document fields.
        /// </summary>
        public int GetEffectivePrimaryUnionPrecision(int precision, DrawingDocument document)
        {
            if (precision < 0)
            {
                return document.DocumentOptions.PrimaryNominalPrecision;
            }
            return precision;
        }

        public int GetEffectiveDualUnionPrecision(int precision, DrawingDocument document)
        {
            if (precision < 0)
            {
                return document.DocumentOptions.DualNominalPrecision;
            }
            return precision;
        }

        public int GetEffectiveTolerancePrecision(int precision, DrawingDocument document)
        {
            if (precision < 0)
            {
                return document.DocumentOptions.PrimaryTolerancePrecision;
            }
            return precision;
        }

        public int GetEffectiveDualTolerancePrecision(int precision, DrawingDocument document)
        {
            if (precision < 0)
            {
                return document.DocumentOptions.DualTolerancePrecision;
            }
            return precision;
        }

        /// <summary>
        /// Formats the value with unit names as requested and leading zeros kept; when dual units
        /// are shown, the dual string is appended in parentheses with no space before it.
        /// </summary>
        public string GetDimensionValue(double value, MeasurementSystem units, MeasurementSystem dualUnits, bool showUnitNames, bool showDualUnits,
                    string separator, int valuePrecision, int dualValuePrecision)
        {
            var valueText = unitsService.ToLengthString(value, units, separator, valuePrecision, showUnitNames, false);
            if (showDualUnits)
            {
                var dualText = unitsService.ToLengthString(value, dualUnits, separator, dualValuePrecision, showUnitNames, false);
                valueText = valueText + "(" + dualText + ")";
            }
            return valueText;
        }

        /// <summary>
        /// Draws a plus-shaped marker centred on origin with round caps; each arm reaches halfLeght
        /// from the centre, so the default of 5 gives strokes 10 units long.
        /// </summary>
        public void DrawCross(PageCoordsAdapterDrawingContextWrapper context, Vector origin,
            Contracts.LineStyle line, double halfLeght = 5)
        {
            Vector horizontalShift = new Vector(halfLeght, 0);
            Vector verticalShift = new Vector(0, halfLeght);

            Vector horizontalStart = origin - horizontalShift;
            Vector horizontalEnd = origin + horizontalShift;
            Vector verticalStart = origin + verticalShift;
            Vector verticalEnd = origin - verticalShift;

            context.DrawLine(horizontalStart.ToWindowsPoint(), horizontalEnd.ToWindowsPoint(), line, PenLineCap.Round, PenLineCap.Round);
            context.DrawLine(verticalStart.ToWindowsPoint(), verticalEnd.ToWindowsPoint(), line, PenLineCap.Round, PenLineCap.Round);
        }

        /// <summary>
        /// Finds where the dimension line should stop on each side of the text: each gap point lies
        /// on the line from an arrow toward textPosition, half the gap size short of textPosition.
        /// </summary>
        public void CalculateTextGap(Size textSize, Vector textDirection, Point textPosition,
            bool aligned, Point firstArrow, Point secondArrow, out Point startTextGap, out Point endTextGap)
        {
            double h;
            double w;
            // An empty size falls back to fixed sizes of 10 mm and 4 mm, converted to points.
            if (textSize.IsEmpty)
            {
                h = unitsService.MmsToPoints(10);
                w = unitsService.MmsToPoints(4);
            }
            else
            {
                var cos = Math.Abs(textDirection * new Vector(1, 0));
                h = textSize.Width + unitsService.MmsToPoints(4);
                // The unaligned gap blends the text height and width by how horizontal the
                // direction is: horizontal text (cos 1) uses the width, vertical (cos 0) uses the
                // height, both plus a 4 mm margin.
                w = (1 - cos) * textSize.Height + cos * textSize.Width + unitsService.MmsToPoints(4);
            }

            // Aligned text uses the gap h, based on the text width plus margin; unaligned text
            // uses w.
            if (aligned)
            {
                var direction = (textPosition - firstArrow);
                var length = direction.Length;
                // With the arrow at (0,0), the text at (50,0) and h = 30, the factor is (50 - 15)
                // / 50 = 0.7, so the gap starts at (35,0).
                startTextGap = firstArrow + direction * ((length - h * 0.5) / length);

                direction = (textPosition - secondArrow);
                length = direction.Length;
                endTextGap = secondArrow + direction * ((length - h * 0.5) / length);
                return;
            }

            var v = (textPosition - firstArrow);
            var x = v.Length;
            startTextGap = firstArrow + v * ((x - w * 0.5) / x);

            v = (textPosition - secondArrow);
            x = v.Length;
            endTextGap = secondArrow + v * ((x - w * 0.5) / x);
        }
    }
}
