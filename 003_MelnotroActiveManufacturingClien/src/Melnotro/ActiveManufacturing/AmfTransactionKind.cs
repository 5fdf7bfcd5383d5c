/*
 * Two transaction kinds, Payment as 0 and Reversal as 1, so an unset value reads as Payment.
 */
namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    internal enum AmfTransactionKind
    {
        Payment,
        Reversal
    }
}
