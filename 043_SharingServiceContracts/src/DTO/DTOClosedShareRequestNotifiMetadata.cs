using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Metadata for closing notification.
    /// </summary>
    [DataContract]
    public class DTOClosedShareRequestNotifiMetadata
    {
        /// <summary>
        /// Gets or sets landing page url.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string LandingUrl { get; set; }

        /// <summary>
        /// Gets or sets the url of subject preview image.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string PreviewUrl { get; set; }
    }
}
