/*
 * Lists ampere-per-time units; values rise by three as the time denominator shrinks from second to
 * picosecond.
 */
namespace Melnotro.Data.Dimensional;

#region CurrentSlewRateUnit

public enum CurrentSlewRateUnit : int
{
    AmperePerSecond = 0,

    AmperePerMillisecond = 3,

    AmperePerMicrosecond = 6,

    AmperePerNanosecond = 9,

    AmperePerPicosecond = 12,
}
#endregion CurrentSlewRate
