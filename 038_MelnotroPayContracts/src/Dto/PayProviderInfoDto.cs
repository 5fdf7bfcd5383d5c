/*
 * Public subset of a provider: name token id, display name, priority and logo URL, without the API
 * URL, credentials or adapter type.
 */
using System.Runtime.Serialization;
using Melnotro.Infrastructure;

namespace Melnotro.Pay.Contracts.Dto
{
    [DataContract(Namespace = PayConstants.ContractNamespace)]
    public class PayProviderInfoDto
    {
        [DataMember]
        public string NameTokenId { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public int Priority { get; set; }

        [DataMember]
        public string LogoUrl { get; set; }
    }
}
