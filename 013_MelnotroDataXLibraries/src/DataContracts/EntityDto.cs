/*
 * Adds nothing to EntityBaseDto; it serializes only the base class fields.
 */
using System.Runtime.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class EntityDto : EntityBaseDto
    {
    }
}
