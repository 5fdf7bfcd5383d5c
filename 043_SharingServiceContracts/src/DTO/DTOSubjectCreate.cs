/*
 * Carries what a caller supplies to create a subject; only fields marked DataMember are
 * serialized, so an unmarked field would not be sent.
 */
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    [DataContract]
    public class DTOSubjectCreate
    {
        [DataMember]
        public string OriginalId;
        [DataMember]
        public string Name;
        [DataMember]
        public string Type;
        [DataMember]
        public string Description;
        [DataMember]
        public SharingControl SharingControl;
    }
}
