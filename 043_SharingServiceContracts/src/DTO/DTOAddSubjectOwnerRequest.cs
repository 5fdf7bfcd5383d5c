using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Parameter of Share request to add owner to subject.
    /// </summary>
    [DataContract]
    public class DTOAddSubjectOwnerRequest
    {
        /// <summary>
        /// Id of subject.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string SubjectGuid { get; set; }

        /// <summary>
        /// Guid of user to be added as subject owner.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string OwnerGuid { get; set; }
    }
}
