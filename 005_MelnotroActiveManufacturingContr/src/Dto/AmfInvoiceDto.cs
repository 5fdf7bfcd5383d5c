using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Infrastructure.Globalization;
using Newtonsoft.Json;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto object for AMF invoices
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfInvoiceDto
    {
        /// <summary>
        /// Invoice identifier
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid Id { get; set; }

        /// <summary>
        /// CSID
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int Csid { get; set; }

        /// <summary>
        /// Invoice number
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Number { get; set; }

        /// <summary>
        /// Order ID
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid OrderId { get; set; }

        /// <summary>
        /// Creation date
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Creation timestamp
        /// </summary>
        public long CreationTimestamp 
        { 
            // This is not a DataMember, so only CreationDate is serialized. The getter encodes the
            // date after converting it to UTC. An unspecified-kind date is treated as local and
            // shifted by the machine's offset, e.g. 10:00 at UTC+2 becomes 08:00 UTC.
            get => CreationDate.ToUniversalTime().ToBinary();
            // FromBinary restores the ticks and the kind. A value from the getter therefore sets
            // CreationDate to a UTC-kind date, not the original local one.
            set => CreationDate = DateTime.FromBinary(value);
        }
        
        /// <summary>
        /// Author
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Title/Name
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Title { get; set; }

        /// <summary>
        /// Items
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.All)]
        public IEnumerable<AmfInvoiceItemDto> Items { get; set; }

        /// <summary>
        /// Total amount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal Total { get; set; }

        /// <summary>
        /// Total tax amount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal? Tax { get; set; }

        /// <summary>
        /// Total discount amount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal? Discount { get; set; }
        
        /// <summary>
        /// Delivery fee amount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal? DeliveryFee { get; set; }
        
        /// <summary>
        /// Currency
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Currency Currency { get; set; }
        
        /// <summary>
        /// Invoice status
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AmfInvoiceStatus Status { get; set; }
        
        /// <summary>
        /// Status date
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime StatusDate { get; set; }

        /// <summary>
        /// Status timestamp
        /// </summary>
        public long StatusTimestamp
        {
            // This is a computed view of StatusDate that is never serialized itself. Converting to
            // UTC first means the same moment always yields the same number, whatever kind
            // StatusDate had.
            get => StatusDate.ToUniversalTime().ToBinary();
            // The decoded value replaces StatusDate directly. Reading it back gives UTC kind when
            // the number came from the getter, so a get-then-set round trip is not an identity for
            // local dates.
            set => StatusDate = DateTime.FromBinary(value);
        }
    }

    /// <summary>
    /// A Dto object for AMF invoice items
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfInvoiceItemDto
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid Id { get; set; }

        /// <summary>
        /// CSID
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int Csid { get; set; }

        /// <summary>
        /// Invoice Id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid InvoiceId { get; set; }

        /// <summary>
        /// Order item Id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? OrderItemId { get; set; }

        /// <summary>
        /// Custom order
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int Position { get; set; }

        /// <summary>
        /// Title
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Cost per item
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal UnitCost { get; set; }
        
        /// <summary>
        /// Quantity
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int Quantity { get; set; }
        
        /// <summary>
        /// Cost amount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Total tax
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal? Tax { get; set; }

        /// <summary>
        /// Total discount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal? Discount { get; set; }
    }
}
