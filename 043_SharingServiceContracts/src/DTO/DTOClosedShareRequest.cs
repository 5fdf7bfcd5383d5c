using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Metadata for sharequest.
    /// </summary>
    [DataContract]
    public class DTOClosedShareRequest
    {
        /// <summary>
        /// Gets or sets id of request for share.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ShareRequestGuid { get; set; }

        /// <summary>
        /// Gets or sets result of closing.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Approved { get; set; }

        /// <summary>
        /// Gets or sets resolution comment.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Resolution { get; set; }

        /// <summary>
        /// Gets or sets the metadata of closing.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DTOClosedShareRequestNotifiMetadata NotificationMetadata { get; set; }
    }
}
