/*
 * Event data that hands the raising task's state to TaskStarted and TaskFinished handlers.
 */
using System;

namespace Melnotro.Infrastructure.Threading.Tasks
{
	internal class TaskEventArgs : EventArgs
	{
		public TaskEventArgs(ITaskState taskState)
		{
			TaskState = taskState;
		}

		public ITaskState TaskState { get; }
	}
}
