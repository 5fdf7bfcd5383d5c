using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// Various kind of information which may have different meanings and uses.
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/ns/ActiveManufacturing")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AmfManufacturerIdentityKind
    {
        /// <summary>
        /// Secret key.
        /// </summary>
        [EnumMember]
        SecretKey,

        /// <summary>
        /// RSA public key.
        /// </summary>
        [EnumMember]
        RSAPublic,

        /// <summary>
        /// Certificate.
        /// </summary>
        [EnumMember]
        Certificate
    }
}
