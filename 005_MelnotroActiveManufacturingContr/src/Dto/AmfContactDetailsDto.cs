using System;
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto object for AMF contact details.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfContactDetailsDto
    {
        /// <summary>
        /// Database identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? Id { get; set; }

        /// <summary>
        /// Email address.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// Full name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string FullName { get; set; }

        /// <summary>
        /// Position in the company.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Position { get; set; }

        /// <summary>
        /// Phone number.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Phone { get; set; }

        /// <summary>
        /// Whether the contact is the default contact.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Avatar image URL.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string AvatarUrl { get; set; }

        /// <summary>
        /// QR code URL for mobile apps.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string QrCodeUrl { get; set; }
    }
}
