using System.Runtime.Serialization;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto object for AMF company details.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfCompanyDetailsBaseDto
    {
        /// <summary>
        /// Country.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Country Country { get; set; }

        /// <summary>
        /// Preferred currency.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Currency Currency { get; set; }
        
        /// <summary>
        /// Details kind.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Kind { get; set; }

        /// <summary>
        /// Company name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string CompanyName { get; set; }

        /// <summary>
        /// Company Tax ID.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string CompanyTaxId { get; set; }

        /// <summary>
        /// Company contact phone.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string CompanyPhone { get; set; }

        /// <summary>
        /// Company address.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string CompanyAddress { get; set; }

        /// <summary>
        /// Bank name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string BankName { get; set; }

        /// <summary>
        /// Bank account.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string BankAccount { get; set; }

        /// <summary>
        /// Name stated on invoice.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string BillingName { get; set; }

        /// <summary>
        /// Phone stated on invoice.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string BillingPhone { get; set; }

        /// <summary>
        /// Billing address.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string BillingAddress { get; set; }
    }

    /// <summary>
    /// A Dto for AMF company details.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfCompanyDetailsDto: AmfCompanyDetailsBaseDto
    {
    }
}
