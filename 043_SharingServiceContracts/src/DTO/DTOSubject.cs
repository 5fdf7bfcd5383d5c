/*
 * The read model of one subject as returned to a caller. It combines the stored subject data, the
 * creator's identity, preview, data and web review links, and flags for what the authenticated
 * user may do. The members marked required cover identity, creator and origin. Every link,
 * metadata string and permission flag is optional, so a client must handle each one being null or
 * false.
 */
using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Unlike the create DTOs, which use nullable AccessRight and SharingControl, this class
    /// exposes them as plain values that are always present after deserialization.
    /// </summary>
    [DataContract]
    public class DTOSubject 
    {
        /// <summary>
        /// Required, so a payload without an id is rejected rather than producing a subject with a
        /// null id.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Id { get; set; }

        /// <summary>
        /// Creator's identifier; the required first and last name members below go with it.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string CreatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public string CreatedByFirstName { get; set; }

        [DataMember(IsRequired = true)]
        public string CreatedByLastName { get; set; }

        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = false)]
        public string Description { get; set; }

        [DataMember(IsRequired = true)]
        public string OriginalId { get; set; }
        
        /// <summary>
        /// Time the subject carried in its source system, paired with OriginalId and SourceId.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime OriginalTimestamp { get; set; }

        /// <summary>
        /// Id of source of data.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string SourceId { get; set; }
        
        /// <summary>
        /// Subject preview.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string PreviewSchematicUrl { get; set; }
        
        /// <summary>
        /// Subject preview for manufacturing.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string PreviewCamtasticUrl { get; set; }

        /// <summary>
        /// Subject preview 2d pcb.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Preview2DPCBUrl { get; set; }

        /// <summary>
        /// Subject preview 3d pcb.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Preview3DPCBUrl { get; set; }

        /// <summary>
        /// This and the following link members are optional and stay null when the service supplies
        /// no such location.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string ParametersUrl { get; set; }

        [DataMember(IsRequired = false)]
        public string DataDownloadUrl { get; set; }

        [DataMember(IsRequired = false)]
        public string DataStructureUrl { get; set; }
        
        [DataMember(IsRequired = false)]
        public string WebReviewRootUrl { get; set; }
        
        [DataMember(IsRequired = false)]
        public string WebReviewBOMUrl { get; set; }
        
        [DataMember(IsRequired = false)]
        public string DataRootUrl { get; set; }
        
        /// <summary>
        /// Opaque string passed through unchanged; this contract does not parse it.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Metadata { get; set; }
        
        [DataMember(IsRequired = false)]
        public string Type { get; set; }
        
        /// <summary>
        /// Status FINAL, RETIRED...
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Status { get; set; }
        
        [DataMember(IsRequired = false)]
        public string ProjectTypeName { get; set; }
        
        /// <summary>
        /// Uses the same item type as the create requests, so dependent items come back in the
        /// shape they were sent.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DTOSubjectDependentItem[] DependentItems { get; set; }
        
        /// <summary>
        /// Creation sends DTOSubjectParameterItem entries, each with an action; here only the
        /// resulting DTOSubjectParameter values are returned.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DTOSubjectParameter[] Parameters { get; set; }
        
		/// <summary>
		/// Determine access right of authenticated user.
		/// </summary>
        [DataMember(IsRequired = false)]
        public AccessRight AccessRight { get; set; }

        /// <summary>
        /// Determine trustee type of authenticated user and current subject.
        /// </summary>
        [DataMember(IsRequired = false)]
        public TrusteeType TrusteeType { get; set; }

        /// <summary>
        /// Order sharing control.
        /// </summary>
		[DataMember(IsRequired = false)]
		public SharingControl SharingControl { get; set; }

        /// <summary>
        /// This and the other Can flags are optional booleans, so an omitted flag deserializes as
        /// false and reads as not permitted.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool CanShare { get; set; }
        
        [DataMember(IsRequired = false)]
        public bool CanShareToOrganization { get; set; }
        
        [DataMember(IsRequired = false)]
        public bool CanDownload { get; set; }
        
        [DataMember(IsRequired = false)]
        public bool CanUpdateSharingControl { get; set; }
        
        [DataMember(IsRequired = false)]
        public bool CanDeleteCurrentUserShare { get; set; }
    }
}
