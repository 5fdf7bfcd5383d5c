/*
 * Converts lengths between millimetres, mils and integer internal coordinates, where one mil is
 * 10000 coordinate units. It also parses and formats text with an "mm" or "mil" suffix.
 * Conversions to coordinates round to the nearest integer. Conversions back round to three
 * decimals for mils and five for millimetres, so a value read back can differ from the one stored.
 */
using System;
using System.Globalization;

using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Data
{
    internal static class QuantitiesUtility
    {
        /// <summary>
        /// Coordinate units per mil; one millimetre is 10000 / 0.0254 ≈ 393700.79 units.
        /// </summary>
        private const double InternalUnitsMultiplier = 10000.0;

        /// <summary>
        /// Rounding scales for the fractional part: 1000 keeps three decimals, 100000 keeps five.
        /// </summary>
        private const double MilAccuracy = 1000.0;
        private const double MmAccuracy = 100000.0;

        private const string MetricUnit = "mm";
        private const string ImperialUnit = "mil";

        /// <summary>
        /// Example: 1 mm gives 10000 / 0.0254 = 393700.787…, which rounds to 393701. Math.Round
        /// without a mode sends exact midpoints to the even integer.
        /// </summary>
        public static int MmsToCoord(double mms)
        {
            var mils = mms * InternalUnitsMultiplier / 0.0254;
            return (int)Math.Round(mils);
        }

        /// <summary>
        /// Example: 2.5 gives 25000 units.
        /// </summary>
        public static int MilsToCoord(double mms)
        {
            var value = mms * InternalUnitsMultiplier;
            return (int)Math.Round(value);
        }

        /// <summary>
        /// Only the fraction is rounded, so the integer part cannot gain float error. For 12.34567:
        /// the fraction .34567 becomes Round(345.67) / 1000 = .346, giving 12.346. Truncate moves
        /// toward zero, so negative values round symmetrically.
        /// </summary>
        private static double GetMilAccuracy(double mil)
        {
            var fraction = mil - Math.Truncate(mil);
            fraction = Math.Round(fraction * MilAccuracy) / MilAccuracy;
            return fraction + Math.Truncate(mil);
        }

        private static double GetMmAccuracy(double mm)
        {
            var fraction = mm - Math.Truncate(mm);
            fraction = Math.Round(fraction * MmAccuracy) / MmAccuracy;
            return fraction + Math.Truncate(mm);
        }

        /// <summary>
        /// Example: coord 393701 gives 39.3701 × 0.0254 = 1.00000054, which rounds to 1.0.
        /// </summary>
        public static double CoordToMms(int coord)
        {
            var mils = coord / InternalUnitsMultiplier * 0.0254;

            return GetMmAccuracy(mils);
        }

        public static double CoordToMils(int coord)
        {
            var mils = coord / InternalUnitsMultiplier;

            return GetMilAccuracy(mils);
        }

        /// <summary>
        /// "mm" is tested before "mil". A recognised suffix is removed by its length from the end
        /// of the text. Text with neither suffix is read in defaultSystem.
        /// </summary>
        public static int ParseQuantityToCoord(string quantity, MeasurementSystem defaultSystem)
        {
            string value;
            var measurementSystem = defaultSystem;

            var index = quantity.IndexOf(MetricUnit);
            if (index != -1)
            {
                value = quantity.Substring(0, quantity.Length - MetricUnit.Length);
                measurementSystem = MeasurementSystem.Metric;
            }
            else
            {
                index = quantity.IndexOf(ImperialUnit);
                if (index != -1)
                {
                    value = quantity.Substring(0, quantity.Length - ImperialUnit.Length);
                    measurementSystem = MeasurementSystem.Imperial;
                }
                else
                {
                    value = quantity;
                }
            }

            // The invariant culture means '.' is the decimal separator whatever the machine locale
            // is. Text that is not a number throws FormatException. Example: "5mil" becomes 5,
            // which gives 50000.
            var doubleValue = double.Parse(value, CultureInfo.InvariantCulture);

            switch (measurementSystem)
            {
                case MeasurementSystem.Imperial:
                    return MilsToCoord(doubleValue);
                case MeasurementSystem.Metric:
                    return MmsToCoord(doubleValue);
                default:
                    // Reached only when defaultSystem was used and is neither Imperial nor Metric.
                    throw new Exception();
            }
        }

        public static string GetLengthUnit(MeasurementSystem system)
        {
            switch (system)
            {
                case MeasurementSystem.Imperial:
                    return ImperialUnit;
                case MeasurementSystem.Metric:
                    return MetricUnit;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Example: 50000 in Imperial gives "5mil". It uses the invariant culture, like
        /// ParseQuantityToCoord.
        /// </summary>
        public static string GetQuantityFromCoord(int coord, MeasurementSystem system)
        {
            switch (system)
            {
                case MeasurementSystem.Imperial:
                    return CoordToMils(coord).ToString(CultureInfo.InvariantCulture) + ImperialUnit;
                case MeasurementSystem.Metric:
                    return CoordToMms(coord).ToString(CultureInfo.InvariantCulture) + MetricUnit;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Same dispatch as ParseQuantityToCoord, but with the unit given rather than parsed;
        /// unknown systems throw.
        /// </summary>
        public static int LengthToCoord(double length, MeasurementSystem system)
        {
            switch (system)
            {
                case MeasurementSystem.Imperial:
                    return MilsToCoord(length);
                case MeasurementSystem.Metric:
                    return MmsToCoord(length);
                default:
                    throw new Exception();
            }
        }

        public static double CoordToLength(int coord, MeasurementSystem system)
        {
            switch (system)
            {
                case MeasurementSystem.Imperial:
                    return CoordToMils(coord);
                case MeasurementSystem.Metric:
                    return CoordToMms(coord);
                default:
                    throw new Exception();
            }
        }
    }
}
