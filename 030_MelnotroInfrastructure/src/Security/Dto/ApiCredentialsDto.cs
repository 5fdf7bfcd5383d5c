/*
 * Data-contract shape for an account's API credentials: a kind plus private and public values,
 * serialized under the security namespace.
 */
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Security.Dto
{
    [DataContract(Namespace = "http://melnotro.com/ns/Security")]
    public class ApiCredentialsDto
    {
        [DataMember]
        public string AccountId { get; set; }
        [DataMember]
        public ApiCredentialsKind Kind { get; set; }
        [DataMember]
        public string Private { get; set; }
        [DataMember]
        public string Public { get; set; }
    }
}
