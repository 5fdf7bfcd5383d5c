/*
 * Converts lengths between drawing points (96 per inch), PDF points (72 per inch), internal
 * coordinates (10,000 per mil) and the user-facing measurement systems, and parses and formats
 * them as text. TryParseLength reads a string through DimValue in a default unit, converts it to
 * millimeters and then to points. ToLengthString goes the other way: it converts points into the
 * chosen system, resolves a precision of -1 from the document options, rounds with the local
 * Round, and builds the text with DoubleToString plus an optional unit suffix. ConvertLength
 * chains both steps to reformat a value for a document item.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using System.Windows;
using Melnotro.Data.Dimensional;
using System;
using System.Globalization;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    internal static class MeasurementUtils
    {
        public const double MmsInInch = 25.4;
        public const double CmsInInch = 2.54;
        public const double MetersInInch = 0.0254;
        public const double InchesInFeet = 12.0;
        public const double MilsInInch = 1000.0;
        public const double MmsInMeter = 1000.0;
        /// <summary>
        /// With 10,000 coordinates per mil, CoordsInInch is 10,000,000, so CoordsToPoints(10000000)
        /// is 96.
        /// </summary>
        public const double CoordsInMil = 10000.0;
        public const double CoordsInInch = CoordsInMil * MilsInInch;
        /// <summary>
        /// At 96 points per inch, MmsToPoints(25.4) and MilsToPoints(1000) are both 96.
        /// </summary>
        public const double PointsInInch = 96.0;
        public const double PdfPtsInInch = 72.0;

        public const string MmSuffix = "mm";
        public const string MilSuffix = "mil";
        public const string InchSuffix = "in";
        public const string CentimetersSuffix = "cm";
        public const string MetersSuffix = "m";
        public const string FeetSuffix = "ft";
        public const string DegreeSuffix = "°";
        public const string OhmSuffix = "ohm";
        public const string AreaSuffix = "sq.";
        /// <summary>
        /// Sentinel meaning that the document options supply the precision;
        /// GetPrecisionFromDocumentIfNeeded and ConvertLength test for the literal -1.
        /// </summary>
        public const int UseDocumentPrecision = -1;

        public static double InchesToPoints(double inches) { return inches * PointsInInch; }

        public static double PointsToInches(double points) { return points / PointsInInch; }

        public static double PointsToMms(double points) { return points / PointsInInch * MmsInInch; }

        public static double PointsToMils(double points) { return points / PointsInInch * MilsInInch; }

        public static double PointsToCoords(double points) { return points / PointsInInch * CoordsInInch; }

        public static double MmsToPoints(double mms) { return mms / MmsInInch * PointsInInch; }

        public static double MilsToPoints(double mils) { return mils / MilsInInch * PointsInInch; }

        public static double CmsToPoints(double value) { return value / CmsInInch * PointsInInch; }

        public static double MetersToPoints(double value) { return value / MetersInInch * PointsInInch; }

        public static double FeetsToPoints(double value) { return value * InchesInFeet * PointsInInch; }

        public static double PointsToCms(double points) { return points / PointsInInch * CmsInInch; }

        public static double PointsToMeters(double points) { return points / PointsInInch * MetersInInch; }

        public static double PointsToFeet(double points) { return points / PointsInInch / InchesInFeet; }

        public static double PdfToPoints(double pdfPts) { return pdfPts / PdfPtsInInch * PointsInInch; }

        public static double PointsToPdf(double points) { return points / PointsInInch * PdfPtsInInch; }

        public static Point PointsToPdf(Point points)
        {
            return new Point(PointsToPdf(points.X), PointsToPdf(points.Y));
        }

        public static double CoordsToPoints(double coords) { return coords / CoordsInInch * PointsInInch; }

        public static Point CoordsToPoints(Point coords)
        {
            return new Point(CoordsToPoints(coords.X), CoordsToPoints(coords.Y));
        }

        /// <summary>
        /// A system not listed here returns the value unchanged, as it also does in PointsToValue.
        /// </summary>
        public static double UnitsToPoints(double unitValue, MeasurementSystem unit)
        {
            switch (unit)
            {
                case MeasurementSystem.Millimeters:
                    return MmsToPoints(unitValue);

                case MeasurementSystem.Mils:
                    return MilsToPoints(unitValue);

                case MeasurementSystem.Inches:
                    return InchesToPoints(unitValue);

                case MeasurementSystem.Centimeters:
                    return CmsToPoints(unitValue);

                case MeasurementSystem.Meters:
                    return MetersToPoints(unitValue);

                case MeasurementSystem.Feet:
                    return FeetsToPoints(unitValue);

                default:
                    return unitValue;
            }
        }

        public static double PointsToValue(double points, MeasurementSystem system)
        {
            switch (system)
            {
                case MeasurementSystem.Mils:
                    return PointsToMils(points);

                case MeasurementSystem.Millimeters:
                    return PointsToMms(points);

                case MeasurementSystem.Inches:
                    return PointsToInches(points);

                case MeasurementSystem.Centimeters:
                    return PointsToCms(points);

                case MeasurementSystem.Meters:
                    return PointsToMeters(points);

                case MeasurementSystem.Feet:
                    return PointsToFeet(points);

                default:
                    return points;
            }
        }

        /// <summary>
        /// These suffixes are also the Designator strings UnitByMeasumentSystem looks up; unlisted
        /// systems get an empty suffix.
        /// </summary>
        public static String SuffixForMeasurementSystem(MeasurementSystem system)
        {
            switch (system)
            {
                case MeasurementSystem.Mils:
                    return MilSuffix;

                case MeasurementSystem.Millimeters:
                    return MmSuffix;

                case MeasurementSystem.Inches:
                    return InchSuffix;

                case MeasurementSystem.Centimeters:
                    return CentimetersSuffix;

                case MeasurementSystem.Meters:
                    return MetersSuffix;

                case MeasurementSystem.Feet:
                    return FeetSuffix;

                default:
                    return string.Empty;
            }
        }

		/// <summary>
		/// Any system not listed, Millimeters included, resolves to the mm unit. First throws if
		/// the repository has no length unit with that designator.
		/// </summary>
		private static IDimUnit UnitByMeasumentSystem(MeasurementSystem system)
        {
	        switch (system)
	        {
		        case MeasurementSystem.Mils:
			        return DimUnitRepository.GetUnitsForDimension(Dimension.Length)
				        .First(x => x.Designator == MilSuffix);

		        case MeasurementSystem.Inches:
			        return DimUnitRepository.GetUnitsForDimension(Dimension.Length)
				        .First(x => x.Designator == InchSuffix);

		        case MeasurementSystem.Centimeters:
			        return DimUnitRepository.GetUnitsForDimension(Dimension.Length)
				        .First(x => x.Designator == CentimetersSuffix);
		        
		        case MeasurementSystem.Meters:
			        return DimUnitRepository.GetUnitsForDimension(Dimension.Length)
				        .First(x => x.Designator == MetersSuffix);
		        
		        case MeasurementSystem.Feet:
			        return DimUnitRepository.GetUnitsForDimension(Dimension.Length)
				        .First(x => x.Designator == FeetSuffix);

		        default:
			        return DimUnitRepository.GetUnitsForDimension(Dimension.Length)
				        .First(x => x.Designator == MmSuffix);
	        }
        }

        public static bool TryParseLength(string str, MeasurementSystem defaultSystem, out double value)
        {
            value = 0;
            // On a failed parse, value stays 0.
            if (!DimValue.TryParse(str, UnitByMeasumentSystem(defaultSystem).Id, out var length))
            {
                return false;
            }

            // Whatever unit was parsed, the length is converted to the mm unit and then passed
            // through MmsToPoints.
            value = MmsToPoints(length.ConvertTo(UnitByMeasumentSystem(MeasurementSystem.Millimeters).Id).Value);
            return true;
        }

        /// <summary>
        /// Passes a null document with a fixed precision of 4, so the document is never read.
        /// </summary>
        public static string ToLengthString(double points, MeasurementSystem system, bool trimTrailingZeros)
        {
            return ToLengthString(points, system, null, DocumentPrecisionType.PrimaryNominal,
                null, 4,
                true, trimTrailingZeros, false);
        }

        /// <summary>
        /// The document is null here, so precision must not be -1, because that value would send a
        /// null document to GetPrecisionFromDocumentIfNeeded.
        /// </summary>
        public static string ToLengthString(double points, MeasurementSystem system, string decimalSeparator = null,
            int precision = 4, bool showUnits = true, bool supressLeadingZero = false)
        {
            return ToLengthString(points, system, null, DocumentPrecisionType.PrimaryNominal,
                decimalSeparator, precision,
                showUnits, false, supressLeadingZero);
        }

        /// <summary>
        /// When ShowDualUnits is set, the dual text follows the primary text in parentheses with no
        /// space. For example, 48 points in mm and mils at precision 4 gives
        /// "12.7000mm(500.0000mil)". Both parts use PrimaryNominal, so a DualValuePrecision of -1
        /// resolves to the primary nominal precision.
        /// </summary>
        public static string ToLengthString(double points, IUnitsProperties properties)
        {
            string result = ToLengthString(points, properties.Units, properties.Document,
                DocumentPrecisionType.PrimaryNominal, null,
                properties.ValuePrecision, properties.ShowUnitNames);
            if (properties.ShowDualUnits)
            {
                string dualLine = ToLengthString(points, properties.DualUnits, properties.Document,
                    DocumentPrecisionType.PrimaryNominal, null,
                    properties.DualValuePrecision, properties.ShowUnitNames);
                result = $"{result}({dualLine})";
            }

            return result;
        }

		/// <summary>
		/// Rounds half away from zero at the given number of decimals, and treats a fraction just
		/// below .5 as a half to absorb binary error. The threshold is 1e-10 times 10^digits and
		/// drops to 0 once it exceeds 0.001, which happens from 8 digits on. With 4 digits, a num
		/// of 12345.49999999 still exceeds 0.5 - 0.000001, so the result is 12346 / 10^4 = 1.2346.
		/// </summary>
		private static double Round(double x, int digits)
		{
			double div = Math.Pow(10, digits);
			double num = x * div;
			double integer = Math.Truncate(num);

			num = num - integer;

			// An exact multiple of 10^-digits returns x untouched.
			if (num == 0)
				return x;

			var treshold = 0.0000000001 * div;
			if (treshold > 0.001)
				treshold = 0;

			if (0.5 - treshold > Math.Abs(num))
				return integer / div;

			return (integer + Math.Sign(num)) / div;
		}

		public static string ToLengthString(double points, MeasurementSystem system, DrawingDocument document,
	        DocumentPrecisionType documentPrecisionType,
	        string decimalSeparator = null, int precision = 4, bool showUnits = true,
	        bool trimTrailingZeros = false, bool supressLeadingZero = false)
        {
            // The cap applies before -1 is resolved, so a precision taken from the document is not
            // capped.
            if (precision > 15)
            {
                precision = 15;
            }
            string str = string.Empty;
            if (showUnits)
            {
                str = SuffixForMeasurementSystem(system);
            }

            double LengthAfterPointConvert = PointsToValue(points, system);

            precision = GetPrecisionFromDocumentIfNeeded(document, documentPrecisionType, precision);

			var roundedLength = Round(LengthAfterPointConvert, precision);
            return DoubleToString(roundedLength, decimalSeparator, precision,
                       trimTrailingZeros, supressLeadingZero) + str;
        }

        /// <summary>
        /// Parses the text in the item's effective units (document units when UseDocumentUnits is
        /// set) and reformats it with the document's separator and leading-zero options. Text that
        /// fails to parse is returned unchanged.
        /// </summary>
        public static string ConvertLength(this string value, DrawingDocumentUnitsItem item)
        {
            var system = item.UseDocumentUnits ? item.Document.MeasurementSystem : item.Units;
            var precision = item.ValuePrecision == -1 ? item.Document.DocumentOptions.PrimaryNominalPrecision : item.ValuePrecision;
            if (TryParseLength(value, system, out var points))
            {
                return ToLengthString(points, system, item.Document.DocumentOptions.DecimalSeparator, precision, true,
                       item.Document.DocumentOptions.RemoveLeadingZeros);
            }
            return value;
        }

        private static string DoubleToString(double value, string decimalSeparator, int precision,
            bool trimTrailingZros = false, bool supressLeadingZero = false)
        {
            string formatString;
            // Trimming ignores precision and prints up to 28 decimals without trailing zeros; the
            // value has already been rounded.
            if (trimTrailingZros)
            {
                formatString = $"0.############################";
            }
            else
            {
                formatString = $"F{precision}";
            }

            string result;
            if (decimalSeparator != null)
            {
                // A new NumberFormatInfo keeps culture-independent defaults apart from the
                // separator.
                result = value.ToString(formatString, new NumberFormatInfo()
                {
                    NumberDecimalSeparator = decimalSeparator
                });
            }
            else
            {
                result = value.ToString(formatString, CultureInfo.InvariantCulture);
            }

            // Only '0' characters at the very start are removed, so "0.5000" becomes ".5000",
            // "-0.5" is left as it is, and a lone "0" is kept by the length check.
            if (supressLeadingZero && result.Length > 1)
            {
                result = result.TrimStart('0');
            }

            return result;
        }

        /// <summary>
        /// Resolves -1 to the document option for the given precision type, with PrimaryNominal for
        /// any unlisted type; in that case the document must not be null.
        /// </summary>
        private static int GetPrecisionFromDocumentIfNeeded(DrawingDocument document,
	        DocumentPrecisionType documentPrecisionType,
	        int precision)
        {
            if (precision == -1)
            {
                switch (documentPrecisionType)
                {
                    case DocumentPrecisionType.PrimaryTolerance:
                        return document.DocumentOptions.PrimaryTolerancePrecision;
                    case DocumentPrecisionType.DualNominal:
                        return document.DocumentOptions.DualNominalPrecision;
                    case DocumentPrecisionType.DualTolerance:
                        return document.DocumentOptions.DualTolerancePrecision;
                    case DocumentPrecisionType.PrimaryNominal:
                    default:
                        return document.DocumentOptions.PrimaryNominalPrecision;
                }
            }

            return precision;
        }
    }
}
