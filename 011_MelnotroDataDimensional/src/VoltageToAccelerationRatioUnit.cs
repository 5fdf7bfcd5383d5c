/*
 * Lists voltage-per-acceleration units: per m/s² ones hold the voltage prefix exponent,
 * per-gravity ones 100 plus it, so MicrovoltPerGravityAcceleration is 100 - 6 = 94.
 */
namespace Melnotro.Data.Dimensional
{
    public enum VoltageToAccelerationRatioUnit
    {
        VoltPerMetrePerSecond2 = 0,
        VoltPerGravityAcceleration = 100,
        MillivoltPerMetrePerSecond2 = -3,
        MicrovoltPerMetrePerSecond2 = -6,
        NanovoltPerMetrePerSecond2 = -9,
        PicovoltPerMetrePerSecond2 = -12,
        MillivoltPerGravityAcceleration = 97,
        MicrovoltPerGravityAcceleration = 94,
        NanovoltPerGravityAcceleration = 91,
        PicovoltPerGravityAcceleration = 88,
    }
}
