/*
 * Full administration record for a payment provider, including its API URL, credentials and
 * adapter type name; GetProviderInfos exposes a reduced PayProviderInfoDto instead.
 */
using System.Runtime.Serialization;
using Melnotro.Infrastructure.Security.Dto;

namespace Melnotro.Pay.Contracts.Dto
{
    [DataContract(Namespace = PayConstants.ContractNamespace)]
    public class PayProviderDto
    {
        [DataMember]
        public string NameTokenId { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public int Priority { get; set; }

        [DataMember]
        public string ApiUrl { get; set; }

        [DataMember]
        public ApiCredentialsDto ApiCredentials { get; set; }

        [DataMember]
        public string AdapterTypeName { get; set; }
    }
}
