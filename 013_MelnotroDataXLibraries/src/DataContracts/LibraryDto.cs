using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Short library record with id, kind, name and revisions. Zero revisions and Guid.Empty ids
    /// are not written, and they read back as those same defaults.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class LibraryDto 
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
 /// Gets or sets the name.
 /// </summary>
 /// <value>
 /// The name.
 /// </value>

  public string Name { get; set; }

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
