/*
 * Holds one decibel-volt unit, DecibelVolt, valued zero and so the default.
 */
namespace Melnotro.Data.Dimensional;

#region DecibelVoltUnit
public enum DecibelVoltUnit : int
{
    DecibelVolt = 0,
}
#endregion DecibelVoltUnit
