/*
 * Converts between integer board coordinates and mils, millimetres and meters. The scale is 10000
 * coordinate units per mil, and 0.0254 mm per mil. The class is exported through MEF as
 * IMeasurementUnitsService. Conversions into coordinates are computed as double and then truncated
 * toward zero by an int cast.
 */
using System;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    [Export(typeof(IMeasurementUnitsService))]
    internal class MeasurementUnitsService : IMeasurementUnitsService
    {
        private static nint integratedLibraryHandle;
        private static nint edmsInterfaceLibraryHandle;

        /// <summary>
        /// Coordinate units per mil. For example, 25000 coordinate units is 2.5 mils.
        /// </summary>
        const int InternalUnits = 10000;

        static double Round(double num) => num > 0 ? Math.Floor(num + 0.5) : Math.Ceiling(num - 0.5);


        static double CoordToMils(int argC)
        {
            return (1.0 * argC) / InternalUnits;
        }

        public double CoordToMMs(int argC)
        {
            return 0.0254 * argC / InternalUnits;
        }

        public double CoordToMMsNoRound(int argC)
        {
            return 0.0254 * argC / InternalUnits;
        }

        public double CoordToMMsCopper(double argC)
        {
            return 0.0254 * argC / InternalUnits;
        }

        public double CoordToMMsD(double argC)
        {
            return 0.0254 * argC / InternalUnits;
        }

        static int MilsToCoord(double argM)
        {
            return (int)(MilsToRealCoord(argM));
        }

        static double MilsToRealCoord(double argM)
        {
            return (argM * InternalUnits);
        }

        /// <summary>
        /// Truncates instead of rounding. 1 mm gives 10000 / 0.0254 ≈ 393700.79, which becomes
        /// 393700, and -1 mm becomes -393700.
        /// </summary>
        public int MMsToCoord(double argM)
        {
            return (int)(MMsToRealCoord(argM));
        }

        static double MMsToRealCoord(double argM)
        {
            return (argM * InternalUnits / 0.0254);
        }

        /// <summary>
        /// Dispatches on the unit. Coord values are only cast to int, so 12.9 becomes 12. Any other
        /// enum value throws a plain Exception.
        /// </summary>
        public int UnitToCoord(BoardUnitType unit, double value)
        {
            switch (unit)
            {
                case BoardUnitType.Mils:
                    return MilsToCoord(value);
                case BoardUnitType.MM:
                    return MMsToCoord(value);
                case BoardUnitType.Coord:
                    return (int)value;
                default:
                    throw new Exception();
            }

        }

        public double CoordsToMeters(int coord)
        {
            return CoordToMMs(coord) / 1000;
        }

        public double CoordsToMetersNoRound(int coord)
        {
            return CoordToMMsNoRound(coord) / 1000;
        }

        public double CoordsToMetersD(double coord)
        {
            return CoordToMMsD(coord / 1000);
        }
        public double CoordsToMetersCopper(double coord)
        {
            return CoordToMMsCopper(coord / 1000);
        }

        /// <summary>
        /// For example, 0.001 m is 1 mm, which is 393700 coordinate units after truncation.
        /// </summary>
        public int MetersToCoords(double meters)
        {
            if (meters > int.MaxValue || meters < int.MinValue)
                throw new Exception($"cannot convert from double to int");

            return MMsToCoord(meters * 1000);
        }

        /// <summary>
        /// The inverse of UnitToCoord with the same unit cases. Coord returns the value unchanged
        /// as a double, and unlisted units throw.
        /// </summary>
        public double CoordToUnit(BoardUnitType unit, int value)
        {
            switch (unit)
            {
                case BoardUnitType.Mils:
                    return CoordToMils(value);
                case BoardUnitType.MM:
                    return CoordToMMs(value);
                case BoardUnitType.Coord:
                    return value;
                default:
                    throw new Exception();
            }

        }
    }
}
