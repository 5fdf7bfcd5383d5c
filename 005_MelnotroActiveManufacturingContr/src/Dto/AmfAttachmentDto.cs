using System;
using System.Runtime.Serialization;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto object for AMF attachments.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfAttachmentDto
    {
        /// <summary>
        /// Identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid Id { get; set; }

        /// <summary>
        /// Attachment kind.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Kind { get; set; }

        /// <summary>
        /// Name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string FileName { get; set; }

        /// <summary>
        /// An IANA content type.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ContentType { get; set; }

        /// <summary>
        /// Binary data.
        /// </summary>
        /// <remarks>
        /// Can be null in situations when attachments are queried in bulk.
        /// In such cases, the field should be explicitly populated with a separate request.
        /// </remarks>
        [DataMember(EmitDefaultValue = false)]
        public byte[] ContentData { get; set; }

        /// <summary>
        /// Reference to attachment data if not provided explicitly.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string StorageRef { get; set; }

        /// <summary>
        /// Upload date.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime Date { get; set; }

        /// <summary>
        /// Upload date.
        /// </summary>
        public long Timestamp
        {
            // Timestamp has no DataMember, so serializers skip it and only Date travels. The date
            // is converted to UTC before encoding. Local or unspecified dates are shifted by the
            // machine's offset, e.g. 10:00 local at UTC+2 encodes as 08:00 UTC.
            get => Date.ToUniversalTime().ToBinary();
            // The decoded value is stored as is, so after setting, Date holds a UTC-kind value.
            // Setting what the getter returned can therefore change a local Date's clock time.
            set => Date = DateTime.FromBinary(value);
        }

        /// <summary>
        /// <see cref="Contracts.Dto.AmfInvoiceDto.Id"/>.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? InvoiceId { get; set; }

        /// <summary>
        /// <see cref="AmfOrderBaseDto.Id"/>.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? OrderId { get; set; }

        /// <summary>
        /// <see cref="AmfOrderItemDto.Id"/>.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? OrderItemId { get; set; }
    }
}
