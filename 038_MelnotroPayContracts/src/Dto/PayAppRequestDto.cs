/*
 * Data contract for a payment request passed to IPayServiceProxy.Pay, which answers with a
 * PayAppResponseDto. It carries the subject and Money amount, a user identity read according to
 * UserIdentityKind, display settings, the caller's own reference, the chosen provider and a return
 * URL, plus two flags.
 */
using System.Runtime.Serialization;
using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Pay.Contracts.Dto
{
    [DataContract(Namespace = PayConstants.ContractNamespace)]
    public class PayAppRequestDto
    {
        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public Money Amount { get; set; }

        [DataMember]
        public string UserIdentity { get; set; }

        /// <summary>
        /// Tells how UserIdentity is read as None, Email or Phone; JSON writes it by name, not
        /// number.
        /// </summary>
        [DataMember]
        public PayUserIdentityKind UserIdentityKind { get; set; }

        [DataMember]
        public string Theme { get; set; }

        [DataMember]
        public string Layout { get; set; }

        [DataMember]
        public string ApplicationRef { get; set; }

        [DataMember]
        public string ProviderId { get; set; }

        [DataMember]
        public string ReturnUrl { get; set; }

        [DataMember]
        public bool RedirectToPaymentUrl { get; set; }

        [DataMember]
        public string PaymentDomain { get; set; }

        [DataMember]
        public bool Restart { get; set; }
    }
}
