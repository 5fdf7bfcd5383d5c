using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Adds values to the enumeration type named by ExtendedEnumTypeId. A Guid.Empty id is not
    /// written and reads back as Guid.Empty.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class EnumTypeExtensionBaseDto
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
 /// Gets or sets the extended enum type id.
 /// </summary>
 /// <value>
 /// The extended enum type id.
 /// </value>

  public Guid ExtendedEnumTypeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the values.
 /// </summary>
 /// <value>
 /// The values.
 /// </value>

  public IEnumerable<EnumValueDto> Values { get; set; }
    }
}
