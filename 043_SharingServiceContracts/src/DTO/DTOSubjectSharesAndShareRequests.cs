using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Subject shares and pending share requests.
    /// </summary>
    [DataContract]
    public class DTOSubjectSharesAndShareRequests
    {
        /// <summary>
        /// Gets or sets list of associated shares.
        /// </summary>
        [DataMember]
        public List<DTOSubjectShare> Shares { get; set; }
        
        /// <summary>
        /// Gets or sets list of associated pending request by share requests.
        /// </summary>
        [DataMember]
        public List<DTOPendingShareRequest> PendingShareRequests { get; set; }
    }
}
