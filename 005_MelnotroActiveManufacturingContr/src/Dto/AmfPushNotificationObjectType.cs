using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// The object type of the push notification to be used by the client.
    /// Note that this data is send back from client as well. We use this information
    /// for being able to identify what type of object needs to be updated. 
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/ns/ActiveManufacturing")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AmfPushNotificationObjectType
    {
        /// <summary>
        /// An order.
        /// </summary>
        [EnumMember]
        Order,

        /// <summary>
        /// An order item.
        /// </summary>
        [EnumMember]
        OrderItem,

        /// <summary>
        /// An invoice.
        /// </summary>
        [EnumMember]
        Invoice,

        /// <summary>
        /// An invoice item.
        /// </summary>
        [EnumMember]
        InvoiceItem,

        /// <summary>
        /// Delivery address.
        /// </summary>
        [EnumMember]
        DeliveryAddress,

        /// <summary>
        /// Company details.
        /// </summary>
        [EnumMember]
        CompanyDetails,

        /// <summary>
        /// Attachment.
        /// </summary>
        [EnumMember]
        Attachment
    }
}
