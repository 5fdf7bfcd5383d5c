/*
 * Order data contract that adds no members to its base class.
 */
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
	public class AmfOrderDto : AmfOrderBaseDto
    {
    }
}
