using System.Runtime.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Who besides the library users may read a library.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public enum SharingMode
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        AnyoneRead = 1,
    }
}
