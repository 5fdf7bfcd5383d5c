/*
 * Lists propagation delay units: per-metre ones hold the time prefix exponent, per-inch ones 100
 * plus it, so NanosecondPerInch is 100 - 9 = 91.
 */
namespace Melnotro.Data.Dimensional
{
    public enum PropagationDelayUnit
    {
        SecondPerMetre = 0,
        SecondPerInch = 100,
        MillisecondPerMetre = -3,
        MicrosecondPerMetre = -6,
        NanosecondPerMetre = -9,
        PicosecondPerMetre = -12,
        MillisecondPerInch = 97,
        MicrosecondPerInch = 94,
        NanosecondPerInch = 91,
        PicosecondPerInch = 88,
    }
}
