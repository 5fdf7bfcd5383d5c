/*
 * Pairs logo bytes with their content type.
 */
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfLogoDto
    {
        /// <summary>
        /// Without DataMember, data-contract serialization skips this property.
        /// </summary>
        public byte[] Data { get; set; }

        public string ContentType { get; set; }
    }
}
