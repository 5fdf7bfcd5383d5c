/*
 * An access entry linking one entity to one trustee; DTOSubjectShare builds on it with trustee
 * display details.
 */
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Access rights for subject and trustee.
    /// </summary>
    [DataContract]
    public class DTOAcl
    {
        [DataMember(IsRequired = true)]
        public string EntityGuid { get; set; }

        [DataMember(IsRequired = true)]
        public string TrusteeGuid { get; set; }

        /// <summary>
        /// Nullable, so when this member is omitted it stays null instead of taking the enum's zero
        /// value.
        /// </summary>
        [DataMember(IsRequired = false)]
        public AccessRight? AccessRight { get; set; }
        
        [DataMember(IsRequired = false)]
        public TrusteeType? TrusteeType { get; set; }

        [DataMember(IsRequired = false)]
        public DTOClosedShareRequestNotifiMetadata NotificationMetadata { get; set; }
    }
}
