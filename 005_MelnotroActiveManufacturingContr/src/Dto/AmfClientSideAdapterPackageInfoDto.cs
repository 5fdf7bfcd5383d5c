using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto for client-side adapter package info.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfClientSideAdapterPackageInfoDto
    {
        /// <summary>
        /// Target platform.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Platform { get; set; }

        /// <summary>
        /// Version.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Version { get; set; }

        /// <summary>
        /// A signature.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Signature { get; set; }

        /// <summary>
        /// Download URL.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string DownloadUrl { get; set; }

        /// <summary>
        /// IANA content type.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ContentType { get; set; }

        /// <summary>
        /// The fully qualified name of the main type of the package.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string EntryAssembly { get; set; }
    }
}
