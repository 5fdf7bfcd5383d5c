/*
 * Declares the conversion from integer board coordinates to millimetres, metres and a chosen
 * BoardUnitType, and back; the D and Copper forms take a double coordinate.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Converts between internal board coordinates and millimetres, metres and board units.
    /// </summary>
    public interface IMeasurementUnitsService
    {
        double CoordToMMs(int argC);
        double CoordToMMsNoRound(int argC);
        double CoordToMMsCopper(double argC);
        double CoordToMMsD(double argC);
        /// <summary>
        /// Returns a whole coordinate, the integer form the other methods take.
        /// </summary>
        int MMsToCoord(double argM);
        /// <summary>
        /// The unit says how value is to be read.
        /// </summary>
        int UnitToCoord(BoardUnitType unit, double value);
        double CoordsToMeters(int coord);
        double CoordsToMetersNoRound(int coord);
        double CoordsToMetersD(double coord);
        double CoordsToMetersCopper(double coord);
        int MetersToCoords(double meters);
        double CoordToUnit(BoardUnitType unit, int value);
    }
}
