/*
 * Lists mass-per-cubic-metre units keyed on the gram at zero, so KilogramPerCubicMetre is 3.
 */
namespace Melnotro.Data.Dimensional;

#region DensityUnit

public enum DensityUnit : int
{
    GramPerCubicMetre = 0,

    KilogramPerCubicMetre = 3,

    MilligramPerCubicMetre = -3,

    MicrogramPerCubicMetre = -6,
}
#endregion DensityUnit
