/*
 * A RelayCommand adapter for parameterless delegates. The one-argument constructor opts out of
 * CommandManager; the two-argument one uses DefaultUseCommandManager.
 */
using System;

namespace Melnotro.Controls.Wpf;

public class SimpleCommand : RelayCommand<object>
{
	public SimpleCommand(Action execute)
		: this(execute, null, false)
	{
	}

	public SimpleCommand(Action execute, Func<bool> canExecute)
		: this(execute, canExecute, null)
	{
	}

	/// <summary>
	/// A null execute reaches the base as null and throws ArgumentNullException.
	/// </summary>
	public SimpleCommand(Action execute, Func<bool> canExecute, bool? useCommandManager)
		: base(execute != null ? new Action<object>((object obj) => execute()) : null, canExecute != null ? new Predicate<object>((object o) => canExecute()) : null, useCommandManager)
	{
	}
}
