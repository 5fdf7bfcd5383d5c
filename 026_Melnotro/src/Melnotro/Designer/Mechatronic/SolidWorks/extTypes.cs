/*
 * Delegate types for converting between meters as double and integer coordinates.
 */
namespace Melnotro.Designer.Mechatronic.SolidWorks
{
    internal delegate int MetersToCoords(double meters);

    internal delegate double CoordsToMeters(int coord);
}
