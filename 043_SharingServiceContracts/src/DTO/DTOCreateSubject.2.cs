/*
 * Data contract for a subject to create, holding its original id, name, type string, description
 * and sharing-control flags.
 */
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    [DataContract]
    public class DTOCreateSubject
    {
        [DataMember]
        public string OriginalId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// SharingControl is a flags value: Download | Share gives 3, and None (0) enables neither.
        /// </summary>
        [DataMember]
        public SharingControl SharingControl { get; set; }
    }
}
