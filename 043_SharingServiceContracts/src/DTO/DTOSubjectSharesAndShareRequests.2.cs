/*
 * Pairs a subject's current shares with its pending share requests, as returned by
 * ISharingClient.GetSubjectSharesAndPendingRequests.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    [DataContract]
    public class DTOSubjectSharesAndShareRequests
    {
        [DataMember]
        public IEnumerable<DTOSubjectShare> Shares { get; set; }

        [DataMember]
        public IEnumerable<DTOSubjectShareRequest> PendingShareRequests { get; set; }
    }
}
