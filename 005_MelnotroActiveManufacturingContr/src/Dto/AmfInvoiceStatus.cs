using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// Status of an invoice.
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/ns/ActiveManufacturing")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AmfInvoiceStatus
    {
        /// <summary>
        /// Created.
        /// </summary>
        [EnumMember]
        Created,

        /// <summary>
        /// Paid.
        /// </summary>
        [EnumMember]
        Paid
    }
}
