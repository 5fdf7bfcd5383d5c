/*
 * Stored view of a payment request, as returned by GetPayAppRequestInfo for a request id. It
 * repeats the request fields, adds the request Id, ApplicationId, Date and an optional
 * TransactionId, and drops the two request flags.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Pay.Contracts.Dto
{
    [DataContract(Namespace = PayConstants.ContractNamespace)]
    public class PayAppRequestInfoDto
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public Money Amount { get; set; }

        [DataMember]
        public string UserIdentity { get; set; }

        [DataMember]
        public PayUserIdentityKind UserIdentityKind { get; set; }

        [DataMember]
        public string Theme { get; set; }

        [DataMember]
        public string Layout { get; set; }

        [DataMember]
        public string ApplicationId { get; set; }

        [DataMember]
        public string ApplicationRef { get; set; }

        [DataMember]
        public string ProviderId { get; set; }

        [DataMember]
        public string ReturnUrl { get; set; }

        [DataMember]
        public string PaymentDomain { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        /// <summary>
        /// Not a DataMember, so the data contract serializer skips it; it is a 64-bit form of Date.
        /// The getter converts to UTC first, so a Local 10:00 in UTC+2 encodes as 08:00 UTC, and
        /// the setter gives it back as 08:00 with Kind Utc, the same instant. An Unspecified Date
        /// is treated as local by ToUniversalTime.
        /// </summary>
        public long Timestamp
        {
            get => Date.ToUniversalTime().ToBinary();
            set => Date = DateTime.FromBinary(value);
        }

        [DataMember]
        public Guid? TransactionId { get; set; }
    }
}
