/*
 * Describes a task for TaskController: a name and a factory that takes a cancellation token, a
 * progress sink and an argument, plus an optional timeout, cancel predicate and completion source.
 * Every instance gets a new Guid as its id. The generic variants take strongly typed factories and
 * wrap them into the object-argument form the base stores, casting the argument back on each call.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Melnotro.Infrastructure.Data.Progress;

namespace Melnotro.Infrastructure.Threading.Tasks
{
	public class TaskDescriptor : ITaskDescriptor
	{
		public TaskDescriptor(string name, Func<CancellationToken, IProgress, object, Task> taskFactory, object args = null, TimeSpan? timeout = null, Func<object, bool> canCancelFunc = null, TaskCompletionSource<object> completionSource = null)
		{
			Id = Guid.NewGuid();
			Name = name;
			TaskFactory = taskFactory;
			Args = args;
			Timeout = timeout;
			CanCancelFunc = canCancelFunc;
			CompletionSource = completionSource;
		}

		public Guid Id { get; set; }

		public string Name { get; }

		public Func<CancellationToken, IProgress, object, Task> TaskFactory { get; }

		public object Args { get; }

		public TimeSpan? Timeout { get; }

		public Func<object, bool> CanCancelFunc { get; }

		public TaskCompletionSource<object> CompletionSource { get; }
	}

	public class TaskDescriptor<TArgs> : TaskDescriptor
	{
		public TaskDescriptor(string name, Func<CancellationToken, IProgress, TArgs, Task> taskFactory, TArgs args, TimeSpan? timeout = null, Func<object, bool> canCancelFunc = null, TaskCompletionSource<object> completionSource = null)
			: base(name, taskFactoryWrapper(taskFactory), args, timeout, canCancelFunc, completionSource)
		{
		}

		public new TArgs Args => (TArgs)base.Args;

		/// <summary>
		/// The wrapper casts the stored object argument to TArgs only when the factory is invoked.
		/// An argument of another type therefore throws InvalidCastException at that point, not at
		/// construction.
		/// </summary>
		private static readonly Func<Func<CancellationToken, IProgress, TArgs, Task>, Func<CancellationToken, IProgress, object, Task>> taskFactoryWrapper =
			taskFactory =>
			(cancellationToken, progressCallback, args) => taskFactory(cancellationToken, progressCallback, (TArgs)args);
	}

	public class TaskWithResultDescriptor<TResult> : TaskDescriptor, ITaskDescriptor<TResult>
	{
		public TaskWithResultDescriptor(string name, Func<CancellationToken, IProgress, object, Task<TResult>> taskFactory, object args = null, TimeSpan? timeout = null, Func<object, bool> canCancelFunc = null, TaskCompletionSource<object> completionSource = null)
			: base(name, taskFactory, args, timeout, canCancelFunc, completionSource)
		{
		}

		/// <summary>
		/// The base stores this very delegate, which is accepted as a Task-returning Func because
		/// Func's result type is covariant, so casting it back succeeds.
		/// </summary>
		public new Func<CancellationToken, IProgress, object, Task<TResult>> TaskFactory => (Func<CancellationToken, IProgress, object, Task<TResult>>)base.TaskFactory;
	}

	public class TaskWithResultDescriptor<TArgs, TResult> : TaskWithResultDescriptor<TResult>
	{
		public TaskWithResultDescriptor(string name, Func<CancellationToken, IProgress, TArgs, Task<TResult>> taskFactory, TArgs args, TimeSpan? timeout = null, Func<object, bool> canCancelFunc = null, TaskCompletionSource<object> completionSource = null)
			: base(name, taskFactoryWrapper(taskFactory), args, timeout, canCancelFunc, completionSource)
		{
		}

		public new TArgs Args => (TArgs)base.Args;

		/// <summary>
		/// This wrapper also yields a delegate that returns Task&lt;TResult&gt;, so the inherited
		/// TaskFactory cast still holds for descriptors built here.
		/// </summary>
		private static readonly Func<Func<CancellationToken, IProgress, TArgs, Task<TResult>>, Func<CancellationToken, IProgress, object, Task<TResult>>> taskFactoryWrapper =
			task => (cancellationToken, progressCallback, args) => task(cancellationToken, progressCallback, (TArgs)args);
	}
}
