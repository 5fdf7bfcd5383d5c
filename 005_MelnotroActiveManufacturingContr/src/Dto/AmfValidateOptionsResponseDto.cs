/*
 * Lists the entities that failed validation. A null list is left out of the output, so a reader
 * must handle both a missing list and an empty one.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfValidateOptionsResponseDto
    {
		[DataMember(EmitDefaultValue = false)]
		public IEnumerable<AmfEntityValidationResultDto> InvalidEntities { get; set; }
	}
}
