/*
 * Administration record for a client application: a name token id, display name, API credentials
 * and the URL used for callbacks.
 */
using System.Runtime.Serialization;
using Melnotro.Infrastructure.Security.Dto;

namespace Melnotro.Pay.Contracts.Dto
{
    [DataContract(Namespace = PayConstants.ContractNamespace)]
    public class PayApplicationDto
    {
        [DataMember]
        public string NameTokenId { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public ApiCredentialsDto ApiCredentials { get; set; }

        [DataMember]
        public string CallbackUrl { get; set; }
    }
}
