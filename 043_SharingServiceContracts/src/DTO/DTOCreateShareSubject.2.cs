/*
 * Extends DTOCreateSubject with the same share fields as DTOCreateShareRequest, so one contract
 * describes both the subject and its share.
 */
using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    [DataContract]
    public class DTOCreateShareSubject : DTOCreateSubject
    {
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
