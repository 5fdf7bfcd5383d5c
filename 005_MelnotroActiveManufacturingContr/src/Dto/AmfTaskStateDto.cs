/*
 * Pairs a task's Guid with its current progress tree, given as the root AmfTaskProgressDto node.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfTaskStateDto
    {
		[DataMember(EmitDefaultValue = false)]
		public Guid TaskId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public AmfTaskProgressDto Progress { get; set; }
	}
}
