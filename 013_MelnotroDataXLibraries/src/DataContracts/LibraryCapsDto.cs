using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// A library description with its feature flags. Version is a string here, unlike the
    /// System.Version in LibraryHeaderDto.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class LibraryCapsDto 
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
 /// Gets or sets the workspace id.
 /// </summary>
 /// <value>
 /// The workspace id.
 /// </value>

  public Guid WorkspaceId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the version.
 /// </summary>
 /// <value>
 /// The version.
 /// </value>

  public string Version { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the revision id.
 /// </summary>
 /// <value>
 /// The revision id.
 /// </value>

  public int RevisionId { get; set; }

        /// <summary>
        /// Zero is omitted, so a reader sees zero for both an unset and an actual zero schema
        /// revision.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the schema revision id.
 /// </summary>
 /// <value>
 /// The schema revision id.
 /// </value>

  public int SchemaRevisionId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the kind id.
 /// </summary>
 /// <value>
 /// The kind id.
 /// </value>

  public Guid KindId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the name.
 /// </summary>
 /// <value>
 /// The name.
 /// </value>

  public string Name { get; set; }

        /// <summary>
        /// False is never written, so a missing flag and a false flag read back the same. Only true
        /// appears in the serialized form, for this flag and the next.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets a value indicating whether this instance is security supported.
 /// </summary>
 /// <value>
 /// <c>true</c> if this instance is security supported; otherwise, <c>false</c>.
 /// </value>

  public bool IsSecuritySupported { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets a value indicating whether this instance is history supported.
 /// </summary>
 /// <value>
 /// <c>true</c> if this instance is history supported; otherwise, <c>false</c>.
 /// </value>

  public bool IsHistorySupported { get; set; }
    }
}
