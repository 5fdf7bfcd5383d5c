namespace Melnotro.Infrastructure.Threading
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using Melnotro.Infrastructure.Collections;
	using Melnotro.Infrastructure.Extensions;

	/// <summary>
	/// Owns one data object behind an <see cref="IDataAccessManager"/> and runs named operations on
	/// it, one at a time and in call order. Before an operation runs, the managers it depends on
	/// must be <see cref="DataManagerState.Actual"/> (they are refreshed once if they are not); while
	/// it runs the manager is <see cref="DataManagerState.Transitioning"/> and holds write access to
	/// the data; afterwards the state is the operation's promised state, or Canceled / Error. Every
	/// manager has the "Invalidate" operation, which makes it Outdated and optionally clears the data.
	/// </summary>
	public partial class DataManager : IDataManager, IDisposable
	{
		/// <summary>
		/// Id of the built-in operation behind <see cref="Invalidate"/>.
		/// </summary>
		public const string InvalidateOperationId = "Invalidate";

		/// <summary>
		/// Id of the operation that <see cref="PreConditionFixCore"/> runs on an out-of-date dependency.
		/// </summary>
		public const string RefreshOperationId = "Refresh";

		private readonly object stateLock = new object();
		private readonly SemaphoreSlim operationGate = new SemaphoreSlim(1, 1);
		private readonly List<DataManagerOperation> enqueuedOperations = new List<DataManagerOperation>();

		protected DataManager(IDataAccessManager dataAccessManager, string name)
		{
			DataAccessManager = dataAccessManager ?? throw new ArgumentNullException(nameof(dataAccessManager));
			Name = name ?? GetType().Name;
			OperationsCollection = new HashedCollection<string, DataManagerOperation>(o => o.Id);
			Operations = OperationsCollection.AsGeneralizedReadOnlyHashedCollection<string, DataManagerOperation, IDataManagerOperation>();

			OperationsCollection.Add(new DataManagerOperation(this, InvalidateOperationId)
			{
				Description = "Marks the data as out of date and optionally clears it",
				StateAfter = DataManagerState.Outdated,
				Action = async (data, dependencies, args, ct) =>
				{
					if ((args as InvalidationOperationArgs)?.Clear == true)
					{
						await ClearCore(data, ct);
					}

					return null;
				},
			});
		}

		public string Name { get; }

		/// <summary>
		/// Guards the managed data; operations take write access through it.
		/// </summary>
		public IDataAccessManager DataAccessManager { get; }

		public IDataManagerOperation ActiveOperation { get; private set; }

		public DataManagerState State { get; private set; } = DataManagerState.Outdated;

		public DataManagerState PrevState { get; private set; } = DataManagerState.Outdated;

		public Exception ErrorStateReason { get; private set; }

		public IReadOnlyHashedCollection<string, IDataManagerOperation> Operations { get; }

		/// <summary>
		/// The result of the last operation that completed successfully.
		/// </summary>
		public object LastResult { get; private set; }

		protected HashedCollection<string, DataManagerOperation> OperationsCollection { get; }

		public event EventHandler<DataManagerStateChangedEventArgs> StateChanged;

		public event EventHandler DataChanged;

		public Task Invalidate(bool clear, CancellationToken cancellationToken = default(CancellationToken))
		{
			return OperationsCollection[InvalidateOperationId].Execute(new InvalidationOperationArgs(clear), cancellationToken);
		}

		/// <summary>
		/// True while an operation with this id waits for its turn.
		/// </summary>
		public bool IsOperationEnqueued(string operationId)
		{
			lock (stateLock)
			{
				return enqueuedOperations.Any(o => o.Id == operationId);
			}
		}

		public virtual void Dispose()
		{
			foreach (var operation in OperationsCollection)
			{
				operation.SetTriggerDependencies(null);
			}

			(DataAccessManager as IDisposable)?.Dispose();
		}

		/// <summary>
		/// Clears the data object for an Invalidate with clear: a list or dictionary is emptied.
		/// </summary>
		protected virtual Task ClearCore(object data, CancellationToken cancellationToken)
		{
			if (data is IList list)
			{
				list.Clear();
			}
			else if (data is IDictionary dictionary)
			{
				dictionary.Clear();
			}

			return Task.CompletedTask;
		}

		/// <summary>
		/// An operation may run when all its dependencies are Actual.
		/// </summary>
		protected virtual bool PreConditionCore(DataManagerOperation operation)
		{
			return operation.DependencyManagers.All(d => d.State == DataManagerState.Actual);
		}

		/// <summary>
		/// Refreshes every dependency that is not Actual and has a "Refresh" operation.
		/// </summary>
		protected virtual async Task PreConditionFixCore(DataManagerOperation operation, CancellationToken cancellationToken)
		{
			foreach (var dependency in operation.DependencyManagers.Where(d => d.State != DataManagerState.Actual))
			{
				if (dependency.OperationsCollection.TryGetByKey(RefreshOperationId, out var refresh))
				{
					await refresh.Execute(cancellationToken);
				}
			}
		}

		/// <summary>
		/// Runs <paramref name="operation"/> after the operations queued before it.
		/// </summary>
		internal async Task<object> RunAsync(DataManagerOperation operation, object args, CancellationToken cancellationToken)
		{
			lock (stateLock)
			{
				enqueuedOperations.Add(operation);
			}

			var dequeued = false;
			try
			{
				await operationGate.WaitAsync(cancellationToken);
			}
			catch
			{
				Dequeue(operation);
				throw;
			}

			try
			{
				Dequeue(operation);
				dequeued = true;

				if (operation.PreCondition != null && !operation.PreCondition(operation))
				{
					if (operation.PreConditionFixAction != null)
					{
						await operation.PreConditionFixAction(operation, cancellationToken);
					}

					if (!operation.PreCondition(operation))
					{
						throw new DataManagerPreconditionFailedException();
					}
				}

				var dependencyResults = operation.DependencyManagers.ToDictionary(d => d, d => d.LastResult);

				ActiveOperation = operation;
				SetState(DataManagerState.Transitioning, null);

				object result;
				try
				{
					using (var access = await DataAccessManager.AccessAsync(operation, cancellationToken, operation.Id))
					{
						result = operation.Action != null
							? await operation.Action(access.Data, dependencyResults, args, cancellationToken)
							: null;
					}

					if (operation.PostAction != null)
					{
						await operation.PostAction(args, result, cancellationToken);
					}
				}
				catch (OperationCanceledException)
				{
					ActiveOperation = null;
					SetState(DataManagerState.Canceled, null);
					throw;
				}
				catch (Exception e)
				{
					ActiveOperation = null;
					SetState(DataManagerState.Error, e);
					throw;
				}

				LastResult = result;
				ActiveOperation = null;
				SetState(operation.StateAfter ?? DataManagerState.Actual, null);
				DataChanged?.Invoke(this, EventArgs.Empty);
				return result;
			}
			finally
			{
				if (!dequeued)
				{
					Dequeue(operation);
				}

				operationGate.Release();
			}
		}

		private void Dequeue(DataManagerOperation operation)
		{
			lock (stateLock)
			{
				enqueuedOperations.Remove(operation);
			}
		}

		private void SetState(DataManagerState state, Exception reason)
		{
			DataManagerState oldState;
			lock (stateLock)
			{
				oldState = State;
				// The state before an operation stays the previous state through its transition.
				if (oldState != DataManagerState.Transitioning)
				{
					PrevState = oldState;
				}

				State = state;
				ErrorStateReason = reason;
			}

			StateChanged?.Invoke(this, new DataManagerStateChangedEventArgs(oldState, state));
		}

		public override string ToString() => $"{Name} ({State})";
	}

	/// <summary>
	/// A typed data manager whose data reads as <typeparamref name="TDataReadOnly"/>.
	/// </summary>
	public interface IDataManager<TDataReadOnly> : IDataManager
	{
	}

	/// <summary>
	/// One operation of a <see cref="DataManager"/>: what it runs, what it needs and what it
	/// reacts to.
	/// </summary>
	public class DataManagerOperation : IDataManagerOperation
	{
		private DataManager[] dependencies = new DataManager[0];
		private DataManager[] triggerDependencies = new DataManager[0];

		public DataManagerOperation(DataManager dataManager, string id)
		{
			DataManager = dataManager ?? throw new ArgumentNullException(nameof(dataManager));
			Id = id ?? throw new ArgumentNullException(nameof(id));
		}

		public DataManager DataManager { get; }

		public string Id { get; }

		public string Description { get; set; }

		public IEnumerable<IDataManager> Dependencies => dependencies;

		public IEnumerable<DataManager> DependencyManagers => dependencies;

		public IEnumerable<DataManager> TriggerDependencies => triggerDependencies;

		/// <summary>
		/// The work: data, results of the dependencies, arguments, cancellation; gives a result.
		/// </summary>
		public Func<object, IReadOnlyDictionary<DataManager, object>, object, CancellationToken, Task<object>> Action { get; set; }

		/// <summary>
		/// Runs after the work with its arguments and result.
		/// </summary>
		public Func<object, object, CancellationToken, Task> PostAction { get; set; }

		/// <summary>
		/// State after a successful run; null means Actual.
		/// </summary>
		public DataManagerState? StateAfter { get; set; }

		public Func<DataManagerOperation, bool> PreCondition { get; set; }

		public Func<DataManagerOperation, CancellationToken, Task> PreConditionFixAction { get; set; }

		public Func<DataManager, DataManagerState, DataManagerState, OperationTriggerArgs> TriggerArgsFactory { get; set; }

		public Action<OperationTriggerArgs> Trigger { get; set; }

		public Action<OperationTriggerArgs, IEnumerable<DataManager>> TriggerEx { get; set; }

		public void SetDependencies(IEnumerable<DataManager> dataManagers)
		{
			dependencies = dataManagers?.ToArray() ?? new DataManager[0];
		}

		/// <summary>
		/// The managers whose state changes fire <see cref="Trigger"/> and <see cref="TriggerEx"/>.
		/// </summary>
		public void SetTriggerDependencies(IEnumerable<DataManager> dataManagers)
		{
			foreach (var dependency in triggerDependencies)
			{
				dependency.StateChanged -= OnDependencyStateChanged;
			}

			triggerDependencies = dataManagers?.ToArray() ?? new DataManager[0];
			foreach (var dependency in triggerDependencies)
			{
				dependency.StateChanged += OnDependencyStateChanged;
			}
		}

		public Task Execute(CancellationToken cancellationToken = default(CancellationToken))
		{
			return DataManager.RunAsync(this, null, cancellationToken);
		}

		public Task Execute<TArgs>(TArgs args, CancellationToken cancellationToken = default(CancellationToken))
		{
			return DataManager.RunAsync(this, args, cancellationToken);
		}

		private void OnDependencyStateChanged(object sender, DataManagerStateChangedEventArgs e)
		{
			var factory = TriggerArgsFactory;
			if (factory == null)
			{
				return;
			}

			var triggerArgs = factory((DataManager)sender, e.OldState, e.NewState);
			Trigger?.Invoke(triggerArgs);
			TriggerEx?.Invoke(triggerArgs, triggerDependencies);
		}

		public override string ToString() => $"{DataManager.Name}.{Id}";
	}

	/// <summary>
	/// A state change of a trigger dependency, handed to an operation's trigger.
	/// </summary>
	public class OperationTriggerArgs : EventArgs
	{
		public OperationTriggerArgs(DataManager dataManager, DataManager dependency, DataManagerState oldState, DataManagerState newState)
		{
			DataManager = dataManager;
			Dependency = dependency;
			OldState = oldState;
			NewState = newState;
		}

		/// <summary>
		/// The manager that owns the triggered operation.
		/// </summary>
		public DataManager DataManager { get; }

		/// <summary>
		/// The dependency whose state changed.
		/// </summary>
		public DataManager Dependency { get; }

		public DataManagerState OldState { get; }

		public DataManagerState NewState { get; }
	}

	/// <summary>
	/// Trigger arguments of an operation that takes <typeparamref name="TArgs"/>.
	/// </summary>
	public class OperationTriggerArgs<TArgs> : OperationTriggerArgs
	{
		public OperationTriggerArgs(DataManager dataManager, DataManager dependency, DataManagerState oldState, DataManagerState newState)
			: base(dataManager, dependency, oldState, newState)
		{
		}
	}

	/// <summary>
	/// Arguments of the Invalidate operation.
	/// </summary>
	public class InvalidationOperationArgs
	{
		public InvalidationOperationArgs(bool clear)
		{
			Clear = clear;
		}

		/// <summary>
		/// Whether the data is cleared as well.
		/// </summary>
		public bool Clear { get; }
	}
}
