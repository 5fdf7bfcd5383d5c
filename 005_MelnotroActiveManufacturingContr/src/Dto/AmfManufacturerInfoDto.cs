/*
 * Data contract for a lighter, read-only view of a manufacturer: id, name, default and logo
 * addresses, and library id, served by the manufacturer infos repository.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfManufacturerInfoDto
    {
		[DataMember(EmitDefaultValue = false)]
		public Guid Id { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Name { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string DefaultUrl { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string LogoUrl { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Guid LibraryId { get; set; }
	}
}
