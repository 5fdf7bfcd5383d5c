/*
 * Gives shared magnitude-1 values for symbol rate units from baud to terabaud. They are typed as
 * SymbolDataTransferRateValue rather than DataTransferRateValue, so a baud value and a
 * bit-per-second value are different types.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with symbol data transfer rate values
/// </summary>
public static class SymbolDataTransferRate
{
    public static readonly SymbolDataTransferRateValue Baud
        = new(1, SymbolDataTransferRateUnit.Baud);
    
    public static readonly SymbolDataTransferRateValue Kilobaud
        = new(1, SymbolDataTransferRateUnit.Kilobaud);
    
    public static readonly SymbolDataTransferRateValue Megabaud
        = new(1, SymbolDataTransferRateUnit.Megabaud);
    
    public static readonly SymbolDataTransferRateValue Gigabaud
        = new(1, SymbolDataTransferRateUnit.Gigabaud);
    
    public static readonly SymbolDataTransferRateValue Terabaud
        = new(1, SymbolDataTransferRateUnit.Terabaud);
}
