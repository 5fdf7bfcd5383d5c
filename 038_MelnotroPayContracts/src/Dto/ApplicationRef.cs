/*
 * Data contract pairing an order id with an invoice id, serialized under the shared pay contract
 * namespace.
 */
using System.Runtime.Serialization;

namespace Melnotro.Pay.Contracts.Dto
{
    [DataContract(Namespace = PayConstants.ContractNamespace)]
    public class ApplicationRef
    {
        [DataMember] public string OrderId { get; set; }
        [DataMember] public string InvoiceId { get; set; }
    }
}
