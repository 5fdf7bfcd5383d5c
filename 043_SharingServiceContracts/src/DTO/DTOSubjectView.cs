/*
 * Subject as returned to a reader, with its ids, deletion state, the owner's names, download and
 * thumbnail links, and its representations.
 */
using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    [DataContract]
    public class DTOSubjectView
    {
        [DataMember]
        public string SubjectId;
        [DataMember]
        public string OriginalId;
        /// <summary>
        /// DateTime is a value type, so it is always serialized; when unset it goes out as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DeleteScheduled;
        [DataMember]
        public bool IsDeleted;

        [DataMember]
        public string OwnerPersonId;

        [DataMember]
        public string OwnerPersonFirstName;

        [DataMember]
        public string OwnerPersonLastName;

        [DataMember]
        public string PackageDownloadUrl;

        [DataMember]
        public string[] ThumbnailUrls;

        [DataMember]
        public DTOSubjectRepresentation[] Representations;

    }
}
