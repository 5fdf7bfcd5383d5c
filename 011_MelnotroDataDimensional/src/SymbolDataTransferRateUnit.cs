/*
 * Lists symbol rate units from baud up, valued by prefix exponent.
 */
namespace Melnotro.Data.Dimensional
{
    public enum SymbolDataTransferRateUnit
    {
        Baud = 0,
        Kilobaud = 3,
        Megabaud = 6,
        Gigabaud = 9,
        Terabaud = 12,
    }
}
