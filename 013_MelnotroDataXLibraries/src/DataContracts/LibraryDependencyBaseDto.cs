using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Points one library at another by id. NameHint and UriHint are plain strings, and nothing
    /// here resolves them.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class LibraryDependencyBaseDto
    {
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the reference library id.
 /// </summary>
 /// <value>
 /// The reference library id.
 /// </value>

  public Guid RefLibraryId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the name hint.
 /// </summary>
 /// <value>
 /// The name hint.
 /// </value>

  public string NameHint { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the URI hint.
 /// </summary>
 /// <value>
 /// The URI hint.
 /// </value>

  public string UriHint { get; set; }

        /// <summary>
        /// Only true is written; a missing element reads as false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets a value indicating whether this instance is schema only.
 /// </summary>
 /// <value>
 /// <c>true</c> if this instance is schema only; otherwise, <c>false</c>.
 /// </value>

  public bool IsSchemaOnly { get; set; }
    }
}
