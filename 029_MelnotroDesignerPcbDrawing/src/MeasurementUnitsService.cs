/*
 * Provides length, angle and resistance conversion, parsing and formatting through
 * IMeasurementUnitsService, registered with MEF by the Export attribute. Most members forward to
 * MeasurementUtils. The service itself maps measurement systems to dimensional units for
 * ParseLength, and handles area and angle formatting and angle parsing. The private helpers
 * DoubleToString, DoubleArcAngleToString and GetPrecisionFromDocumentIfNeeded are shared by the
 * formatting methods, and no state is kept between calls.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using System;
using System.Windows;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Data.Dimensional;
using System.Globalization;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IMeasurementUnitsService))]
	public class MeasurementUnitsService : IMeasurementUnitsService 
	{  
		/// <summary>
		/// Static, unlike the other conversions, so it can be called without the exported instance.
		/// </summary>
		public static double PointsToInches(double points)
		{
			return MeasurementUtils.PointsToInches(points);
		}

        public double PointsToMms(double points)
        {
            return MeasurementUtils.PointsToMms(points);
        }

        public double PointsToMils(double points)
        {
            return MeasurementUtils.PointsToMils(points);
        }

        public double PointsToCoords(double points)
        {
            return MeasurementUtils.PointsToCoords(points);
        }

        public double MmsToPoints(double mms)
        {
            return MeasurementUtils.MmsToPoints(mms);
        }

        public double MilsToPoints(double mils)
        {
            return MeasurementUtils.MilsToPoints(mils);
        }

        public double UnitsToPoints(double unitValue, MeasurementSystem unit)
        {
            return MeasurementUtils.UnitsToPoints(unitValue, unit);
        }

        public double PdfToPoints(double pdfPts)
        {
            return MeasurementUtils.PdfToPoints(pdfPts);
        }

        public double PointsToPdf(double points)
        {
            return MeasurementUtils.PointsToPdf(points);
        }

        public Point PointsToPdf(Point points)
        {
            return MeasurementUtils.PointsToPdf(points);
        }

        public double CoordsToPoints(double coords)
		{
			return MeasurementUtils.CoordsToPoints(coords);
		}
        
        public Point CoordsToPoints(Point coords)
        {
            // Each axis goes through the scalar CoordsToPoints separately.
            return new Point(CoordsToPoints(coords.X),
                            CoordsToPoints(coords.Y));
        }
        public Point CoordsToPoints(PCB.CoordPoint coords)
        {
            return new Point(CoordsToPoints(coords.X),
                            CoordsToPoints(coords.Y));
        }
        public Rect CoordsRectToPoints(PCB.CoordRect coordRect)
        {
            // A WPF Rect built from two corner points spans both of them whatever their order, so
            // X1 larger than X2 still gives a positive width.
            return new Rect(
                new Point(CoordsToPoints(coordRect.X1), CoordsToPoints(coordRect.Y1)), 
                new Point(CoordsToPoints(coordRect.X2), CoordsToPoints(coordRect.Y2)));
        }
        public double ParseLength(string str, MeasurementSystem defaultSystem)
		{			
			// The text is parsed with the unit id of defaultSystem supplied to the parse, then
			// converted to millimetres and on to points. For example, if the parse yields 10 mil,
			// the conversion gives 0.254 mm, which MmsToPoints then scales.
			var value = DimValue.Parse(str, UnitByMeasumentSystem(defaultSystem).Id);
            return MmsToPoints(value.ConvertTo(UnitByMeasumentSystem(MeasurementSystem.Millimeters).Id).Value);
        }

        private IDimUnit UnitByMeasumentSystem(MeasurementSystem system)
        {
            // Each call looks the unit up again in DimUnitRepository by its designator.
            // Millimeters and any other value fall to the default mm branch, and First throws
            // InvalidOperationException if the repository holds no unit with that designator.
            switch (system)
            {
                case MeasurementSystem.Mils:
                    return DimUnitRepository.GetUnitsForDimension(Dimension.Length).
                        First(x => x.Designator == "mil");
                case MeasurementSystem.Inches:
                    return DimUnitRepository.GetUnitsForDimension(Dimension.Length).
                        First(x => x.Designator == "in");
                case MeasurementSystem.Centimeters:
                    return DimUnitRepository.GetUnitsForDimension(Dimension.Length).
                        First(x => x.Designator == "cm");
                case MeasurementSystem.Meters:
                    return DimUnitRepository.GetUnitsForDimension(Dimension.Length).
                        First(x => x.Designator == "m");
                case MeasurementSystem.Feet:
                    return DimUnitRepository.GetUnitsForDimension(Dimension.Length).
                        First(x => x.Designator == "ft");
                default:
                    return DimUnitRepository.GetUnitsForDimension(Dimension.Length).
                        First(x => x.Designator == "mm");
            }
        }

		public bool TryParseLength(string str, MeasurementSystem defaultSystem, out double value)
		{
			return MeasurementUtils.TryParseLength(str, defaultSystem, out value);

        }

        public bool TryParseResistance(string str, out double value)
        {
            // value is reset to 0 so it is defined on failure. On success the parsed Value is
            // returned as is, with no unit conversion done here.
            value = 0;
            DimValue dimV;
            if (DimValue.TryParse(str, Dimension.ElectricResistance, out dimV))
            {
                value = dimV.Value;
                return true;
            }
            else
                return false;
        }
        
        public string ToLengthString(double points, MeasurementSystem system, bool trimTrailingZeros)
        {
            // This overload fixes its choices: no document, the PrimaryNominal precision type and
            // four decimal places.
            return MeasurementUtils.ToLengthString(points, system,
                                        document: null,
                                        documentPrecisionType: DocumentPrecisionType.PrimaryNominal,
                                        precision: 4,
                                        trimTrailingZeros: trimTrailingZeros);
        }
        
        public string ToLengthString(double points, MeasurementSystem system, string decimalSeparator = null, int precision = 4, bool showUnits = true, bool supressLeadingZero = false)
        {
		    // trimTrailingZeros is always false in this overload, and no document is passed.
		    return MeasurementUtils.ToLengthString(points, system, null, DocumentPrecisionType.PrimaryNominal, decimalSeparator, precision, showUnits, false, supressLeadingZero);
		}

        public string ToLengthString(double points, IUnitsProperties properties)
        {
            return MeasurementUtils.ToLengthString(points, properties);
        }

        public string ToLengthString(double points, MeasurementSystem system, DrawingDocument document, DocumentPrecisionType documentPrecisionType, string decimalSeparator = null, int precision = 4, bool showUnits = true, bool trimTrailingZeros = false, bool supressLeadingZero = false)
        {
            return MeasurementUtils.ToLengthString(points, system, document, documentPrecisionType, decimalSeparator, precision, showUnits, trimTrailingZeros, supressLeadingZero);
        }

        private double PointsToValue(double points, MeasurementSystem system)
        {
            return MeasurementUtils.PointsToValue(points, system);
        }

        public string ToAreaString(double points, MeasurementSystem system, string decimalSeparator = null, int precision = 4)
        {
            // The input is an area in square points: its square root is a length, which is
            // converted to the target system and squared back. For example, if PointsToValue
            // turned 12 into 2, an area of 144 would give 4, printed as 4.0000 followed directly
            // by sq. and the unit suffix, with no space.
            double coordSq = Math.Pow(PointsToValue(Math.Sqrt(points), system), 2);
            string areaUnit = "sq." + MeasurementUtils.SuffixForMeasurementSystem(system);
            return DoubleToString(Math.Round(coordSq, precision), decimalSeparator, precision) + areaUnit;
        }

        private string DoubleToString(double value, string decimalSeparator, int precision, bool trimTrailingZros = false, bool supressLeadingZero = false)
        {
            // With trimTrailingZros, the custom pattern prints up to 28 decimals and drops
            // trailing zeros. Otherwise F plus precision prints exactly that many decimals, so
            // precision 4 turns 1.5 into 1.5000.
            string selector;
            if (trimTrailingZros)
                selector = "0.############################";
            else
                selector = "F" + precision;

            string result;
            // A supplied separator replaces only the decimal separator in a fresh
            // culture-independent NumberFormatInfo. Without one, the invariant culture prints a
            // period.
            if (decimalSeparator != null)
                result = value.ToString(selector, new NumberFormatInfo { NumberDecimalSeparator = decimalSeparator });
            else
                result = value.ToString(selector, CultureInfo.InvariantCulture);

            if (supressLeadingZero)
            {
                // Only strings longer than one character are trimmed, so 0.5 becomes .5 while a
                // lone 0 stays visible. A leading minus sign stops the trim.
                if (result.Length > 1)
                {
                    result = result.TrimStart('0');
                }
            }
            
            return result;
        }

        private string DoubleArcAngleToString(double value, string decimalSeparator, int precision, string suffix, bool showZeroValue)
        {
            string selector = "F" + precision;

            string result = string.Empty;

            // With showZeroValue false, a value whose magnitude is at most double.Epsilon,
            // including exactly zero, yields an empty string with no suffix.
            if (showZeroValue || Math.Abs(value) > double.Epsilon)
            {
                if (decimalSeparator != null)
                    result = value.ToString(selector, new NumberFormatInfo { NumberDecimalSeparator = decimalSeparator });
                else
                    result = value.ToString(selector, CultureInfo.InvariantCulture);

                return result + suffix;
            }

            return result;
        }

        int GetPrecisionFromDocumentIfNeeded(DrawingDocument document, DocumentPrecisionType documentPrecisionType, int precision)
        {
            // -1 marks that the precision is to be taken from the document option chosen by
            // documentPrecisionType, so document must then be non-null. Any other value is
            // returned unchanged.
            if (precision == -1)
            {
                switch (documentPrecisionType)
                {
                    case DocumentPrecisionType.DualNominal:
                        precision = document.DocumentOptions.DualNominalPrecision;
                        break;
                    case DocumentPrecisionType.DualTolerance:
                        precision = document.DocumentOptions.DualTolerancePrecision;
                        break;
                    case DocumentPrecisionType.PrimaryNominal:
                        precision = document.DocumentOptions.PrimaryNominalPrecision;
                        break;
                    case DocumentPrecisionType.PrimaryTolerance:
                        precision = document.DocumentOptions.PrimaryTolerancePrecision;
                        break;
                    default:
                        // Any enum value outside the four handled cases throws.
                        throw new Exception();
                }
            }
            return precision;
        }

        public string ToAngleString(double degrees, int precision = 4, bool showUnits = true, string decimalSeparator = null, DrawingDocument document = null, DocumentPrecisionType documentPrecisionType = DocumentPrecisionType.PrimaryNominal)
        {
            precision = GetPrecisionFromDocumentIfNeeded(document, documentPrecisionType, precision);

            // Math.Round accepts at most 15 decimal digits, so larger requests are capped here,
            // and the same number then drives the F format.
            if (precision > 15)
                precision = 15;

            string suffix = string.Empty;
            if (showUnits)
                suffix = "°";

            // The value is rounded before formatting, so 12.34567 with precision 2 becomes 12.35
            // and prints as 12.35°.
            return DoubleToString(Math.Round(degrees, precision), decimalSeparator, precision) + suffix;
        }

        public string ToArcAngleString(double degrees, bool showZeroValue, int precision = 2, bool showUnits = true, string decimalSeparator = null)
        {
            // There is no rounding step here; the F format alone rounds, and the default precision
            // is 2.
            string suffix = (showUnits ? "°" : string.Empty);

            return DoubleArcAngleToString(degrees, decimalSeparator, precision, suffix, showZeroValue);
        }

        /// <summary>
        /// Метод возвращает отображаемое имя значения системы измерений
        /// </summary>
        /// <param name="system">Система измерения</param>
        /// <returns>Отображаемое имя</returns>
        public string GetMeasurementDisplayName(MeasurementSystem system)
        {
            return MeasurementUtils.SuffixForMeasurementSystem(system);
        }

        public bool TryParseAngle(string str, out double value)
        {
            // Whitespace is trimmed first so that a trailing degree sign is found; a null str
            // throws from Trim.
            str = str.Trim();
            if (str.EndsWith(@"°", StringComparison.OrdinalIgnoreCase))
            {
                // Replace removes every degree sign, not just the last one. The rest is parsed
                // with the invariant culture, so the decimal separator is a period, and
                // NumberStyles.Float accepts exponents.
                if (!double.TryParse(str.Replace(@"°", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return false;
                return true;
            }
            else
            {
                // Text without a degree sign is parsed the same way and taken as degrees.
                if (!double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return false;
                return true;
            }
        }

        public bool TryParseArcAngle(string str, out double value, int precision = 2)
        {
            str = str.Trim();
            if (str.EndsWith(@"°", StringComparison.OrdinalIgnoreCase))
            {
                if (!double.TryParse(str.Replace(@"°", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return false;
            }
            else
            {
                if (!double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return false;
            }

            // The parsed value is rounded to precision, so 45.678° with the default of 2 yields
            // 45.68.
            value = Math.Round(value, precision);

            return true;
        }

        public double ParseAngle(string str)
        {
            double value;
            if (!TryParseAngle(str, out value))
            {
                // This is the throwing form of TryParseAngle, with no rounding and the input
                // echoed in the message.
                throw new FormatException("Incorrect angle string: " + str + ". Supported units are degrees.");
            }

            return value;
        }
    }
}
