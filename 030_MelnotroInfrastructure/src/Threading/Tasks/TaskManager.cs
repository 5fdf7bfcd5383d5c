/*
 * Schedules tasks with a cap on how many run at once, keeping each controller in one of three
 * lists: enqueued, running or finished. Controller events move tasks between the lists. Every
 * finish starts the next queued task and drops finished tasks older than the availability window.
 * All list access happens under publicLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data.Progress;
using Melnotro.Infrastructure.Diagnostics;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Threading.Tasks
{
	public class TaskManager : ITaskManager
	{
		/// <summary>
		/// 600 seconds, so by default finished tasks stay queryable for ten minutes.
		/// </summary>
		private const int DefaultFinishedTaskAvailabilitySeconds = 600;

		private readonly ILogFactory logFactory;
		private readonly int maxParallel;
		private readonly TimeSpan finishedTaskAvailability;
		private readonly HashedList<Guid, TaskController> enqueuedTasks = new HashedList<Guid, TaskController>(x => x.Desc.Id);
		private readonly HashedList<Guid, TaskController> runningTasks = new HashedList<Guid, TaskController>(x => x.Desc.Id);
		private readonly HashedList<Guid, TaskController> finishedTasks = new HashedList<Guid, TaskController>(x => x.Desc.Id);
		private readonly object publicLock = new object();

		public TaskManager(ILogFactory logFactory, int maxParallel = 0, int finishedTaskAvailabilitySeconds = DefaultFinishedTaskAvailabilitySeconds)
		{
			this.logFactory = logFactory;
			this.maxParallel = maxParallel;

			if (this.maxParallel <= 0)
			{
				// Zero or a negative value means one less than the processor count, with a minimum
				// of one: 8 processors give 7, and 1 processor gives 1.
				this.maxParallel = Math.Max(1, Environment.ProcessorCount - 1);
			}

			finishedTaskAvailability = TimeSpan.FromSeconds(finishedTaskAvailabilitySeconds);
		}

		public IEnumerable<ITaskState> GetAllTasks()
		{
			lock (publicLock)
			{
				// Returns a copy taken under the lock, so callers can enumerate it while tasks
				// move between lists.
				return enqueuedTasks.Concat(runningTasks).Concat(finishedTasks).ToList();
			}
		}

		public ITaskState AddTask(ITaskDescriptor taskDescriptor)
		{
			taskDescriptor = taskDescriptor ?? throw new ArgumentNullException(nameof(taskDescriptor));

			lock (publicLock)
			{
				// Ids are checked across all three lists, so an id is rejected while its finished
				// task is still kept.
				if (enqueuedTasks.ContainsKey(taskDescriptor.Id) || runningTasks.ContainsKey(taskDescriptor.Id) || finishedTasks.ContainsKey(taskDescriptor.Id))
				{
					throw new InvalidOperationException($"Task {taskDescriptor.Id} already exists");
				}

				var task = new TaskController(taskDescriptor, logFactory);
				task.TaskStarted += TaskController_TaskStarted;
				task.TaskFinished += TaskController_TaskFinished;

				task.Progress.SetStatus(ProgressStatus.WaitingToRun, DateTime.UtcNow);
				enqueuedTasks.Add(task);

				StartNextTasks();
				CleanupFinishedTasks();
			}

			return GetState(taskDescriptor.Id);
		}

		public ITaskState GetState(Guid taskId)
		{
			lock (publicLock)
			{
				return GetTaskController(taskId);
			}
		}

		public ITaskState Cancel(Guid taskId)
		{
			lock (publicLock)
			{
				var task = GetTaskController(taskId) ?? throw new InvalidOperationException($"Task {taskId} not found");

				task.Cancel();

				return task;
			}
		}

		private TaskController GetTaskController(Guid taskId)
		{
			return finishedTasks.Dictionary.GetOrDefault(taskId) ??
					 runningTasks.Dictionary.GetOrDefault(taskId) ??
					 enqueuedTasks.Dictionary.GetOrDefault(taskId);
		}

		private void StartNextTasks()
		{
			while (runningTasks.Count < maxParallel && enqueuedTasks.Count > 0)
			{
				// Start raises TaskStarted synchronously on this thread. Its handler takes
				// publicLock again and moves the task to runningTasks, which is what shrinks
				// enqueuedTasks and ends the loop.
				enqueuedTasks.First().Start();
			}
		}

		private void CleanupFinishedTasks()
		{
			// Every caller already holds publicLock, and Monitor locks are reentrant, so taking it
			// again does not block.
			lock (publicLock)
			{
				var utcNow = DateTime.UtcNow;

				// With the default window, a task whose status time is 601 seconds old is removed.
				// The matches are copied first so that removal does not disturb the enumeration.
				foreach (var task in finishedTasks.Where(x => utcNow - x.Progress.StatusTime > finishedTaskAvailability).ToList())
				{
					finishedTasks.Remove(task);
				}
			}
		}

		private void TaskController_TaskStarted(object sender, TaskEventArgs e)
		{
			lock (publicLock)
			{
				var task = enqueuedTasks.GetByKey(e.TaskState.Desc.Id);

				enqueuedTasks.Remove(task);
				runningTasks.Add(task);
			}
		}

		private void TaskController_TaskFinished(object sender, TaskEventArgs e)
		{
			lock (publicLock)
			{
				var task = runningTasks.GetByKey(e.TaskState.Desc.Id);

				/* remove from RunningTasks and add to FinishedTasks */
				runningTasks.Remove(task);
				finishedTasks.Add(task);

				/* check whether to start next task */
				StartNextTasks();
				CleanupFinishedTasks();
			}
		}
	}
}
