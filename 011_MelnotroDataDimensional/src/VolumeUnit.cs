/*
 * Metric volumes hold the cubed prefix exponent, e.g. CubicCentimetre is -6; imperial ones start
 * at 100.
 */
namespace Melnotro.Data.Dimensional
{
    public enum VolumeUnit
    {
        CubicMetre = 0,
        CubicDecimetre = -3,
        CubicCentimetre = -6,
        CubicMillimetre = -9,
        CubicMil = 100,
        CubicInch = 101,
        CubicFoot = 102,
    }
}
