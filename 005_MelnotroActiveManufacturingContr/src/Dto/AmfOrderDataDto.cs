using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Globalization;
using Newtonsoft.Json;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto object for AMF order.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    [KnownType(typeof(AmfOrderItemPcbFabDto))]
    [KnownType(typeof(AmfOrderItemPcbAsmDto))]
    [KnownType(typeof(AmfOrderItemBomDto))]
    public class AmfOrderBaseDto
    {
        /// <summary>
        /// Order identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid Id { get; set; }

        /// <summary>
        /// An identifier of a record in a datasource.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int Csid { get; set; }

        /// <summary>
        /// Order title.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Title { get; set; }

        /// <summary>
        /// Creation date.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Creation date.
        /// </summary>
        public long CreationTimestamp
        {
            get => CreationDate.ToUniversalTime().ToBinary();
            set => CreationDate = DateTime.FromBinary(value);
        }

        /// <summary>
        /// Created by.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// State.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string State { get; set; }

        /// <summary>
        /// Integer value ranging from 0 to 100 showing the progress of order from the customer's as well as the administrator' standpoint.
        /// </summary>
        /// <remarks>
        /// If left unspecified on the client, set to the progress factor of the corresponding state.
        /// </remarks>
        [DataMember(EmitDefaultValue = false)]
        public int StateProgress { get; set; }

        /// <summary>
        /// Date or the last state change.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime StateDate { get; set; }

        /// <summary>
        /// Date or the last state change.
        /// </summary>
        public long StateTimestamp
        {
            get => StateDate.ToUniversalTime().ToBinary();
            set => StateDate = DateTime.FromBinary(value);
        }

        /// <summary>
        /// Subject(s) of the last state change.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string StateBy { get; set; }

        /// <summary>
        /// Collection of items.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.All)]
        public IEnumerable<AmfOrderItemDto> Items { get; set; }

        /// <summary>
        /// Total amount.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Total tax amount (if any).
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal? Tax { get; set; }

        /// <summary>
        /// Delivery fee amount (if any).
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal? DeliveryFee { get; set; }

        /// <summary>
        /// Discount amount (if any).
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal? Discount { get; set; }

        /// <summary>
        /// Total amount including tax and delivery fee, and less any discount.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal Total { get; set; }

        /// <summary>
        /// Currency.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Currency Currency { get; set; }

        /// <summary>
        /// Whether the current quote is valid, i.e. is available from the manufacturer.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool IsQuoteValid { get; set; }

        /// <summary>
        /// Why the current quote has expired, if at all.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string InvalidQuoteReason { get; set; }

        /// <summary>
        /// Estimated manufacturing time.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? EstimatedManufactureTime { get; set; }

        /// <summary>
        /// Estimated delivery time.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? EstimatedDeliveryTime { get; set; }

        /// <summary>
        /// Summary.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Summary { get; set; }

        /// <summary>
        /// Delivery address.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AmfDeliveryAddressDto DeliveryAddress { get; set; }

        /// <summary>
        /// A collection of allowed company detail kinds, 
        /// i.e. valid values for the <see cref="AmfCompanyDetailsBaseDto.Kind"/> property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public IEnumerable<string> AllowedCompanyDetailsKinds { get; set; }

        /// <summary>
        /// Company details.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AmfCompanyDetailsDto CompanyDetails { get; set; }

        /// <summary>
        /// Manufacturer identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid ManufacturerId { get; set; }

        /// <summary>
        /// Manufacturer order identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ManufacturerOrderId { get; set; }

        /// <summary>
        /// Delivery option identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? DeliveryOptionId { get; set; }

        /// <summary>
        /// A collection of operations allowed for the order, given its state. 
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public IEnumerable<AmfOrderOperationDto> AllowedOperations { get; set; }
        
        /// <summary>
        /// Whether the given quote is final.
        /// </summary>
        /// <remarks>
        /// Manufacturers are allowed to mark their quotes as final, if their systems contain all info needed to proceed with the order.
        /// </remarks>
        [DataMember(EmitDefaultValue = false)]
        public bool IsFinalQuote { get; set; }

        /// <summary>
        /// Whether the current order has been archived.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool IsArchived { get; set; }

        /// <summary>
        /// Any manufacturer-specific data for the order.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ManufacturerData { get; set; }

        /// <summary>
        /// Identifier of a picture generated from order's content.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? PictureId { get; set; }

        /// <summary>
        /// A collection of manufacturing options selected by the customer.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public IEnumerable<EntityDto> QuoteRequestOptions { get; set; }

        /// <summary>
        /// A collection of available manufacturing options.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public IEnumerable<EntityDto> Options { get; set; }
    }
    
    /// <summary>
    /// A Dto object for AMF order.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfOrderDataDto: AmfOrderBaseDto
    {
    }
}
