using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.Token
{
    /// <summary>
    /// Returned when a token validates; every member is required, so a payload missing any of them
    /// fails to deserialize.
    /// </summary>
    [DataContract(Namespace = SharingConstants.ContractNamespace)]
    public class ValidationTokenResult
    {
        /// <summary>
        /// Tenant id
        /// </summary>
        [DataMember(IsRequired = true)]
        public string TenantId { get; set; }
        
        /// <summary>
        /// Exparation date
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime Expiration { get; set; }
        
        /// <summary>
        /// User id
        /// </summary>
        [DataMember(IsRequired = true)]
        public string UserGuid { get; set; }
        
        /// <summary>
        /// Account id
        /// </summary>
        [DataMember(IsRequired = true)]
        public string AccountId { get; set; }
    }
}
