/*
 * Asks one manufacturer to validate a set of option entities. It uses the same ManufacturerId and
 * Options pair as the quote request.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfValidateOptionsRequestDto
    {
		[DataMember(EmitDefaultValue = false)]
		public Guid ManufacturerId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public IEnumerable<EntityDto> Options { get; set; }
	}
}
