using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto representing a request for the default options for a manufacturing order.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfDefaultOptionsRequestDto
    {
        /// <summary>
        /// Manufacturer identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid ManufacturerId { get; set; }

        /// <summary>
        /// Collection of options.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public IEnumerable<EntityDto> Options { get; set; }
    }

    /// <summary>
    /// A Dto representing a response with the default options for a manufacturing order.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfDefaultOptionsResponseDto
    {
        /// <summary>
        /// Manufacturing template identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid ManufacturingTemplateId { get; set; }

        /// <summary>
        /// Manufacturing profile identifier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? ManufacturingProfileId { get; set; }

        /// <summary>
        /// Collection of design-driven PCB fabrication options.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public IEnumerable<EntityDto> DesignDrivenPcbFabOptions { get; set; }

        /// <summary>
        /// Collection of default PCB fabrication options.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public IEnumerable<EntityDto> DefaultPcbFabOptions { get; set; }
    }
}
