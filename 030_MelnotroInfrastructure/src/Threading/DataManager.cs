namespace Melnotro.Infrastructure.Threading
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Threading.Tasks;

	/// <summary>
	/// Represents a <see cref="DataManager" /> with data access. Object of type <typeparamref name="TData" /> is encapsulated. Its reference can be accessed via central point <see cref="DataManager.DataAccessManager" />.
	/// </summary>
	/// <typeparam name="TData">Type of the data object that is encapsulated.</typeparam>
	/// <typeparam name="TDataReadOnly">Original type of the data object that is encapsulated. For instance, it is <see cref="IFile"/> compared to new encapsulated type <see cref="IFile"/>.</typeparam>
	public class DataManager<TData, TDataReadOnly> : DataManager, IDataManager<TDataReadOnly>
		where TData : TDataReadOnly
		where TDataReadOnly : class
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DataManager{TData, TDataReadOnly}"/> class.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="name">The name.</param>
		/// <param name="autoDisposeData">if set to <c>true</c>, the data is disposed when the <see cref="DataManager"/> is disposed.</param>
		/// <param name="clearDataTask">The clear data task is a task that implements how the data is cleared.</param>
		public DataManager(TData data, string name = null, bool autoDisposeData = true, Func<TData, CancellationToken, Task> clearDataTask = null)
			: base(new DataAccessManager<TData, TDataReadOnly>(data, name, null, autoDisposeData), name)
		{
			// A null clearDataTask is allowed; ClearCore then falls back to the base clean-up.
			this.ClearDataTask = clearDataTask;
		}

		/// <summary>
		/// Set only in the constructor, so the clean-up strategy stays fixed for the life of the
		/// manager.
		/// </summary>
		private Func<TData, CancellationToken, Task> ClearDataTask { get; }

		/// <summary>
		/// Gets configuration object for "Invalidate" operation.
		/// </summary>
		public IOperationConfig<InvalidationOperationArgs> InvalidateOperation => new OperationConfig<InvalidationOperationArgs>(this.OperationsCollection[InvalidateOperationId]);


		/// <summary>
		/// Adds operation of <paramref name="id"/> (operation key).
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <returns>Operation configuration object.</returns>
		public IOperationConfig AddOperation(string id)
		{
			// Every added operation starts with this manager's PreConditionCore and
			// PreConditionFixCore; only the configurator's other settings differ per operation.
			var operation = new DataManagerOperation(this, id)
			{
				PreCondition = this.PreConditionCore,
				PreConditionFixAction = this.PreConditionFixCore,
			};
			// The operation is registered before configuration, so it is already visible in
			// OperationsCollection while WithImplementation and the rest are still being applied.
			this.OperationsCollection.Add(operation);
			return new OperationConfig(operation);
		}

		/// <summary>
		/// Adds operation of <paramref name="id"/> (operation key).
		/// </summary>
		/// <typeparam name="TArgs">The type of the arguments.</typeparam>
		/// <param name="id">The identifier.</param>
		/// <returns>Operation configuration object.</returns>
		public IOperationConfig<TArgs> AddOperation<TArgs>(string id)
		{
			// Same wiring as the non-generic overload; TArgs only affects how the configurator
			// casts arguments later, not the operation itself.
			var operation = new DataManagerOperation(this, id)
			{
				PreCondition = this.PreConditionCore,
				PreConditionFixAction = this.PreConditionFixCore,
			};
			this.OperationsCollection.Add(operation);
			return new OperationConfig<TArgs>(operation);
		}

		/// <summary>
		/// Clear the encapsulated data asynchronously.
		/// This method is invoked by <see cref="DataManager.ClearOperation"/>.
		/// </summary>
		/// <param name="data">The data to release.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		protected override Task ClearCore(object data, CancellationToken cancellationToken)
		{
			// The custom task takes precedence over the base clean-up; the two are never both run
			// here.
			if (this.ClearDataTask != null)
			{
				// The cast holds because the DataAccessManager built in the constructor is created
				// from a TData instance.
				return this.ClearDataTask((TData)data, cancellationToken);
			}
			else
			{
				return base.ClearCore(data, cancellationToken);
			}
		}

		/// <summary>
		/// Wraps one DataManagerOperation and writes every setting straight onto it; each method
		/// returns this so calls can be chained, and a later call overwrites an earlier one for the
		/// same setting.
		/// </summary>
		private class OperationConfig : IOperationConfig
		{
			public OperationConfig(DataManagerOperation operation)
			{
				this.Operation = operation;
			}

			private DataManagerOperation Operation { get; }

			/// <summary>
			/// Sets <paramref name="description"/> for the operation and specifies that it is an operation for the implementation of <see cref="DataManager.DescribeOperation"/>.
			/// </summary>
			/// <param name="description">The description of the operation.</param>
			public IOperationConfig WithDescription(string description)
			{
				this.Operation.Description = description;
				return this;
			}

			/// <summary>
			/// Sets implementation <paramref name="action"/> for the operation.
			/// </summary>
			/// <param name="action">An asynchronous action to execute. The first parameter is the encapsulated data object. The second parameter contains the execution results of the required and running dependencies. The last parameter is the cancellation token.</param>
			public IOperationConfig WithImplementation(Func<TData, IReadOnlyDictionary<DataManager, object>, CancellationToken, Task> action)
			{
				// The Task-returning action is adapted to the Task<object> shape the operation
				// stores, so a post action on such an operation always receives a null result. The
				// operation args are ignored.
				this.Operation.Action = async (data, dependencies, args, ct) =>
				{
					await action((TData)data, dependencies, ct);
					return null;
				};
				return this;
			}

			/// <summary>
			/// Sets implementation <paramref name="action"/> for the operation.
			/// </summary>
			/// <param name="action">An asynchronous action to execute. The first parameter is the encapsulated data object. The second parameter contains the execution results of the required and running dependencies. The last parameter is the cancellation token.</param>
			public IOperationConfig WithImplementation2(Func<TData, IReadOnlyDictionary<DataManager, object>, CancellationToken, Task<object>> action)
			{
				// The action's own result is passed on unchanged; the args parameter is dropped
				// because this configurator has no argument type.
				this.Operation.Action = (data, dependencies, args, ct) =>
				{
					return action((TData)data, dependencies, ct);
				};
				return this;
			}


			/// <summary>
			/// Sets the dependencies of the operation.
			/// </summary>
			/// <param name="dependencies">The dependencies.</param>
			public IOperationConfig WithDependencies(params DataManager[] dependencies)
			{
				this.Operation.SetDependencies(dependencies);
				return this;
			}

			/// <summary>
			/// Sets the promised state of the encapsulated object if the operation is successful.
			/// </summary>
			/// <param name="state">The state that can be reached after the successful operation execution.</param>
			public IOperationConfig WithStateAfter(DataManagerState state)
			{
				this.Operation.StateAfter = state;
				return this;
			}

			/// <summary>
			/// Sets a trigger <paramref name="action"/>.
			/// </summary>
			/// <param name="trigger">A trigger action that triggers when state of one of the <paramref name="triggerDependencies"/> changes.</param>
			/// <param name="triggerDependencies">Trigger dependencies that can triggers the operation execution.</param>
			public IOperationConfig WithTrigger(Action<OperationTriggerArgs> trigger, params DataManager[] triggerDependencies)
			{
				// Passing a null trigger clears the trigger dependencies and the args factory as
				// well, so the operation stops reacting to dependency changes.
				if (trigger is null)
				{
					// TriggerEx is left as it is here; only Trigger is reset by this overload.
					this.Operation.SetTriggerDependencies(null);
					this.Operation.TriggerArgsFactory = null;
					this.Operation.Trigger = null;
				}
				else
				{
					this.Operation.SetTriggerDependencies(triggerDependencies);
					// The factory captures the operation, so the args always name this operation's
					// own manager as the owner and the changed dependency separately.
					this.Operation.TriggerArgsFactory = (dependency, oldState, newState) =>
					{
						return new OperationTriggerArgs(this.Operation.DataManager, dependency, oldState, newState);
					};
					this.Operation.Trigger = triggerArgs =>
					{
						// An enqueued Invalidate already covers the change, so repeated dependency
						// changes do not stack further Invalidate runs. Only the literal id
						// "Invalidate" gets this check.
						if (this.Operation.Id == "Invalidate" && this.Operation.DataManager.IsOperationEnqueued("Invalidate"))
						{
							return;
						}

						trigger(triggerArgs);
					};
				}

				return this;
			}

			/// <summary>
			/// Sets a trigger <paramref name="action"/>.
			/// </summary>
			/// <param name="trigger">A trigger action that triggers when state of one of the <paramref name="triggerDependencies"/> changes. The parameters are OperationTriggerArgs and current states of the dependencies.</param>
			/// <param name="triggerDependencies">Trigger dependencies that can triggers the operation execution.</param>
			public IOperationConfig WithTrigger(Action<OperationTriggerArgs, IEnumerable<DataManager>> trigger, params DataManager[] triggerDependencies)
			{
				if (trigger is null)
				{
					// Mirrors the other overload but resets TriggerEx, leaving Trigger untouched.
					this.Operation.SetTriggerDependencies(null);
					this.Operation.TriggerArgsFactory = null;
					this.Operation.TriggerEx = null;
				}
				else
				{
					this.Operation.SetTriggerDependencies(triggerDependencies);
					this.Operation.TriggerArgsFactory = (dependency, oldState, newState) =>
					{
						return new OperationTriggerArgs(this.Operation.DataManager, dependency, oldState, newState);
					};
					this.Operation.TriggerEx = (triggerArgs, dependencies) =>
					{
						if (this.Operation.Id == "Invalidate" && this.Operation.DataManager.IsOperationEnqueued("Invalidate"))
						{
							return;
						}

						trigger(triggerArgs, dependencies);
					};
				}

				return this;
			}

			/// <summary>
			/// Sets a post <paramref name="action"/> to the operation execution.
			/// </summary>
			/// <param name="postAction">The post action. The parameters are the execution result of the action and the cancellation token.</param>
			public IOperationConfig WithPostAction(Func<object, CancellationToken, Task> postAction)
			{
				// The first parameter, the operation args, is discarded because this configurator
				// is argument-free.
				this.Operation.PostAction = (dummy, result, ct) =>
				{
					return postAction(result, ct);
				};
				return this;
			}
		}

		/// <summary>
		/// Same as OperationConfig, but casts the stored object arguments to TArgs; a value of
		/// another type makes the cast throw when the action, trigger or post action runs.
		/// </summary>
		private class OperationConfig<TArgs> : IOperationConfig<TArgs>
		{
			public OperationConfig(DataManagerOperation operation)
			{
				this.Operation = operation;
			}

			private DataManagerOperation Operation { get; }

			/// <summary>
			/// Sets <paramref name="description"/> for the operation and specifies that it is an operation for the implementation of <see cref="DataManager.DescribeOperation"/>.
			/// </summary>
			/// <param name="description">The description of the operation.</param>
			public IOperationConfig<TArgs> WithDescription(string description)
			{
				this.Operation.Description = description;
				return this;
			}

			/// <summary>
			/// Sets implementation <paramref name="action"/> for the operation.
			/// </summary>
			/// <param name="action">An asynchronous action to execute. The first parameter is the encapsulated data object. The second parameter contains the run-time results of the required and running dependencies. The parameters are encapsulated data, dependencies run-time results, argument and a cancellation token.</param>
			public IOperationConfig<TArgs> WithImplementation(Func<TData, IReadOnlyDictionary<DataManager, object>, TArgs, CancellationToken, Task> action)
			{
				// Result is always null for this form; use WithImplementation2 if the post action
				// needs a result.
				this.Operation.Action = async (data, dependencies, args, ct) =>
				{
					await action((TData)data, dependencies, (TArgs)args, ct);
					return null;
				};
				return this;
			}

			/// <summary>
			/// Sets implementation <paramref name="action"/> for the operation.
			/// </summary>
			/// <param name="action">An asynchronous action to execute. The first parameter is the encapsulated data object. The second parameter contains the run-time results of the required and running dependencies. The parameters are encapsulated data, dependencies run-time results, argument and a cancellation token. It returns a certain result that is later accessible as a parameter in <see cref="WithPostAction(Func{TArgs, object, CancellationToken, Task})"/>.</param>
			public IOperationConfig<TArgs> WithImplementation2(Func<TData, IReadOnlyDictionary<DataManager, object>, TArgs, CancellationToken, Task<object>> action)
			{
				this.Operation.Action = (data, dependencies, args, ct) =>
				{
					return action((TData)data, dependencies, (TArgs)args, ct);
				};
				return this;
			}

			/// <summary>
			/// Sets the dependencies of the operation.
			/// </summary>
			/// <param name="dependencies">The dependencies.</param>
			public IOperationConfig<TArgs> WithDependencies(params DataManager[] dependencies)
			{
				this.Operation.SetDependencies(dependencies);
				return this;
			}

			/// <summary>
			/// Sets the promised state of the encapsulated object if the operation is successful.
			/// </summary>
			/// <param name="state">The state that can be reached after the successful operation execution.</param>
			public IOperationConfig<TArgs> WithStateAfter(DataManagerState state)
			{
				this.Operation.StateAfter = state;
				return this;
			}

			/// <summary>
			/// Sets a trigger <paramref name="action"/>.
			/// </summary>
			/// <param name="trigger">A trigger action that triggers when state of one of the <paramref name="triggerDependencies"/> changes. The parameter are the generic arguments.</param>
			/// <param name="triggerDependencies">Trigger dependencies that can triggers the operation execution.</param>
			public IOperationConfig<TArgs> WithTrigger(Action<OperationTriggerArgs<TArgs>> trigger, params DataManager[] triggerDependencies)
			{
				if (trigger is null)
				{
					this.Operation.SetTriggerDependencies(null);
					this.Operation.TriggerArgsFactory = null;
					this.Operation.Trigger = null;
				}
				else
				{
					this.Operation.SetTriggerDependencies(triggerDependencies);
					// Creates the generic args type so that the cast inside the trigger below
					// succeeds.
					this.Operation.TriggerArgsFactory = (dependency, oldState, newState) =>
					{
						return new OperationTriggerArgs<TArgs>(this.Operation.DataManager, dependency, oldState, newState);
					};
					this.Operation.Trigger = triggerArgs =>
					{
						if (this.Operation.Id == "Invalidate" && this.Operation.DataManager.IsOperationEnqueued("Invalidate"))
						{
							return;
						}

						// The cast depends on TriggerArgsFactory above having produced
						// OperationTriggerArgs<TArgs>.
						trigger((OperationTriggerArgs<TArgs>)triggerArgs);
					};
				}

				return this;
			}

			/// <summary>
			/// Sets a trigger <paramref name="action"/>.
			/// </summary>
			/// <param name="trigger">A trigger action that triggers when state of one of the <paramref name="triggerDependencies"/> changes. The parameters are the generic arguments and the states of the dependencies at the moment of invoking the trigger.</param>
			/// <param name="triggerDependencies">Trigger dependencies that can triggers the operation execution.</param>
			public IOperationConfig<TArgs> WithTrigger(Action<OperationTriggerArgs<TArgs>, IEnumerable<DataManager>> trigger, params DataManager[] triggerDependencies)
			{
				if (trigger is null)
				{
					this.Operation.SetTriggerDependencies(null);
					this.Operation.TriggerArgsFactory = null;
					this.Operation.TriggerEx = null;
				}
				else
				{
					this.Operation.SetTriggerDependencies(triggerDependencies);
					this.Operation.TriggerArgsFactory = (dependency, oldState, newState) =>
					{
						return new OperationTriggerArgs<TArgs>(this.Operation.DataManager, dependency, oldState, newState);
					};
					this.Operation.TriggerEx = (triggerArgs, dependencies) =>
					{
						if (this.Operation.Id == "Invalidate" && this.Operation.DataManager.IsOperationEnqueued("Invalidate"))
						{
							return;
						}

						// The cast depends on the factory set just above; replacing only one of
						// the two would break it.
						trigger((OperationTriggerArgs<TArgs>)triggerArgs, dependencies);
					};
				}

				return this;
			}

			/// <summary>
			/// Sets a post <paramref name="action"/> to the operation execution.
			/// </summary>
			/// <param name="postAction">The post action. The parameters are the arguments of the operation, the execution result of the action and the cancellation token.</param>
			public IOperationConfig<TArgs> WithPostAction(Func<TArgs, object, CancellationToken, Task> postAction)
			{
				// args arrive untyped from the operation and are cast back to TArgs before the
				// user callback sees them.
				this.Operation.PostAction = (args, result, ct) =>
				{
					return postAction((TArgs)args, result, ct);
				};
				return this;
			}
		}

		/// <summary>
		/// Configurator object that is used for setting the properties and methods of <see cref="DataManagerOperation"/>.
		/// </summary>
		public interface IOperationConfig
		{
			/// <summary>
			/// Sets <paramref name="description"/> for the operation and specifies that it is an operation for the implementation of <see cref="DataManager.DescribeOperation"/>.
			/// </summary>
			/// <param name="description">The description of the operation.</param>
			IOperationConfig WithDescription(string description);

			/// <summary>
			/// Sets implementation <paramref name="action"/> for the operation.
			/// </summary>
			/// <param name="action">An asynchronous action to execute. The first parameter is the encapsulated data object. The second parameter contains the run-time results of the required and running dependencies. The third parameter is the cancellation token.</param>
			IOperationConfig WithImplementation(Func<TData, IReadOnlyDictionary<DataManager, object>, CancellationToken, Task> action);

			/// <summary>
			/// Sets implementation <paramref name="action"/> for the operation.
			/// </summary>
			/// <param name="action">An asynchronous action to execute. The first parameter is the encapsulated data object. The second parameter contains the run-time results of the required and running dependencies. The third parameter is the cancellation token. It returns a certain result that is later accessible as a parameter in <see cref="WithPostAction(Func{object, CancellationToken, Task})"/>.</param>
			IOperationConfig WithImplementation2(Func<TData, IReadOnlyDictionary<DataManager, object>, CancellationToken, Task<object>> action);

			/// <summary>
			/// Sets the dependencies of the operation.
			/// </summary>
			/// <param name="dependencies">The dependencies.</param>
			IOperationConfig WithDependencies(params DataManager[] dependencies);

			/// <summary>
			/// Sets the promised state of the encapsulated object if the operation is successful.
			/// </summary>
			/// <param name="state">The state that can be reached after the successful operation execution.</param>
			IOperationConfig WithStateAfter(DataManagerState state);

			/// <summary>
			/// Sets a trigger <paramref name="action"/>.
			/// </summary>
			/// <param name="trigger">A trigger action that triggers when state of one of the <paramref name="dependencies"/> changes.</param>
			/// <param name="dependencies">Trigger dependencies that can triggers the operation execution.</param>
			IOperationConfig WithTrigger(Action<OperationTriggerArgs> trigger, params DataManager[] dependencies);

			/// <summary>
			/// Sets a trigger <paramref name="action"/>.
			/// </summary>
			/// <param name="trigger">A trigger action that triggers when state of one of the <paramref name="dependencies"/> changes. The parameters are OperationTriggerArgs and current states of the dependencies.</param>
			/// <param name="dependencies">Trigger dependencies that can triggers the operation execution.</param>
			IOperationConfig WithTrigger(Action<OperationTriggerArgs, IEnumerable<DataManager>> trigger, params DataManager[] dependencies);

			/// <summary>
			/// Sets a post <paramref name="action"/> to the operation execution.
			/// </summary>
			/// <param name="postAction">The post action. The parameters are the execution result of the action and the cancellation token.</param>
			IOperationConfig WithPostAction(Func<object, CancellationToken, Task> postAction);
		}

		/// <summary>
		/// Generic configurator object that is used for setting the properties and methods of <see cref="DataManagerOperation"/>.
		/// </summary>
		/// <typeparam name="TArgs">The type of the operation arguments.</typeparam>
		public interface IOperationConfig<TArgs>
		{
			/// <summary>
			/// Sets <paramref name="description"/> for the operation and specifies that it is an operation for the implementation of <see cref="DataManager.DescribeOperation"/>.
			/// </summary>
			/// <param name="description">The description of the operation.</param>
			IOperationConfig<TArgs> WithDescription(string description);

			/// <summary>
			/// Sets implementation <paramref name="action"/> for the operation.
			/// </summary>
			/// <param name="action">An asynchronous action to execute. The first parameter is the encapsulated data object. The second parameter contains the run-time results of the required and running dependencies. The parameters are encapsulated data, dependencies run-time results, argument and a cancellation token.</param>
			IOperationConfig<TArgs> WithImplementation(Func<TData, IReadOnlyDictionary<DataManager, object>, TArgs, CancellationToken, Task> action);

			/// <summary>
			/// Sets implementation <paramref name="action"/> for the operation.
			/// </summary>
			/// <param name="action">An asynchronous action to execute. The first parameter is the encapsulated data object. The second parameter contains the run-time results of the required and running dependencies. The parameters are encapsulated data, dependencies run-time results, argument and a cancellation token. It returns a certain result that is later accessible as a parameter in <see cref="WithPostAction(Func{TArgs, object, CancellationToken, Task})"/>.</param>
			IOperationConfig<TArgs> WithImplementation2(Func<TData, IReadOnlyDictionary<DataManager, object>, TArgs, CancellationToken, Task<object>> action);

			/// <summary>
			/// Sets the dependencies of the operation.
			/// </summary>
			/// <param name="dependencies">The dependencies.</param>
			IOperationConfig<TArgs> WithDependencies(params DataManager[] dependencies);

			/// <summary>
			/// Sets the promised state of the encapsulated object if the operation is successful.
			/// </summary>
			/// <param name="state">The state that can be reached after the successful operation execution.</param>
			IOperationConfig<TArgs> WithStateAfter(DataManagerState state);

			/// <summary>
			/// Sets a trigger <paramref name="action"/>.
			/// </summary>
			/// <param name="trigger">A trigger action that triggers when state of one of the <paramref name="dependencies"/> changes. The parameter are the generic arguments.</param>
			/// <param name="dependencies">Trigger dependencies that can triggers the operation execution.</param>
			IOperationConfig<TArgs> WithTrigger(Action<OperationTriggerArgs<TArgs>> trigger, params DataManager[] dependencies);

			/// <summary>
			/// Sets a trigger <paramref name="action"/>.
			/// </summary>
			/// <param name="trigger">A trigger action that triggers when state of one of the <paramref name="dependencies"/> changes. The parameters are the generic arguments and the states of the dependencies at the moment of invoking the trigger.</param>
			/// <param name="dependencies">Trigger dependencies that can triggers the operation execution.</param>
			IOperationConfig<TArgs> WithTrigger(Action<OperationTriggerArgs<TArgs>, IEnumerable<DataManager>> trigger, params DataManager[] dependencies);

			/// <summary>
			/// Sets a post <paramref name="action"/> to the operation execution.
			/// </summary>
			/// <param name="postAction">The post action. The parameters are the arguments of the operation, the execution result of the action and the cancellation token.</param>
			IOperationConfig<TArgs> WithPostAction(Func<TArgs, object, CancellationToken, Task> postAction);
		}
	}
}
