/*
 * Data contract naming one operation allowed on an order or order item, with its sort position and
 * a suggested flag.
 */
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfOrderOperationDto
    {
		[DataMember(EmitDefaultValue = false)]
		public string Operation { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int Ordering { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool IsSuggested { get; set; }
	}
}
