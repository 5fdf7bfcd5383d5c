using System.Runtime.Serialization;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto object for AMF saved company details.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfSavedCompanyDetailsDto: AmfCompanyDetailsBaseDto
    {
        /// <summary>
        /// Identifier in the datasource.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int Id { get; set; }

        /// <summary>
        /// An identifier of a record in a datasource.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int Csid { get; set; }
    }
}
