/*
 * A reference to an item a subject depends on, identified by its original id in the source system.
 */
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    [DataContract]
    public class DTOSubjectDependentItem
    {
        [DataMember(IsRequired = true)]
        public string OriginalId { get; set; }

        [DataMember(IsRequired = false)]
        public string Type { get; set; }
    }
}
