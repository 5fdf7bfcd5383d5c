/*
 * Transaction states numbered from 0, so an unset value reads as Pending.
 */
namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    internal enum AmfTransactionStatus
    {
        Pending,
        Completed,
        Failed
    }
}
