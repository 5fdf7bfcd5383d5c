/*
 * Data contract recording one executed operation on an order, and optionally on one of its items,
 * with who ran it and free-text details.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfStatOrderOperationDto
    {
		[DataMember(EmitDefaultValue = false)]
		public int Id { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DateTime Date { get; set; }

        /// <summary>
        /// Not serialized; it converts Date to and from the UTC binary form in the same way as the
        /// order item's Timestamp.
        /// </summary>
        public long Timestamp
		{
			get => Date.ToUniversalTime().ToBinary();
			set => Date = DateTime.FromBinary(value);
		}

		[DataMember(EmitDefaultValue = false)]
		public string ExecutedBy { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Guid OrderId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Guid? OrderItemId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Operation { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Details { get; set; }
	}
}
