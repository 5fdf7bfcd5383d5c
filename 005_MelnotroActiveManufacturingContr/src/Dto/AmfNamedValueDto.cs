using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto object for AMF named value object.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfNamedValueDto
    {
        /// <summary>
        /// Field id.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Value { get; set; }
    }
}
