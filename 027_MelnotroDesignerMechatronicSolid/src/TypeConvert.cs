/*
 * Declares internal delegates for converting between meters and integer board coordinates, for
 * progress updates with a status message, and for logging timed messages.
 */
namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    internal delegate int MetersToCoords(double meters);
    internal delegate double CoordsToMeters(int coord);
    internal delegate double CoordsToMetersD(double coord);
    internal delegate double CoordsToMetersNoRound(int coord);
    internal delegate void UpdateProgressFn(Melnotro.Designer.Mechatronic.Contracts.UiProgressData progressData, string statusMessage, bool incrementCount);
    internal delegate void LogTimeMessageFn(string m);
}
