/*
 * Holds a single wire gauge unit, AWG, valued zero and so the default.
 */
namespace Melnotro.Data.Dimensional;

#region AmericanWireGaugeUnit

public enum AmericanWireGaugeUnit : int
{
    AWG = 0,
}
#endregion AmericanWireGaugeUnit
