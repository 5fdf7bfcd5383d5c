/*
 * Identifies one revision of an item by item id and revision id; Guid.Empty values are not
 * emitted.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfVaultItemIdDto
    {
		[DataMember(EmitDefaultValue = false)]
		public Guid ItemId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Guid RevisionId { get; set; }
	}
}
