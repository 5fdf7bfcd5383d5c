using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// A share request of a subject that is still pending.
    /// </summary>
    [DataContract]
    public class DTOPendingShareRequest
    {
    }
}
