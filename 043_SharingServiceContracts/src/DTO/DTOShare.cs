using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// One share entry, naming a trustee by user id, user name or trustee id; all three are
    /// optional on the wire.
    /// </summary>
    [DataContract]
    public class DTOShare
    {
        /// <summary>
        /// Optional; one of the ways to name the trustee.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string UserGuid { get; set; }

        /// <summary>
        /// Optional; one of the ways to name the trustee.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string UserName { get; set; }

        /// <summary>
        /// Optional trustee id, used together with the trustee type.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string TrusteeGuid { get; set; }

        /// <summary>
        /// Nullable, so the trustee type may be omitted.
        /// </summary>
        [DataMember(IsRequired = false)]
        public TrusteeType? TrusteeType { get; set; }

        /// <summary>
        /// Necessary parameter.
        /// This scenario is supported:
        /// We share subjects and DependentItems list is also shared. 
        /// Next time we want to update one of the SubjectDependentItems sharing (d) 
        /// we don't want to clear or change sharing configuration on other SubjectDependentItems or Subjects
        /// </summary>
        [DataMember(IsRequired = true)]
        public AccessRight AccessRight { get; set; }
    }
}
