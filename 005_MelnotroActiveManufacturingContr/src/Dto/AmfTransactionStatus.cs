using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// Status of a transaction.
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/ns/ActiveManufacturing")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AmfTransactionStatus
    {
        /// <summary>
        /// Pending.
        /// </summary>
        [EnumMember]
        Pending,

        /// <summary>
        /// Completed.
        /// </summary>
        [EnumMember]
        Completed,

        /// <summary>
        /// Failed.
        /// </summary>
        [EnumMember]
        Failed
    }
}
