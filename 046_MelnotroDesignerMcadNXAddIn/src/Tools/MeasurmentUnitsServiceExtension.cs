/*
 * Extension methods on IMeasurementUnitsService that move board values into the work part's units
 * and back. Each conversion compares the work part's default data-entry units with
 * MetricDataEntryUnits at call time. When they match it uses the service's millimetre methods;
 * otherwise it uses the local inch helpers. Points and matrices are converted one component at a
 * time with the default Coords type.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using NXOpen;

namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    public static class MeasurmentUnitsServiceExtension
    {
        private const NXOpen.UnitCollection.UnitDefaults MetricDataEntryUnits = (NXOpen.UnitCollection.UnitDefaults)5;

        private const double MillimetresPerInch = 25.4;

        /// <summary>
        /// Converts values to NX units
        /// </summary>
        /// <param name="value">Value in the given value set</param>
        /// <param name="unitType">Value set</param>
        /// <returns>Value in NX units</returns>
        public static double ConvertToNXUnits(
            this IMeasurementUnitsService measurementUnitsService, double value, BoardUnitType unitType = BoardUnitType.Coords)
        {
            switch (unitType)
            {
                // Board coordinates (10000 a mil), as the multiboard parts' translations are passed under Mil; their
                // fraction is kept.
                case BoardUnitType.Mils:
                    // The Mils path keeps the fraction through CoordToMMsD and divides that result
                    // by 25.4 for inch parts.
                    if (Session.GetSession().Parts.Work.UnitCollection.GetDefaultDataEntryUnits() == MetricDataEntryUnits)
                        return measurementUnitsService.CoordToMMsD(value);
                    return measurementUnitsService.CoordToMMsD(value) / MillimetresPerInch;
                // The Coords path truncates the value toward zero with an int cast before
                // converting, so 1234.9 becomes 1234. In an inch part, 20,000,000 coordinates give
                // 2.0.
                case BoardUnitType.Coords:
                    if (Session.GetSession().Parts.Work.UnitCollection.GetDefaultDataEntryUnits() == MetricDataEntryUnits)
                        return measurementUnitsService.CoordToMMs((int)value);
                    return CoordToInches((int)value);
                // Any BoardUnitType other than Mils or Coords throws NotImplementedException.
                default:
                    throw new NotImplementedException("Attempt to convert from unknown BoardUnitType");
            }
        }

        /// <summary>
        /// X, Y and Z all use the Coords default, so each is read as a whole coordinate.
        /// </summary>
        public static Point3d ConvertToNXUnits(this IMeasurementUnitsService measurementUnitsService, BoardPoint boardPoint)
        {
            var xMm = ConvertToNXUnits(measurementUnitsService, boardPoint.X);
            var yMm = ConvertToNXUnits(measurementUnitsService, boardPoint.Y);
            var zMm = ConvertToNXUnits(measurementUnitsService, boardPoint.Z);

            return new Point3d(xMm, yMm, zMm);
        }

        /// <summary>
        /// All nine entries go through the Coords path, so each one is truncated to a whole
        /// coordinate before it is scaled.
        /// </summary>
        public static Matrix3x3 ConvertToNXUnits (this IMeasurementUnitsService measurementUnitsService, Matrix3x3 matrix)
        {
            return new Matrix3x3()
            {
                Xx = ConvertToNXUnits(measurementUnitsService, matrix.Xx),
                Xy = ConvertToNXUnits(measurementUnitsService, matrix.Xy),
                Xz = ConvertToNXUnits(measurementUnitsService, matrix.Xz),

                Yx = ConvertToNXUnits(measurementUnitsService, matrix.Yx),
                Yy = ConvertToNXUnits(measurementUnitsService, matrix.Yy),
                Yz = ConvertToNXUnits(measurementUnitsService, matrix.Yz),

                Zx = ConvertToNXUnits(measurementUnitsService, matrix.Zx),
                Zy = ConvertToNXUnits(measurementUnitsService, matrix.Zy),
                Zz = ConvertToNXUnits(measurementUnitsService, matrix.Zz),
            };
        }

        /// <summary>
        /// Converts values in NX units to enum value set.
        /// </summary>
        /// <param name="value">Value in inches or millimeters</param>
        /// <param name="unitType">Value set</param>
        /// <returns>Value in the given value set</returns>
        public static double ConvertFromNXUnits(this IMeasurementUnitsService measurementUnitsService,
            double value, BoardUnitType unitType = BoardUnitType.Coords)
        {
            switch (unitType)
            {
                // Back to board coordinates, rounded to a millionth so a translation placed and read back is the one placed.
                case BoardUnitType.Mils:
                    // Divides by CoordToMMsD(1), the service's value for one coordinate; the inch
                    // branch first multiplies by 25.4. Six decimals are kept.
                    if (Session.GetSession().Parts.Work.UnitCollection.GetDefaultDataEntryUnits() == MetricDataEntryUnits)
                        return Math.Round(value / measurementUnitsService.CoordToMMsD(1), 6);
                    return Math.Round(value * MillimetresPerInch / measurementUnitsService.CoordToMMsD(1), 6);
                case BoardUnitType.Coords:
                    // The Coords path uses MMsToCoord for metric parts, or scales inches by
                    // 10,000,000, so 0.25 inch gives 2,500,000.
                    if (Session.GetSession().Parts.Work.UnitCollection.GetDefaultDataEntryUnits() == MetricDataEntryUnits)
                        return measurementUnitsService.MMsToCoord(value);
                    return InchesToCoord(value);
                default:
                    throw new NotImplementedException("Attempt to convert from unknown BoardUnitType");
            }
        }

        /// <summary>
        /// Each component is converted and then cast to int, which drops any fraction, so 1234.7
        /// becomes 1234.
        /// </summary>
        public static BoardPoint ConvertFromNXUnits(this IMeasurementUnitsService measurementUnitsService, Point3d point, BoardUnitType unitType = BoardUnitType.Coords)
        {
            int x = (int)ConvertFromNXUnits(measurementUnitsService, point.X, unitType);
            int y = (int)ConvertFromNXUnits(measurementUnitsService, point.Y, unitType);
            int z = (int)ConvertFromNXUnits(measurementUnitsService, point.Z, unitType);

            return new BoardPoint(x, y, z);
        }

        /// <summary>
        /// 10,000,000 coordinates make an inch, which is 10,000 per mil, so 5,000,000 gives 0.5.
        /// </summary>
        private static double CoordToInches(int value)
        {
            const int InchToCoord = 10000000;
            return (double)value / InchToCoord;
        }

        /// <summary>Inches to board coordinates (the counterpart of the service's MMsToCoord).</summary>
        public static double InchesToCoord(this IMeasurementUnitsService measurementUnitsService, double value) => InchesToCoord(value);

        /// <summary>
        /// The inverse of CoordToInches with the same factor: 0.5 inch gives 5,000,000, and the
        /// result stays a double without rounding.
        /// </summary>
        private static double InchesToCoord(double value)
        {
            const int InchToCoord = 10000000;
            return value * InchToCoord;
        }
    }
}
