using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Shared members of category records; the two subclasses add none. Any member that holds its
    /// default value is left out of the serialized form.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class CategoryBaseDto 
    {
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the id.
 /// </summary>
 /// <value>
 /// The id.
 /// </value>

  public Guid Id { get; set; }

        /// <summary>
        /// A null parent is omitted. A Guid.Empty set in this nullable field is still written,
        /// because only null counts as its default.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the parent id.
 /// </summary>
 /// <value>
 /// The parent id.
 /// </value>

  public Guid? ParentId { get; set; }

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
 /// Gets or sets the name of the display.
 /// </summary>
 /// <value>
 /// The name of the display.
 /// </value>

  public IEnumerable<StringResourceDto> DisplayName { get; set; }
    }
}
