/*
 * Converts lengths between points and other units (mm, mils, coordinates, PDF units), parses and
 * formats length, area, angle and arc angle text, and names measurement systems for display.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Hosting of IUnitsConversionProvider used in constructor for data binding with the Melnotro UnitComboBox control.
    /// This is a mediator pattern for the unit's conversion.
    /// Methods for conversion or measurement should be added as needed.
    /// </summary>
    public interface IMeasurementUnitsService
    {
        double PointsToCoords(double points);
        double PointsToMms(double points);
        double PointsToMils(double points);

        double MmsToPoints(double mms);
        double MilsToPoints(double mils);
        double CoordsToPoints(double coords);

        /// <summary>
        /// Takes a value in any MeasurementSystem and returns points, unlike the fixed-unit
        /// converters above.
        /// </summary>
        double UnitsToPoints(double unitValue, MeasurementSystem unit);

        /// <summary>
        /// Converts a WPF point or a PCB.CoordPoint from coordinates to points; CoordsRectToPoints
        /// does the same for a PCB rectangle.
        /// </summary>
        Point CoordsToPoints(Point coords);
        Point CoordsToPoints(PCB.CoordPoint coords);

        double PdfToPoints(double pdf);

        double PointsToPdf(double points);

        Point PointsToPdf(Point points);
        Rect CoordsRectToPoints(PCB.CoordRect coordRect);

        bool TryParseLength(string str, MeasurementSystem defaultSystem, out double value);

        double ParseLength(string str, MeasurementSystem defaultSystem);

        /// <summary>
        /// Defaults are precision 4, units shown, leading zero not suppressed and a null decimal
        /// separator.
        /// </summary>
        string ToLengthString(
            double points,
            MeasurementSystem system,
            string decimalSeparator = null,
            int precision = 4,
            bool showUnits = true,
            bool supressLeadingZero = false);

        string ToLengthString(double points, MeasurementSystem system, bool trimTrailingZeros);
        string ToLengthString(double points, IUnitsProperties properties);

        /// <summary>
        /// Adds a document, a DocumentPrecisionType and trimTrailingZeros to the basic overload;
        /// the remaining defaults match it.
        /// </summary>
        string ToLengthString(
            double points,
            MeasurementSystem system,
            DrawingDocument document,
            DocumentPrecisionType documentPrecisionType,
            string decimalSeparator = null,
            int precision = 4,
            bool showUnits = true,
            bool trimTrailingZeros = false,
            bool supressLeadingZero = false);

        /// <summary>
        /// Area text uses the same separator and precision defaults, null and 4, as length text.
        /// </summary>
        string ToAreaString(
            double points,
            MeasurementSystem system,
            string decimalSeparator = null,
            int precision = 4);

        bool TryParseAngle(string str, out double value);

        double ParseAngle(string str);

        /// <summary>
        /// Takes degrees; document defaults to null and the precision type to PrimaryNominal.
        /// </summary>
        string ToAngleString(
            double degrees,
            int precision = 4,
            bool showUnits = true,
            string decimalSeparator = null,
            DrawingDocument document = null,
            DocumentPrecisionType documentPrecisionType = DocumentPrecisionType.PrimaryNominal);

        /// <summary>
        /// Arc angles default to precision 2, where plain angle formatting defaults to 4.
        /// </summary>
        bool TryParseArcAngle(string str, out double value, int precision = 2);

        /// <summary>
        /// showZeroValue has no default and must always be passed.
        /// </summary>
        string ToArcAngleString(
            double degrees,
            bool showZeroValue,
            int precision = 2,
            bool showUnits = true,
            string decimalSeparator = null);

        /// <summary>
        /// User readable display name for measurement system.
        /// </summary>
        /// <param name="system">Measurement system</param>
        string GetMeasurementDisplayName(MeasurementSystem system);
        bool TryParseResistance(string str, out double value);
    }
}
