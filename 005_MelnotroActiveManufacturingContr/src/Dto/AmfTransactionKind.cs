using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// Kind of a transaction.
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/ns/ActiveManufacturing")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AmfTransactionKind
    {
        /// <summary>
        /// Payment.
        /// </summary>
        [EnumMember]
        Payment,

        /// <summary>
        /// Reversal.
        /// </summary>
        [EnumMember]
        Reversal
    }
}
