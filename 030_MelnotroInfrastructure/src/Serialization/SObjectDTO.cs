/*
 * Data contract holding a serialized value: its type name, the format used and the text; a null
 * SKind or SValue is left out of the output, and a null SKind marks plain text.
 */
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Serialization
{
    [DataContract(Namespace = "http://melnotro.example/ns/Serialization")]
    public class SObjectDto
    {
        [DataMember]
        public string SType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public SerializationKind? SKind { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SValue { get; set; }
    }
}
