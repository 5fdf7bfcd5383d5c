namespace Melnotro.Designer.Mcad.InventorAddIn.Tools
{
    using Melnotro.Designer.Mechatronic.Contracts;

    public static class MeasurmentUnitsServiceExtension
    {
        const double InchToMm = 25.4;
        const double FootToMm = 304.8;

        /// <summary>
        /// Inventor's internal length unit is the centimetre. For example, a coordinate worth 25.4
        /// mm gives 2.54. Board lengths 053 passes under Mil's names (Mil, MILS, CentiMils, DXPUnits,
        /// ...) are the design data's board coordinates (10000 a mil, as 022's import gives them);
        /// Coord values are cast to int, so any fraction is dropped; other unit types throw.
        /// </summary>
        public static double ConvertToInventorUnits(this IMeasurementUnitsService measurementUnitsService, double value, BoardUnitType unitType = BoardUnitType.Coord)
        {
            double mm = 0;
            switch (unitType)
            {
                case BoardUnitType.Mil:
                    mm = measurementUnitsService.CoordToMMsD(value);
                    break;

                // Millimetres, as the metric hole sizes are passed.
                case BoardUnitType.MM:
                    mm = value;
                    break;

                case BoardUnitType.Coord:
                    mm = measurementUnitsService.CoordToMMs((int)value);
                    break;

                default:
                    throw new System.NotImplementedException("Attempt to convert from unknown BoardUnitType");
            }
            return mm * 0.1; // Convert from mm to cm that the internal unit of inventor is.
        }

        /// <summary>
        /// This is the inverse of ConvertToInventorUnits: 2.54 becomes 25.4 mm and is then turned
        /// into coordinates (for Mil rounded to a millionth, so a whole coordinate pulled and pushed
        /// back stays whole after a truncating cast). Unknown unit types throw.
        /// </summary>
        public static double ConvertFromInventorUnits(this IMeasurementUnitsService measurementUnitsService, double value, BoardUnitType unitType = BoardUnitType.Coord)
        {
            var mm = value * 10; // Convert from cm to mm that the internal unit of inventor is.

            switch (unitType)
            {
                case BoardUnitType.Mil:
                    return System.Math.Round(mm / measurementUnitsService.CoordToMMsD(1), 6);
                case BoardUnitType.Coord:
                    return measurementUnitsService.MMsToCoord(mm);
                default:
                    throw new System.NotImplementedException("Attempt to convert from unknown BoardUnitType");
            }

        }

    }
}
