using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// A named parameter of a subject.
    /// </summary>
    [DataContract]
    public class DTOSubjectParameter
    {
        [DataMember(IsRequired = true)]
        public string Name { get; set; }
    }
}
