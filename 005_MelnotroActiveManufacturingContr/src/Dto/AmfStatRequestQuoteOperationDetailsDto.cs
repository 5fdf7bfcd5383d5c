/*
 * Details for a quote request statistic: a total with its currency, an optional PCB fabrication
 * quantity and a summary.
 */
using System.Runtime.Serialization;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfStatRequestQuoteOperationDetailsDto
	{
		[DataMember(EmitDefaultValue = false)]
		public decimal Total { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Currency Currency { get; set; }

		/// <summary>
		/// Nullable, so a quantity of 0 is still written and only an absent one is dropped.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public int? PcbFabQuantity { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Summary { get; set; }
	}
}
