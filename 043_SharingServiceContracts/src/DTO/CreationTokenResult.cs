using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Result of creation token.
    /// </summary>
    [DataContract(Namespace = SharingConstants.ContractNamespace)]
    public class CreationTokenResult
    {
        /// <summary>
        /// Gets or sets value of token.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Token { get; set; }

        /// <summary>
        /// Gets or sets id of tenat.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string TenantId { get; set; }

        /// <summary>
        /// Gets or sets expiration of token.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime Expiration { get; set; }
    }
}
