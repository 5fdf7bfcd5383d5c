using System;
using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Defines Sharing Control settings for the subject
    /// </summary>
    [DataContract]
    [Flags]
    public enum SharingControl
    {
        /// <summary>
        /// Undefined
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Download enabled
        /// </summary>
        [EnumMember]
        Download = 1,

        /// <summary>
        /// Sharing enabled
        /// </summary>
        [EnumMember]
        Share = 2
    }
}
