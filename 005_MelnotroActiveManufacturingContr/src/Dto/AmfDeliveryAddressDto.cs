using System.Runtime.Serialization;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto object for AMF delivery address.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfDeliveryAddressBaseDto
    {
        /// <summary>
        /// GIS unique identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string GisUid { get; set; }

        /// <summary>
        /// Country.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Country Country { get; set; }

        /// <summary>
        /// ZIP code.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ZIPCode { get; set; }

        /// <summary>
        /// Region of the country.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Region { get; set; }

        /// <summary>
        /// City.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string City { get; set; }

        /// <summary>
        /// Address.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Address { get; set; }

        /// <summary>
        /// Full name of the contact.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ContactName { get; set; }
 
        /// <summary>
        /// Phone number.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ContactPhone { get; set; }

        /// <summary>
        /// Email address.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ContactEmail { get; set; }

        /// <summary>
        /// Whether the contact is a company.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool IsBusiness { get; set; }
    }

    /// <summary>
    /// A Dto object for AMF delivery address.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfDeliveryAddressDto: AmfDeliveryAddressBaseDto
    {
    }
}
