using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Shared members of entity records. A zero RevisionId or an empty TypeId is not written, and
    /// it reads back as the same default.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class EntityBaseDto 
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
 /// Gets or sets the type id.
 /// </summary>
 /// <value>
 /// The type id.
 /// </value>

  public Guid TypeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the category id.
 /// </summary>
 /// <value>
 /// The category id.
 /// </value>

  public Guid? CategoryId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the revision id.
 /// </summary>
 /// <value>
 /// The revision id.
 /// </value>

  public int RevisionId { get; set; }

        /// <summary>
        /// A null list is omitted, but an empty list is still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the properties.
 /// </summary>
 /// <value>
 /// The properties.
 /// </value>

  public IEnumerable<PropertyValueDto> Properties { get; set; }
    }
}
