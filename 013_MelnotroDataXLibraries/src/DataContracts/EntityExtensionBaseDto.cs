using System;
using System.Runtime.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Property values of one entity under one type extension. EntityExtensionId compares this same
    /// pair of ids.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class EntityExtensionBaseDto 
    {
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the entity id.
 /// </summary>
 /// <value>
 /// The entity id.
 /// </value>

  public Guid EntityId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the type extension id.
 /// </summary>
 /// <value>
 /// The type extension id.
 /// </value>

  public Guid TypeExtensionId { get; set; }

        /// <summary>
        /// Zero is not written and reads back as zero.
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
 /// Gets or sets the properties.
 /// </summary>
 /// <value>
 /// The properties.
 /// </value>

  public System.Collections.Generic.IEnumerable<PropertyValueDto> Properties { get; set; }
    }
}
