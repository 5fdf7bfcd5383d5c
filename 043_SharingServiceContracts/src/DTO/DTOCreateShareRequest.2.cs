/*
 * Request data for sharing a subject found by its original id, carrying the rights to grant, an
 * expiration time, a message and a manager string.
 */
using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    [DataContract]
    public class DTOCreateShareRequest
    {
        [DataMember]
        public string SubjectOriginalId { get; set; }

        /// <summary>
        /// AccessRights is a flags value, so Read | Create gives 0x05.
        /// </summary>
        [DataMember]
        public AccessRight AccessRights { get; set; }

        [DataMember]
        public DateTime Expiration { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Manager { get; set; }
    }
}
