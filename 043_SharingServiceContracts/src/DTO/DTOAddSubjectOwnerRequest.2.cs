/*
 * Carries a request that adds an owner to a subject, which is identified by a GUID string, and
 * names the trustee, its TrusteeType, and admin settings.
 */
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    [DataContract]
    public class DTOAddSubjectOwnerRequest
    {
        [DataMember]
        public string SubjectGuid { get; set; }

        [DataMember]
        public string PersonalIdentifier { get; set; }

        [DataMember]
        public string Trustee { get; set; }

        [DataMember]
        public TrusteeType TrusteeType { get; set; }

        [DataMember]
        public bool IsAdmin { get; set; }

        [DataMember]
        public string PermissionAdmin { get; set; }
    }
}
