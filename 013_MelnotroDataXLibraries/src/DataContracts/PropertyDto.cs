using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Definition of one property on a type or type extension: its value type, constraints, units
    /// and limits. Each member is omitted when serialized if it holds its default.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class PropertyDto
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

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the group.
 /// </summary>
 /// <value>
 /// The group.
 /// </value>

  public string Group { get; set; }

        /// <summary>
        /// Type is a plain string; this record does not tie it to EnumTypeId, Dimension or the
        /// value limits.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the type.
 /// </summary>
 /// <value>
 /// The type.
 /// </value>

  public string Type { get; set; }

        /// <summary>
        /// Nullable, like ExtensibleTypeId: null is omitted, but a Guid.Empty set here is still
        /// written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the enum type id.
 /// </summary>
 /// <value>
 /// The enum type id.
 /// </value>

  public Guid? EnumTypeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets a value indicating whether this instance is optional.
 /// </summary>
 /// <value>
 /// <c>true</c> if this instance is optional; otherwise, <c>false</c>.
 /// </value>

  public bool IsOptional { get; set; }

        /// <summary>
        /// IsCollection and IsSet are independent flags, and each is written only when true.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets a value indicating whether this instance is collection.
 /// </summary>
 /// <value>
 /// <c>true</c> if this instance is collection; otherwise, <c>false</c>.
 /// </value>

  public bool IsCollection { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets a value indicating whether this instance is set.
 /// </summary>
 /// <value>
 /// <c>true</c> if this instance is set; otherwise, <c>false</c>.
 /// </value>

  public bool IsSet { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets a value indicating whether this instance is read only.
 /// </summary>
 /// <value>
 /// <c>true</c> if this instance is read only; otherwise, <c>false</c>.
 /// </value>

  public bool IsReadOnly { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets a value indicating whether [allow free text].
 /// </summary>
 /// <value>
 /// <c>true</c> if [allow free text]; otherwise, <c>false</c>.
 /// </value>

  public bool AllowFreeText { get; set; }

        /// <summary>
        /// Regex is held as text and not compiled here. RegexCI is a separate flag, written only
        /// when true.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the regex.
 /// </summary>
 /// <value>
 /// The regex.
 /// </value>

  public string Regex { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets a value indicating whether [regex CI].
 /// </summary>
 /// <value>
 /// <c>true</c> if [regex CI]; otherwise, <c>false</c>.
 /// </value>

  public bool RegexCI { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the extensible type id.
 /// </summary>
 /// <value>
 /// The extensible type id.
 /// </value>

  public Guid? ExtensibleTypeId { get; set; }

        /// <summary>
        /// Nullable, so null is omitted, but any set value is still written, including the default
        /// Dimension.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the dimension.
 /// </summary>
 /// <value>
 /// The dimension.
 /// </value>

  public Dimension? Dimension { get; set; }

        /// <summary>
        /// StrictUnitSystem and StrictUnit are plain name strings; they are not resolved here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the name of the strict unit system.
 /// </summary>
 /// <value>
 /// The name of the strict unit system.
 /// </value>

  public string StrictUnitSystem { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the name of the strict unit.
 /// </summary>
 /// <value>
 /// The name of the strict unit.
 /// </value>

  public string StrictUnit { get; set; }

        /// <summary>
        /// Only true is written; a reader missing this element gets false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets a value indicating whether [disable automatic unit].
 /// </summary>
 /// <value>
 /// <c>true</c> if [disable automatic unit]; otherwise, <c>false</c>.
 /// </value>

  public bool DisableAutoUnit { get; set; }

        /// <summary>
        /// MinValue, MaxValue and DefaultValue are full ValueDto instances. Null is omitted, and
        /// nothing here checks that they fit Type or each other.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the minimum value.
 /// </summary>
 /// <value>
 /// The minimum value.
 /// </value>

  public ValueDto MinValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the maximum value.
 /// </summary>
 /// <value>
 /// The maximum value.
 /// </value>

  public ValueDto MaxValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the default value.
 /// </summary>
 /// <value>
 /// The default value.
 /// </value>

  public ValueDto DefaultValue { get; set; }
    }
}
