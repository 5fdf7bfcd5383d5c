/*
 * A progress snapshot of a whole task: the root stage's progress fields plus the id of the task.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Threading.Tasks.Dto
{
	[DataContract(Namespace = TasksConstants.ContractNamespace)]
	public class TaskProgressDto : TaskStageProgressDto
	{
		[DataMember]
		public Guid TaskId { get; set; }
	}
}
