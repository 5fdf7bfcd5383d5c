/*
 * Lists bit and byte rates: bit units use the prefix power of ten, and byte units add 100 to it,
 * so KilobytePerSecond is 103.
 */
namespace Melnotro.Data.Dimensional;

#region DataTransferRateUnit

public enum DataTransferRateUnit : int
{
    BitPerSecond = 0,
    BytePerSecond = 100,
    KilobitPerSecond = 3,
    MegabitPerSecond = 6,
    GigabitPerSecond = 9,
    TerabitPerSecond = 12,
    KilobytePerSecond = 103,
    MegabytePerSecond = 106,
    GigabytePerSecond = 109,
    TerabytePerSecond = 112,
}
#endregion DataTransferRateUnit
