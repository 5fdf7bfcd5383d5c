using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Use this class to update account id in subject entity created by SouS import
    /// </summary>
    [DataContract]
    public class DTOUpdateSubjectsWorkspaceOrganisation
    {
        /// <summary>
        /// ID of workspace organisation. You can fill this in by GET /SubjectAccountData method 
        /// </summary>
        [DataMember(IsRequired = true)]
        public string OrganisationId { get; set; }

        /// <summary>
        /// List of subject OriginalIDs (ECA PartNumbers)
        /// </summary>
        [DataMember(IsRequired = true)]
        public List<string> SubjectOriginalIds { get; set; }
    }
}
