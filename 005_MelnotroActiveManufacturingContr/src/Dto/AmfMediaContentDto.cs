using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto representing a media content.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfMediaContentDto
    {
        /// <summary>
        /// The media data.
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        /// The media content type (IANA).
        /// </summary>
        public string ContentType { get; set; }
    }
}
