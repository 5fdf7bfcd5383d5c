/*
 * Data contract for one employee in a manufacturer's Employees list, with contact fields and flags
 * for avatar and QR code media.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfManufacturerEmployeeDto
    {
		[DataMember(EmitDefaultValue = false)]
		public Guid Id { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string UserId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string FullName { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Position { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Phone { get; set; }

		/// <summary>
		/// Default values are not emitted, so a false flag is absent from the output and a reader
		/// must treat a missing flag as false.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public bool IsDefault { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool HasAvatar { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool HasQrCode { get; set; }
	}
}
