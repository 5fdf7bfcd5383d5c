using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Status of share request
    /// </summary>
    [DataContract]
    public enum DTOShareRequestStatus
    {
        /// <summary>
        /// Started
        /// </summary>
        [EnumMember] Pending,

        /// <summary>
        /// Accepted
        /// </summary>
        [EnumMember] Accepted,

        /// <summary>
        /// Rejected
        /// </summary>
        [EnumMember] Rejected,

        /// <summary>
        /// Sentinel set to int.MaxValue, far from the implicitly numbered states 0, 1 and 2;
        /// Pending is 0, so an unset status reads as Pending, not Invalid.
        /// </summary>
        [EnumMember]
        Invalid = 0x7FFFFFFF
    }
}
