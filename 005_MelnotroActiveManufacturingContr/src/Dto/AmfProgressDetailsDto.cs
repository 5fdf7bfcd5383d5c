/*
 * Data contract for one progress step of an order or order item, with a state, number, names and
 * an optional date.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfProgressDetailsDto
    {
		[DataMember(EmitDefaultValue = false)]
		public int Id { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public string State { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int Number { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Name { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string DisplayName { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DateTime? Date { get; set; }

		/// <summary>
		/// Unserialized nullable counterpart of Date. A null Date gives null and a null value
		/// clears Date; otherwise the value goes through UTC and ToBinary, as in the order item.
		/// </summary>
		public long? Timestamp
		{
			get => Date?.ToUniversalTime().ToBinary();
			set => Date = value != null ? DateTime.FromBinary(value.Value) : null;
		}
	}
}
