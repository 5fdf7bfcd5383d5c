/*
 * Lists decibel-watt units: DecibelWatt at zero and DecibelMilliwatt at -3, the milli power.
 */
namespace Melnotro.Data.Dimensional;

#region DecibelWattUnit
public enum DecibelWattUnit : int
{
    DecibelWatt = 0,

    DecibelMilliwatt = -3,
}
#endregion DecibelWattUnit
