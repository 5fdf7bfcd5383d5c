/*
 * Reply to Pay: a request id, the URL to send the payer to, and whether that page may be embedded.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.Pay.Contracts.Dto
{
    [DataContract(Namespace = PayConstants.ContractNamespace)]
    public class PayAppResponseDto
    {
        [DataMember]
        public Guid RequestId { get; set; }

        [DataMember]
        public string PaymentUrl { get; set; }

        [DataMember]
        public bool CanEmbed { get; set; }
    }
}
