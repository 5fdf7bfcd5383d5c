/*
 * Provides shared unit values for data transfer rates, each pairing a magnitude of 1 with the
 * matching DataTransferRateUnit member. Bit-based and byte-based rates sit side by side as
 * separate units, and nothing here converts between them.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with data transfer rate values
/// </summary>
public static class DataTransferRate
{
    /// <summary>
    /// Static readonly fixes the field reference once type initialization has run. Callers share
    /// this one value rather than building their own each time.
    /// </summary>
    public static readonly DataTransferRateValue BitPerSecond
        = new(1, DataTransferRateUnit.BitPerSecond);
    
    public static readonly DataTransferRateValue BytePerSecond
        = new(1, DataTransferRateUnit.BytePerSecond);
    
    public static readonly DataTransferRateValue KilobitPerSecond
        = new(1, DataTransferRateUnit.KilobitPerSecond);
    
    public static readonly DataTransferRateValue MegabitPerSecond
        = new(1, DataTransferRateUnit.MegabitPerSecond);
    
    public static readonly DataTransferRateValue GigabitPerSecond
        = new(1, DataTransferRateUnit.GigabitPerSecond);
    
    public static readonly DataTransferRateValue TerabitPerSecond
        = new(1, DataTransferRateUnit.TerabitPerSecond);
    
    /// <summary>
    /// The byte-based fields start here. A KilobytePerSecond value still stores 1, not 8 or 1000,
    /// because the only thing that differs from the bit-based fields is the unit member passed in.
    /// </summary>
    public static readonly DataTransferRateValue KilobytePerSecond
        = new(1, DataTransferRateUnit.KilobytePerSecond);
    
    public static readonly DataTransferRateValue MegabytePerSecond
        = new(1, DataTransferRateUnit.MegabytePerSecond);
    
    public static readonly DataTransferRateValue GigabytePerSecond
        = new(1, DataTransferRateUnit.GigabytePerSecond);
    
    public static readonly DataTransferRateValue TerabytePerSecond
        = new(1, DataTransferRateUnit.TerabytePerSecond);
}
