/*
 * Data contract with five members (id, name, content type, length and timestamp); because each
 * property is a DataMember, all five are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.IO
{
    [DataContract(Namespace = "http://schemas.example/ns/IO")]
    public class FileDescriptorDto
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ContentType { get; set; }

        [DataMember]
        public long Length { get; set; }

        [DataMember]
        public DateTime Timestamp { get; set; }
    }
}
