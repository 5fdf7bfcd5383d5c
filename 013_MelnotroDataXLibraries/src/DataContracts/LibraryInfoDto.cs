using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// A library record that also serves as an IXLibraryReference. The string Uri is the serialized
    /// form; the interface sees it as a System.Uri built on demand.
    /// </summary>
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class LibraryInfoDto : IXLibraryReference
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
 /// Gets or sets the workspace id.
 /// </summary>
 /// <value>
 /// The workspace id.
 /// </value>

  public Guid WorkspaceId { get; set; }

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
 /// Gets or sets the schema revision id.
 /// </summary>
 /// <value>
 /// The schema revision id.
 /// </value>

  public int SchemaRevisionId { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the kind id.
 /// </summary>
 /// <value>
 /// The kind id.
 /// </value>

  public Guid KindId { get; set; }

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
 /// Gets or sets the URI of the library.
 /// </summary>
 /// <value>
 /// The URI of the library.
 /// </value>

  public string Uri { get; set; }

        /// <summary>
        /// Only true is written for each flag, so a missing one reads as false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)] 
 /// <summary>
 /// Gets or sets a value indicating whether this instance is read only.
 /// </summary>
 /// <value>
 /// <c>true</c> if this instance is read only; otherwise, <c>false</c>.
 /// </value>

  public bool IsReadOnly { get; set; }

        /// <summary>
        /// The enum's zero value is not written; a reader that receives no element gets that same
        /// zero value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)] 
 /// <summary>
 /// Gets or sets the sharing mode.
 /// </summary>
 /// <value>
 /// The sharing mode.
 /// </value>

  public SharingMode SharingMode { get; set; }

        [DataMember(EmitDefaultValue = false)] 
 /// <summary>
 /// Gets or sets a value indicating whether this instance is public.
 /// </summary>
 /// <value>
 /// <c>true</c> if this instance is public; otherwise, <c>false</c>.
 /// </value>

  public bool IsPublic { get; set; }

        [DataMember(EmitDefaultValue = false)]
 /// <summary>
 /// Gets or sets the name of the publisher.
 /// </summary>
 /// <value>
 /// The name of the publisher.
 /// </value>

  public string PublisherName { get; set; }

        /// <summary>
        /// Explicit, so users of the class see the string Uri and only interface users see this
        /// one. It has no DataMember attribute and is never serialized.
        /// </summary>
        Uri IXLibraryReference.Uri
        {
            // A new System.Uri is built on every read. A null string throws ArgumentNullException,
            // and a relative or malformed one throws UriFormatException.
            get { return new Uri(Uri); }
        }
    }
}
