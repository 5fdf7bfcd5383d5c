using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Operation result.
    /// </summary>
    [DataContract]
    public class DTOOperationResult
    {
        /// <summary>
        /// Id of authenticated user or created requet..
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Guid { get; set; }

        /// <summary>
        /// Operation result.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Success { get; set; }

        /// <summary>
        /// Output message of validation result.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Message { get; set; }
        
        /// <summary>
        /// Determine, if bad result was caused by bad request.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool IsClientError { get; set; }
    }
}
