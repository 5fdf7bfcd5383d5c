using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Represents a subject item.
    /// Complements DTOSubjectCreate with additional information about item user has access to.
    /// </summary>
    [DataContract]
    public class DTOSubject : DTOSubjectCreate
    {
        /// <summary>
        /// Service guid of the subject, used by the guid-based calls; distinct from OriginalId.
        /// </summary>
        [DataMember]
        public string SubjectId;

        /// <summary>
        /// Last access time.
        /// </summary>
        [DataMember]
        public DateTime LastAccessedOn;

        /// <summary>
        /// Creation time.
        /// </summary>
        [DataMember]
        public DateTime CreatedOn;

        /// <summary>
        /// Last modification time.
        /// </summary>
        [DataMember]
        public DateTime ModifiedOn;

        /// <summary>
        /// Rights the current user holds on this subject, as flags.
        /// </summary>
        [DataMember]
        public AccessRight AccessRights;

        /// <summary>
        /// Acquired flag for the item as returned by the service.
        /// </summary>
        [DataMember]
        public bool ItemAcquired;

        /// <summary>
        /// Set while the subject is marked deleted and can still be restored.
        /// </summary>
        [DataMember]
        public bool IsDeleted;

        /// <summary>
        /// Web presentation address.
        /// </summary>
        [DataMember]
        public string WebPresentationUrl;

        /// <summary>
        /// Package download address.
        /// </summary>
        [DataMember]
        public string PackageDownloadUrl;

        /// <summary>
        /// Permissions manager, the one reshare requests go to.
        /// </summary>
        [DataMember]
        public string Manager;//permissions manager
        /// <summary>
        /// Web review address.
        /// </summary>
        [DataMember]
        public string WebReviewUrl;

        /// <summary>
        /// Thumbnail addresses; may hold several.
        /// </summary>
        [DataMember]
        public string[] ThumbnailUrls;

        /// <summary>
        /// Total data size.
        /// </summary>
        [DataMember]
        public long DataTotalSize;

        /// <summary>
        /// Time the deletion is scheduled for, meaningful while IsDeleted is set.
        /// </summary>
        [DataMember]
        public DateTime DeleteScheduled;

        /// <summary>
        /// Representations held for this subject.
        /// </summary>
        [DataMember]
        public DTOSubjectRepresentation[] Representations;

        /// <summary>
        /// Id of the owner person.
        /// </summary>
        [DataMember]
        public string OwnerPersonId;

        /// <summary>
        /// Owner first name.
        /// </summary>
        [DataMember]
        public string OwnerPersonFirstName;

        /// <summary>
        /// Owner last name.
        /// </summary>
        [DataMember]
        public string OwnerPersonLastName;

        /// <summary>
        /// If greater than zero defines the time until access for this .item is blocked
        /// </summary>
        [DataMember]
        public DateTime ExpiresAt;

        /// <summary>
        /// Personal identifier for the subject.
        /// </summary>
        [DataMember]
        public string PersonalIdentifier;

        /// <summary>
        /// Upload operation id; by the viewer upload contract only one is current per subject at a
        /// time.
        /// </summary>
        [DataMember]
        public string OperationId;

        /// <summary>
        /// Source value for the subject.
        /// </summary>
        [DataMember]
        public string Source;
    }
}
