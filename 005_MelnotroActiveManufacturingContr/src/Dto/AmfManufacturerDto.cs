/*
 * Data contract for a full manufacturer record, with employees, contact defaults, an API address,
 * credentials and an IP list. It is the entity type of the manufacturers repository.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melnotro.Infrastructure.Security.Dto;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfManufacturerDto
    {
		/// <summary>
		/// EmitDefaultValue false on every member here means Guid.Empty, null strings and null
		/// lists are left out of the serialized form rather than written.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public Guid Id { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Name { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Guid LibraryId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string AdapterTypeName { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public IEnumerable<AmfManufacturerEmployeeDto> Employees { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string DefaultNotificationEmail { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string DefaultUrl { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string ApiUrl { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public ApiCredentialsDto ApiCredentials { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public IEnumerable<string> IpList { get; set; }
	}
}
