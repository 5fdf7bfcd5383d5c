using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Subject share.
    /// </summary>
    [DataContract]
    public class DTOSubjectShare : DTOAcl
    {
        /// <summary>
        /// First name of trustee.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string TrusteeFirstName { get; set; }

        /// <summary>
        /// Last name of trustee.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string TrusteeLastName { get; set; }

        /// <summary>
        /// URL of avatar of trustee.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string TrusteeUserPic { get; set; }

        /// <summary>
        /// User name of trustee.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string TrusteeUserName { get; set; }

        /// <summary>
        /// Organization name of trustee.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string OrganizationName { get; set; }

        /// <summary>
        /// Type of share (existing share, share request.
        /// </summary>
        [DataMember(IsRequired = false)]
        public SubjectShareType Type { get; set; }
    }
}
