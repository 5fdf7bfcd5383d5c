using System.Runtime.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// One text in one culture; lists of these make up the localized names and descriptions.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class StringResourceDto
    {
        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the culture.
 /// </summary>
 /// <value>
 /// The culture.
 /// </value>

  public string Culture { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the value.
 /// </summary>
 /// <value>
 /// The value.
 /// </value>

  public string Value { get; set; }
    }
}
