/*
 * Two invoice states, Created and Paid, numbered 0 and 1 in declaration order.
 */
namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    internal enum AmfInvoiceStatus
    {
        Created,
        Paid
    }
}
