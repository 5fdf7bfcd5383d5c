using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// An enumeration type with localized texts and its values. Each entry in DisplayName and
    /// Description pairs a culture with a text.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class EnumTypeBaseDto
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
 /// Gets or sets the name of the enum.
 /// </summary>
 /// <value>
 /// The name of the enum.
 /// </value>

  public string EnumName { get; set; }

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

        /// <summary>
        /// Zero is omitted, so a reader cannot tell it from an unset value; both give zero.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the default ordering.
 /// </summary>
 /// <value>
 /// The default ordering.
 /// </value>

  public int DefaultOrdering { get; set; }

        /// <summary>
        /// ValueType is a plain string; this record does not check it against Values.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the type of the value.
 /// </summary>
 /// <value>
 /// The type of the value.
 /// </value>

  public string ValueType { get; set; }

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
