using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// One named member of an enumeration type. Its Value is a ValueDto, so it can carry a
    /// dimension or nested values like any property value.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class EnumValueDto
    {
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
 /// Gets or sets the name of the display.
 /// </summary>
 /// <value>
 /// The name of the display.
 /// </value>

  public IEnumerable<StringResourceDto> DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the description.
 /// </summary>
 /// <value>
 /// The description.
 /// </value>

  public IEnumerable<StringResourceDto> Description { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the default ordering.
 /// </summary>
 /// <value>
 /// The default ordering.
 /// </value>

  public int DefaultOrdering { get; set; }

        /// <summary>
        /// Null is omitted; a reader then gets a member with no value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the value.
 /// </summary>
 /// <value>
 /// The value.
 /// </value>

  public ValueDto Value { get; set; }
    }
}
