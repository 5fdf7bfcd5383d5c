/*
 * Empty subclass of EntityExtensionBaseDto; the XmlSerialization import is not used by anything in
 * it.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class EntityExtensionDto : EntityExtensionBaseDto
    {
    }
}
