/*
 * Optional notification settings for DTOCreateShareRequest, holding landing and preview links and
 * the receivers of an earlier notification.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Metadata for notification request.
    /// </summary>
    public class DTOCreateShareRequestNotifiMetadata
    {
        [DataMember(IsRequired = false)]
        public string LandingUrl { get; set; }
        
        /// <summary>
        /// Each receiver must carry a UserId; UserName may be missing.
        /// </summary>
        [DataMember(IsRequired = false)]
        public List<DTONotificationReceiver> OriginalReceivers { get; set; }
       
        [DataMember(IsRequired = false)]
        public string OriginalLandingUrl { get; set; }
        
        [DataMember(IsRequired = false)]
        public string OriginalPreviewUrl { get; set; }
    }
}
