using System.Runtime.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Pairs a user id string with a role. The role's zero value is omitted when serialized.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class LibraryUserDto
    {
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the user id.
 /// </summary>
 /// <value>
 /// The user id.
 /// </value>

  public string UserId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the role.
 /// </summary>
 /// <value>
 /// The role.
 /// </value>

  public LibraryUserRole Role { get; set; }
    }
}
