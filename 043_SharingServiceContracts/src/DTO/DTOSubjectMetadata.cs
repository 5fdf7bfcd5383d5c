/*
 * Plain project flags with no serialization attributes, so it is not part of the data contracts.
 */
namespace SharingService.Contracts.DTO
{
    public class DTOSubjectMetadata
    {
        public string ProjectId { get; set; }
        public bool HasGerbers { get; set; }
        public bool HasMetadata { get; set; }
        public bool HasPreviews { get; set; }
        public bool HasAssembly { get; set; }
    }
}
