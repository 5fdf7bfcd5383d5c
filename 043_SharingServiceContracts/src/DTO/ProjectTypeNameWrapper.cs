/*
 * Wraps a single project type name in an object.
 */
namespace SharingService.Contracts.DTO
{
    public class ProjectTypeNameWrapper
    {
        public string ProjectTypeName { get; set; }
    }
}
