using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Closing metadata.
    /// </summary>
    [DataContract]
    public class DTOShareRequestClosingResult
    {
        /// <summary>
        /// Subject id.
        /// </summary>
        [DataMember]
        public string SubjectId { get; set; }
        
        /// <summary>
        /// Id of closing request.
        /// </summary>
        [DataMember]
        public string RequestId { get; set; }
        
        /// <summary>
        /// Result of closing, approved / rejected.
        /// </summary>
        [DataMember]
        public ShareRequestClosingResult Result { get; set; }
        
        /// <summary>
        /// Actual status of sharing.
        /// </summary>
        [DataMember]
        public DTOShareRequestStatus ActualStatus { get; set; }

        /// <summary>
        /// Id of the trustee the closed request targeted.
        /// </summary>
        [DataMember]
        public string TargetTrusteeId { get; set; }

        /// <summary>
        /// User name of the trustee the closed request targeted.
        /// </summary>
        [DataMember]
        public string TargetTrusteeUsername { get; set; }
    }
}
