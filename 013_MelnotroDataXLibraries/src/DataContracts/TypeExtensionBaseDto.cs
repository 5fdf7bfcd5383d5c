using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Adds property definitions to the type named by ExtendedTypeId. A null Properties list is
    /// omitted, but an empty one is written.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class TypeExtensionBaseDto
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
 /// Gets or sets the extended type id.
 /// </summary>
 /// <value>
 /// The extended type id.
 /// </value>

  public Guid ExtendedTypeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the properties.
 /// </summary>
 /// <value>
 /// The properties.
 /// </value>

  public IEnumerable<PropertyDto> Properties { get; set; }
    }
}
