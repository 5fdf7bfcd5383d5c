/*
 * Lists volt-per-metre units whose values equal the power of ten of the volt prefix, from femto at
 * -15 through tera at 12.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricFieldIntensityUnit

public enum ElectricFieldIntensityUnit : int
{
    VoltPerMetre = 0,

    MillivoltPerMetre = -3,

    MicrovoltPerMetre = -6,

    NanovoltPerMetre = -9,

    PicovoltPerMetre = -12,

    FemtovoltPerMetre = -15,

    KilovoltPerMetre = 3,

    MegavoltPerMetre = 6,

    GigavoltPerMetre = 9,

    TeravoltPerMetre = 12,
}
#endregion ElectricFieldIntensityUnit
