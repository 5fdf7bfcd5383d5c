/*
 * Lists two dielectric strength units, KilovoltPerMillimetre at zero and VoltPerMil at one.
 */
namespace Melnotro.Data.Dimensional;

#region DielectricStrengthUnit

public enum DielectricStrengthUnit : int
{
    KilovoltPerMillimetre = 0,

    VoltPerMil = 1,

}
#endregion DielectricStrengthUnit
