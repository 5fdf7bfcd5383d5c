using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// A typed value. It can be a string form through StrVal and SerMethod, a dimensioned number
    /// through Dimension and DimStdValue, or nested values in Collection. This record does not
    /// limit which of these are set.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class ValueDto 
    {
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the type.
 /// </summary>
 /// <value>
 /// The type.
 /// </value>

  public string Type { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the ser method.
 /// </summary>
 /// <value>
 /// The ser method.
 /// </value>

  public XLibSerializationMethod? SerMethod { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the string value.
 /// </summary>
 /// <value>
 /// The string value.
 /// </value>

  public string StrVal { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the dimension.
 /// </summary>
 /// <value>
 /// The dimension.
 /// </value>

  public Dimension? Dimension { get; set; }

        /// <summary>
        /// Nullable, so 0.0 is still written; only null is left out.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the dim standard value.
 /// </summary>
 /// <value>
 /// The dim standard value.
 /// </value>

  public double? DimStdValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the collection.
 /// </summary>
 /// <value>
 /// The collection.
 /// </value>

  public IEnumerable<ValueDto> Collection { get; set; }
    }
}
