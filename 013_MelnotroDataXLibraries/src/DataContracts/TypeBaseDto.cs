using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// A type with its localized texts and property definitions. BaseTypeId is not nullable, so
    /// Guid.Empty is its only empty value, and it is left out when serialized.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class TypeBaseDto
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
 /// Gets or sets the base type id.
 /// </summary>
 /// <value>
 /// The base type id.
 /// </value>

  public Guid BaseTypeId { get; set; }

        /// <summary>
        /// Unlike BaseTypeId, this is nullable: null is omitted, but a Guid.Empty set here is still
        /// written.
        /// </summary>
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
 /// Gets or sets a value indicating whether this instance is abstract.
 /// </summary>
 /// <value>
 /// <c>true</c> if this instance is abstract; otherwise, <c>false</c>.
 /// </value>

  public bool IsAbstract { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the name of the type.
 /// </summary>
 /// <value>
 /// The name of the type.
 /// </value>

  public string TypeName { get; set; }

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
        /// DisplayNameProperties and DisplayNameFormat are plain strings; this record does not
        /// check their syntax.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the name of the display name properties.
 /// </summary>
 /// <value>
 /// The name of the display name properties.
 /// </value>

  public string DisplayNameProperties { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the display name format.
 /// </summary>
 /// <value>
 /// The display name format.
 /// </value>

  public string DisplayNameFormat { get; set; }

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

  public IEnumerable<PropertyDto> Properties { get; set; }
    }
}
