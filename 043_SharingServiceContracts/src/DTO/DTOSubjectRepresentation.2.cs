/*
 * Describes one representation of a subject: its source, a package given by URL, size and name,
 * thumbnail URLs with their source ids and total size, a web presentation URL, the data size, an
 * availability state and an operation id.
 */
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    [DataContract]
    public class DTOSubjectRepresentation
    {
        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public string PackageUrl { get; set; }
        [DataMember]
        public long PackageSize { get; set; }
        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public string[] ThumbnailUrls { get; set; }
        [DataMember]
        public long ThumbnailsTotalSize { get; set; }
        [DataMember]
        public string[] ThumbnailSourceIDs { get; set; }

        [DataMember]
        public string WebPresentationUrl { get; set; }

        [DataMember]
        public long DataSize { get; set; }

        /// <summary>
        /// Availability defaults to Undefined when it is not set.
        /// </summary>
        [DataMember]
        public DTOSubjectRepresentationAvailability Availability { get; set; }

        [DataMember]
        public string OperationId { get; set; }
    }
}
