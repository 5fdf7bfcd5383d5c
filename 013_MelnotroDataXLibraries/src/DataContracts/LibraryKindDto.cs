using System;
using System.Runtime.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// A library kind by id and name. A false IsReadOnly is never written, so an absent element and
    /// false read back the same.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class LibraryKindDto
    {
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the id.
 /// </summary>
 /// <value>
 /// The id.
 /// </value>

  public Guid Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the name.
 /// </summary>
 /// <value>
 /// The name.
 /// </value>

  public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets a value indicating whether this instance is read only.
 /// </summary>
 /// <value>
 /// <c>true</c> if this instance is read only; otherwise, <c>false</c>.
 /// </value>

  public bool IsReadOnly { get; set; }
    }
}
