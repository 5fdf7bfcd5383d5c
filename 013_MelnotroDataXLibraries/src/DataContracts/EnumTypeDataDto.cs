/*
 * Empty subclass of EnumTypeBaseDto, so its data contract holds only the inherited members.
 */
using System.Runtime.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class EnumTypeDataDto : EnumTypeBaseDto
    {
    }
}
