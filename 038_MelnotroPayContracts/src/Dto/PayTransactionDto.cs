/*
 * Transaction contract plus its kind and status enums. Both enums carry StringEnumConverter, so
 * JSON writes member names and renaming a member changes the wire format. PayTransactionDto keeps
 * three dates, each paired with a non-serialized long property that encodes the date as UTC binary
 * and decodes it on set. ParentId lets one transaction point at another, and status values also
 * travel in PayAppNotificationDto.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Melnotro.Pay.Contracts.Dto
{
    [DataContract(Namespace = PayConstants.ContractNamespace)]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PayTransactionKind
    {
        [EnumMember]
        Payment,

        [EnumMember]
        Reversal,
    }

    [DataContract(Namespace = PayConstants.ContractNamespace)]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PayTransactionStatus
    {
        [EnumMember]
        Pending,

        [EnumMember]
        Completed,

        [EnumMember]
        Failed,

        [EnumMember]
        Canceled
    }

    [DataContract(Namespace = PayConstants.ContractNamespace)]
    public class PayTransactionDto
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Same scheme as Timestamp below, applied to CreationDate.
        /// </summary>
        public long CreationTimestamp
        {
            get => CreationDate.ToUniversalTime().ToBinary();
            set => CreationDate = DateTime.FromBinary(value);
        }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public Money Amount { get; set; }

        [DataMember]
        public PayTransactionKind Kind { get; set; }

        [DataMember]
        public PayTransactionStatus Status { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        /// <summary>
        /// Getter converts Date to UTC before ToBinary, so the value names an instant; the setter's
        /// FromBinary restores a Kind Utc date. Example: Local 14:00 in UTC+1 encodes as 13:00 UTC
        /// and reads back as 13:00 Utc.
        /// </summary>
        public long Timestamp
        {
            get => Date.ToUniversalTime().ToBinary();
            set => Date = DateTime.FromBinary(value);
        }

        [DataMember]
        public string ApplicationId { get; set; }

        [DataMember]
        public string ApplicationRef { get; set; }

        [DataMember]
        public string ProviderId { get; set; }

        [DataMember]
        public string ProviderRef { get; set; }

        [DataMember]
        public string FailReason { get; set; }

        [DataMember]
        public DateTime? AppNotificationDate { get; set; }

        /// <summary>
        /// Null-propagating version of the same encoding: a null AppNotificationDate yields null,
        /// and setting null clears the date instead of decoding.
        /// </summary>
        public long? AppNotificationTimestamp
        {
            get => AppNotificationDate?.ToUniversalTime().ToBinary();
            set => AppNotificationDate = value != null ? DateTime.FromBinary(value.Value) : (DateTime?)null;
        }

        [DataMember]
        public string Data { get; set; }

        /// <summary>
        /// Nullable id of another transaction; null leaves the transaction without a parent.
        /// </summary>
        [DataMember]
        public Guid? ParentId { get; set; }
    }
}
