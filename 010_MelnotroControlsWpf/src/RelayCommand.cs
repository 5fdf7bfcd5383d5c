/*
 * A synchronous ICommand that runs an Action<T> only when an optional Predicate<T> allows it.
 * Construction fixes whether CanExecuteChanged goes through CommandManager.RequerySuggested or a
 * weak-reference list. The virtual On methods let subclasses change the check, the execution and
 * the notification.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Input;
using JetBrains.Annotations;

namespace Melnotro.Controls.Wpf;

public class RelayCommand<T> : ICommand
{
	private readonly Action<T> execute;
	private readonly Predicate<T> canExecute;
	private readonly bool useCommandManager;

	private List<WeakReference> canExecuteChangedHandlers;

	/// <summary>
	/// Read only when a command is constructed, so changing it later leaves existing commands as
	/// they are.
	/// </summary>
	public static bool DefaultUseCommandManager { get; set; } = true;


	public RelayCommand([NotNull] Action<T> execute)
		: this(execute, null)
	{
	}

	public RelayCommand([NotNull] Action<T> execute, Predicate<T> canExecute)
		: this(execute, canExecute, DefaultUseCommandManager)
	{
	}

	public RelayCommand([NotNull] Action<T> execute, Predicate<T> canExecute, bool? useCommandManager)
	{
		if (execute == null)
		{
			throw new ArgumentNullException("execute");
		}
		this.execute = execute;
		this.canExecute = canExecute;
		this.useCommandManager = useCommandManager ?? DefaultUseCommandManager;
	}

	[DebuggerStepThrough]
	public bool CanExecute(object parameter)
	{
		return OnCanExecute(parameter);
	}

	public void Execute(object parameter)
	{
		// A call while the predicate is false does nothing and reports nothing.
		if (CanExecute(parameter))
		{
			OnExecute(parameter);
		}
	}

	public event EventHandler CanExecuteChanged
	{
		add
		{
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
			// Asks WPF to requery every command, not just this one.
			CommandManager.InvalidateRequerySuggested();
		}
		else
		{
			OnCanExecuteChanged();
		}
	}

	protected virtual bool OnCanExecute(object parameter)
	{
		// With no predicate this returns true without casting the parameter.
		return canExecute?.Invoke((T)parameter) ?? true;
	}

	protected virtual void OnExecute(object parameter)
	{
		execute((T)parameter);
	}

	protected virtual void OnCanExecuteChanged()
	{
		CommandManagerHelper.CallWeakReferenceHandlers(canExecuteChangedHandlers);
	}
}
