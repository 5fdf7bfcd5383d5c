using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Outcome of closing one reshare request; no member is 0, so a default value matches no
    /// result.
    /// </summary>
    [DataContract]
    public enum ShareRequestClosingResult
    {
        /// <summary>
        /// Only this result means permissions were actually granted.
        /// </summary>
        [EnumMember]
        Success = 1, // the request is closed successfully, pemissions given
        /// <summary>
        /// Request was closed earlier, so nothing changed.
        /// </summary>
        [EnumMember]
        RequestAlreadyClosed = 2,
        /// <summary>
        /// No request matched the given identifier.
        /// </summary>
        [EnumMember]
        RequestMissing = 3
    }
}
