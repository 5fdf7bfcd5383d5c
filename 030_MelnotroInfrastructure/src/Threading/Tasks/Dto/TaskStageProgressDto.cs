/*
 * A serialisable progress snapshot of one task stage, holding its name, progress, weight, status
 * and status time, optional start time and error. Nested sub-stages sit in Stages, so a whole
 * stage tree travels as one object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Melnotro.Infrastructure.Data.Progress;
using Melnotro.Infrastructure.Exceptions.Dto;

namespace Melnotro.Infrastructure.Threading.Tasks.Dto
{
	[DataContract(Namespace = TasksConstants.ContractNamespace)]
	public class TaskStageProgressDto
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public double Progress { get; set; }

		[DataMember]
		public double Weight { get; set; }

		[DataMember]
		public DateTime? StartTime { get; set; }

		[DataMember]
		public ProgressStatus Status { get; set; }

		[DataMember]
		public DateTime StatusTime { get; set; }

		[DataMember]
		public ExceptionDto Error { get; set; }

		[DataMember]
		public IEnumerable<TaskStageProgressDto> Stages { get; set; }
	}
}
