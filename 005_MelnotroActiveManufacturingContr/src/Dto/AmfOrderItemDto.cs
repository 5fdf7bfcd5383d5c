/*
 * Data contract for one line of an order: identity, position, state and progress, quantity and
 * money amounts, links to workspace, project, order and package attachment, and the operations
 * allowed on it. Its Timestamp property gives callers a long encoding of Date that is not part of
 * the serialized form.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melnotro.Infrastructure.Data;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfOrderItemDto
    {
		[DataMember(EmitDefaultValue = false)]
		public Guid Id { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int Csid { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int Position { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Name { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Description { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string State { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int StateProgress { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int Quantity { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public decimal Amount { get; set; }

		/// <summary>
		/// Nullable, so null is the default here and is dropped, but a tax, fee or discount of 0 is
		/// still written; a zero Amount above is left out.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public decimal? Tax { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public decimal? DeliveryFee { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public decimal? Discount { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Guid? WorkspaceId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Guid? ProjectId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public TimeSpan? EstimatedManufactureTime { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Summary { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string ManufacturerData { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DateTime Date { get; set; }

		/// <summary>
		/// Not a data member, so it is never serialized. Getting converts Date to UTC and packs it
		/// with ToBinary, and setting unpacks it with FromBinary. A local 10:00 at UTC+2 therefore
		/// comes back as 08:00 with Kind Utc.
		/// </summary>
		public long Timestamp
		{
			get => Date.ToUniversalTime().ToBinary();
			set => Date = DateTime.FromBinary(value);
		}

		[DataMember(EmitDefaultValue = false)]
		public Guid OrderId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Guid? PkgAttachmentId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string ManufacturerItemId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public IEnumerable<AmfOrderOperationDto> AllowedOperations { get; set; }
	}
}
