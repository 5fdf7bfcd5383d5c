/*
 * Runs one described task on the thread pool and mirrors its life cycle in a ProgressReport. Start
 * marks the task as running, raises TaskStarted on the caller's thread, arms the timeout and runs
 * the descriptor's factory. The outcome sets the report to completed, canceled or faulted, is
 * passed to the descriptor's completion source, and then TaskFinished is raised from the worker
 * thread. A timeout, a Cancel call, a cancel request on the progress report and the caller's token
 * all reach the task through one linked token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Melnotro.Infrastructure.Data.Progress;
using Melnotro.Infrastructure.Diagnostics;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Threading.Tasks
{
	internal class TaskController : ITaskState
	{
		private readonly Lazy<ILog> log;

		public TaskController(ITaskDescriptor descriptor, ILogFactory logFactory)
			: this(descriptor, logFactory, CancellationToken.None)
		{
		}

		public TaskController(ITaskDescriptor descriptor, ILogFactory logFactory, CancellationToken cancellationToken)
		{
			// The log is created on first use and is null when no log factory was given, which is
			// why Log is called with null-conditional operators.
			log = new Lazy<ILog>(() => logFactory?.Create($"{GetType().FullName}/{descriptor.Name} ({descriptor.Id})"));

			Desc = descriptor;

			Progress = new ProgressReport(descriptor.Name, true, 100, dummy => CancelCts.Cancel(), descriptor.CanCancelFunc);
			Progress.SetStatus(ProgressStatus.WaitingToRun, DateTime.UtcNow);

			Cts = CancellationTokenSource.CreateLinkedTokenSource(
				new[]
				{
					TimeoutCts.Token,
					CancelCts.Token,
					cancellationToken
				});
		}

		public ITaskDescriptor Desc { get; }

		public ProgressReport Progress { get; }

		IProgressReport ITaskState.Progress => Progress;

		public object Result { get; private set; }

		private CancellationTokenSource TimeoutCts { get; } = new CancellationTokenSource();

		private CancellationTokenSource CancelCts { get; } = new CancellationTokenSource();

		private CancellationTokenSource Cts { get; }
		private ILog Log => log.Value;

		public void Start()
		{
			if (Progress.Status != ProgressStatus.WaitingToRun)
			{
				throw new InvalidOperationException($"Invalid task state for start ({Desc.Id}:{Progress.Status})");
			}

			Progress.SetName(Desc.Name);
			Progress.SetRunning();

			OnTaskStarted();

			if (Desc.Timeout != null)
			{
				// A timeout cancels the linked token, so the task is reported as canceled rather
				// than faulted.
				TimeoutCts.CancelAfter(Desc.Timeout.Value);
			}

			Task.Run(() =>
			{
				try
				{
					var task = Desc.TaskFactory(Cts.Token, Progress, Desc.Args);
					task.Wait();

					// Non-generic async methods return a Task<VoidTaskResult> at runtime, so that
					// case is excluded and Result stays null. A Task<int> yielding 5 sets Result
					// to 5.
					if (task.GetType().IsGenericType && task.GetType().GetProperty("Result")?.PropertyType.Name != "VoidTaskResult")
					{
						Result = task.GetPropertyValue("Result");
					}

					Progress.SetCompleted();
					Desc.CompletionSource?.SetResult(Result);
				}
				catch (Exception ex)
				{
					// Wait wraps failures in AggregateException, and layers with a single inner
					// exception are peeled off. AggregateException(IOException) becomes
					// IOException, while an aggregate holding two exceptions stays as it is and is
					// reported as a fault.
					while (ex is AggregateException && ((AggregateException)ex).InnerExceptions.Count == 1)
					{
						ex = ((AggregateException)ex).InnerExceptions[0];
					}

					if (ex is OperationCanceledException || ex is TaskCanceledException)
					{
						Log?.Info("Task cancelled");
						Progress.SetCanceled();
						Desc.CompletionSource?.SetCanceled();
					}
					else
					{
						Log?.Error(ex);
						Progress.SetFaulted(ex);
						Desc.CompletionSource?.SetException(ex);
					}
				}
				finally
				{
					OnTaskFinished();
				}
			});
		}

		public void Cancel()
		{
			if (CancelCts.IsCancellationRequested)
			{
				// A second Cancel call throws, even if the first has not yet stopped the task.
				throw new InvalidOperationException($"Invalid task state for cancel ({Desc.Id}:{Progress.Status})");
			}

			if (Progress.Status == ProgressStatus.Running)
			{
				Progress.SetStatus(ProgressStatus.Canceling, DateTime.UtcNow);
			}

			CancelCts.Cancel(true);
		}

		public event EventHandler<TaskEventArgs> TaskStarted;

		protected void OnTaskStarted()
		{
			TaskStarted?.Invoke(this, new TaskEventArgs(this));
		}

		public event EventHandler<TaskEventArgs> TaskFinished;

		protected void OnTaskFinished()
		{
			TaskFinished?.Invoke(this, new TaskEventArgs(this));
		}
	}
}
