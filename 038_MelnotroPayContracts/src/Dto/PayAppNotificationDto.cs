/*
 * Serializable notice of a transaction's status at a given date, keyed by transaction id, with the
 * application reference carried as a plain string.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.Pay.Contracts.Dto
{
    [DataContract(Namespace = PayConstants.ContractNamespace)]
    public class PayAppNotificationDto
    {
        [DataMember] public Guid TransactionId { get; set; }
        [DataMember] public string ApplicationRef { get; set; }
        [DataMember] public PayTransactionStatus Status { get; set; }
        [DataMember] public DateTime Date { get; set; }
    }
}
