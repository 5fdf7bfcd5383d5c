/*
 * Data contract that carries an exception's stack trace, message and type name as plain strings,
 * so the exception can be serialized.
 */
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Exceptions.Dto
{
    [DataContract(Namespace = "http://melnotro.example/ns/Exceptions")]
    public class ExceptionDto
    {
        [DataMember]
        public string StackTrace { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string ExceptionType { get; set; }
    }
}
