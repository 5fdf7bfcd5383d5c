/*
 * Tree of task progress: each node has a name, progress, weight, times, a status and an optional
 * error, and it nests child stages of the same type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melnotro.Infrastructure.Exceptions.Dto;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfTaskProgressDto
    {
		[DataMember(EmitDefaultValue = false)]
		public string Name { get; set; }

		/// <summary>
		/// Progress and Weight at 0.0 are left out of the output, so a reader must treat a missing
		/// value as zero.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public double Progress { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public double Weight { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DateTime? StartTime { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public AmfProgressStatus Status { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DateTime StatusTime { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public ExceptionDto Error { get; set; }

		/// <summary>
		/// A node without children may leave this null, and the member is then omitted.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public IEnumerable<AmfTaskProgressDto> Stages { get; set; }
	}
}
