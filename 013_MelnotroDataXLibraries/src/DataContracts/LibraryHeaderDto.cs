using System;
using System.Runtime.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Header of a library. Version is System.Version here, and a null Version is left out of the
    /// serialized form.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class LibraryHeaderDto 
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
 /// Gets or sets the kind id.
 /// </summary>
 /// <value>
 /// The kind id.
 /// </value>

  public Guid KindId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the version.
 /// </summary>
 /// <value>
 /// The version.
 /// </value>

  public Version Version { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the name.
 /// </summary>
 /// <value>
 /// The name.
 /// </value>

  public string Name { get; set; }

        /// <summary>
        /// RevisionId and SchemaRevisionId are omitted when zero, so a reader that receives neither
        /// sees zero for both.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the revision id.
 /// </summary>
 /// <value>
 /// The revision id.
 /// </value>

  public int RevisionId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the schema revision id.
 /// </summary>
 /// <value>
 /// The schema revision id.
 /// </value>

  public int SchemaRevisionId { get; set; }
    }
}
