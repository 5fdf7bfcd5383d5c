using System.Runtime.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// The role of a user of a library.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public enum LibraryUserRole
    {
        [EnumMember]
        Owner = 0,

        [EnumMember]
        Editor = 1,

        [EnumMember]
        Reader = 2,
    }
}
