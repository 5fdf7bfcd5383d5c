/*
 * Pairs a subject parameter with the action to apply to it; both members are required.
 */
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    [DataContract]
    public class DTOSubjectParameterItem
    {
        [DataMember(IsRequired = true)]
        public DTOSubjectParameter Parameter { get; set; }
        [DataMember(IsRequired = true)]
        public DTOParameterAction Action { get; set; }
    }
}
