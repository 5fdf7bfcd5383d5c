/*
 * Forms of user identity a payment request may carry, written by name in JSON and by EnumMember in
 * data contracts.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Melnotro.Pay.Contracts.Dto
{
    [DataContract(Namespace = PayConstants.ContractNamespace)]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PayUserIdentityKind
    {
        [EnumMember]
        None,

        [EnumMember]
        Email,

        [EnumMember]
        Phone
    }
}
