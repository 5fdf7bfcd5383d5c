using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Parameter for create requeset for sharing.
    /// </summary>
    [DataContract]
    public class DTOCreateShareRequest
    {
        /// <summary>
        /// Gets or sets id of subject. 
        /// </summary>
        [DataMember(IsRequired = true)]
        public string SubjectId { get; set; }
        
        /// <summary>
        /// Gets or sets info of requested sharing.
        /// </summary>
        [DataMember(IsRequired = true)]
        public List<DTOShareRequestInfo> RequestedReshares { get; set; }
        
        /// <summary>
        /// Metadata for notification
        /// </summary>
        [DataMember(IsRequired = false)]
        public DTOCreateShareRequestNotifiMetadata NotificationMetadata { get; set; }
    }
}
