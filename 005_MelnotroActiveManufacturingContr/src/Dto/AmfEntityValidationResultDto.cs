using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto represeting a result of validation of a single property on an entity.
    /// </summary>
    /// <remarks>
    /// Typically represents a client-side property.
    /// </remarks>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfEntityPropertyValidationResultDto
    {
        /// <summary>
        /// Property name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string PropertyName { get; set; }

        /// <summary>
        /// Human-readable description of the problem.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// A Dto represeting a result of validation of an entity.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfEntityValidationResultDto
    {
        /// <summary>
        /// Id of the entity to which validation applies.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid EntityId { get; set; }

        /// <summary>
        /// Collection of invalid properties.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public IEnumerable<AmfEntityPropertyValidationResultDto> InvalidProperties { get; set; }
    }
}
