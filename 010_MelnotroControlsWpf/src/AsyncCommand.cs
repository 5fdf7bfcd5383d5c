/*
 * Runs an async delegate as a WPF ICommand and ignores new invocations while an earlier run is
 * still pending. Execute and ExecuteAsync both check the pending run and the predicate, then pass
 * the delegate to AsyncTaskRunner, which uses the name and context from WithReporting for optional
 * logging. CanExecuteChanged subscribers go to CommandManager.RequerySuggested or to a
 * weak-reference list, chosen once by useCommandManager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;
using JetBrains.Annotations;

namespace Melnotro.Controls.Wpf;

public class AsyncCommand<T> : ICommand
{
	private readonly Predicate<T> canExecute;
	private readonly Func<T, Task> execute;
	private readonly bool useCommandManager;
	private readonly bool useLogging;

	/// <summary>
	/// Completed whenever no run is pending. Each run replaces it with a fresh pending source, and
	/// Completion exposes it.
	/// </summary>
	private TaskCompletionSource<bool> completionSource;

	private List<WeakReference> canExecuteChangedHandlers;

	private string name;

	private object context;


	public bool ContinueOnCallerContext { get; set; }

	public AsyncCommand([NotNull] Func<T, Task> execute, Predicate<T> canExecute, bool useCommandManager = false, bool useLogging = false)
	{
		this.execute = execute;
		this.canExecute = canExecute;
		this.useCommandManager = useCommandManager;
		this.useLogging = useLogging;
		completionSource = new TaskCompletionSource<bool>();
		completionSource.SetResult(true);
	}

	[DebuggerStepThrough]
	public bool CanExecute(object parameter)
	{
		return CanExecute((T)parameter);
	}

	private bool CanExecute(T parameter)
	{
		return canExecute == null || canExecute(parameter);
	}

	private Task ExecuteInternalAsync(T parameter)
	{
		return AsyncTaskRunner.RunAsync(execute, parameter, name, context, useLogging);
	}

	public async void Execute(object parameter)
	{
		await this.ExecuteAsync((T)parameter);
	}

	public async Task ExecuteAsync(T parameter)
	{
		// A call made while the previous run is pending returns at once without running, so
		// repeated clicks do not start overlapping runs.
		if (!completionSource.Task.IsCompleted || !CanExecute(parameter))
		{
			return;
		}
		completionSource = new TaskCompletionSource<bool>();
		try
		{
			await ExecuteInternalAsync(parameter).ConfigureAwait(ContinueOnCallerContext);
		}
		finally
		{
			// This runs in finally so the guard reopens even when the delegate throws; the
			// exception still propagates.
			completionSource.SetResult(true);
		}
	}

	public event EventHandler CanExecuteChanged
	{
		add
		{
			// Without a predicate the command is always executable, so subscribers are not stored
			// at all.
			if (canExecute != null)
			{
				if (useCommandManager)
				{
					CommandManager.RequerySuggested += value;
				}
				else
				{
					CommandManagerHelper.AddWeakReferenceHandler(ref canExecuteChangedHandlers, value, 2);
				}
			}
		}
		remove
		{
			if (canExecute != null)
			{
				if (useCommandManager)
				{
					CommandManager.RequerySuggested -= value;
				}
				else
				{
					CommandManagerHelper.RemoveWeakReferenceHandler(canExecuteChangedHandlers, value);
				}
			}
		}
	}

	public void RaiseCanExecuteChanged()
	{
		if (useCommandManager)
		{
			CommandManager.InvalidateRequerySuggested();
		}
		else
		{
			OnCanExecuteChanged();
		}
	}

	protected virtual void OnCanExecuteChanged()
	{
		CommandManagerHelper.CallWeakReferenceHandlers(canExecuteChangedHandlers);
	}

	public AsyncCommand<T> WithReporting(string name, object context = null)
	{
		this.name = name;
		this.context = context;
		return this;
	}

	public Task Completion => completionSource.Task;
}
public class AsyncCommand : AsyncCommand<object>
{
	public AsyncCommand(Func<Task> execute, bool useCommandManager = false, bool useLogging = false) :
		base(p => execute(), null, useCommandManager, useLogging)
	{
	}

	/// <summary>
	/// The wrapper lambda is never null, even when canExecute is null, so this overload keeps
	/// CanExecuteChanged subscriptions.
	/// </summary>
	public AsyncCommand(Func<Task> execute, Func<bool> canExecute, bool useCommandManager = false, bool useLogging = false) :
		base(p => execute(), p => canExecute?.Invoke() ?? true, useCommandManager, useLogging)
	{
	}
}
