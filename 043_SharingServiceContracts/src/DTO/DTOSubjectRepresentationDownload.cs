using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Download details of a subject representation.
    /// </summary>
    [DataContract]
    public class DTOSubjectRepresentationDownload
    {
    }
}
