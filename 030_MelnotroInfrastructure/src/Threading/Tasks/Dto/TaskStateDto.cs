/*
 * A serialisable pairing of a task id with the progress tree of its root stage, used to report
 * that task's state.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Threading.Tasks.Dto
{
	[DataContract(Namespace = TasksConstants.ContractNamespace)]
	public class TaskStateDto
	{
		[DataMember]
		public Guid TaskId { get; set; }

		[DataMember]
		public TaskStageProgressDto Progress { get; set; }
	}
}
