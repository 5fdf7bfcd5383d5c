using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Data contract for creating subjects.
    /// </summary>
    [DataContract]
    public class DTOCreateShareSubject
    {
        /// <summary>
        /// Optional; may be left empty when creating.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Id { get; set; }

        /// <summary>
        /// Required display name of the subject.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        /// Optional free text.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Description { get; set; }

        /// <summary>
        /// Id of the subject in its source system; required.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string OriginalId { get; set; }

        /// <summary>
        /// Time stamp from the source system; required.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime OriginalTimestamp { get; set; }

        /// <summary>
        /// Id of the source system the data came from; required.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string SourceId { get; set; }

        /// <summary>
        /// Subject metadata. Used only for Projects for now.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Metadata { get; set; }

        /// <summary>
        /// Subject type code. Used to determine what to do with given subject depending on API client.
        /// For example, for projects management Client will attempt to aggregate all Assembly Options' dependent items.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Type { get; set; }

        /// <summary>
        /// Used to specify urls of preview which will not downloaded from uploaded.
        /// </summary>
        [DataMember(IsRequired = false)] 
        public string DataSource { get; set; }
        
        /// <summary>
        /// Items attached to the subject, each keyed by its id in the source system.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DTOSubjectDependentItem[] DependentItems { get; set; }

        /// <summary>
        /// Each entry pairs a parameter with the action to apply to it.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DTOSubjectParameterItem[] Parameters { get; set; }
        
        /// <summary>
        /// Shares applied along with creation.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DTOShare[] Shares { get; set; } // retained only for now. This parameter is deprecated.

        /// <summary>
        /// Nullable, so omitting it leaves the sharing control unset instead of the enum default.
        /// </summary>
        [DataMember(IsRequired = false)]
        public SharingControl? SharingControl { get; set; }

        /// <summary>
        /// This is Guid of user who created data in source system.
        /// Necessary for subject claim operation.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string OriginalOwnerId { get; set; }

        /// <summary>
        /// Notification metadata are targeted to prevent notification duplicities and provide settings to created notification.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DTOClosedShareRequestNotifiMetadata NotificationMetadata { get; set; }
    }
}
