/*
 * Re-implements ICommand, so callers using the interface always see the command as executable, and
 * their CanExecuteChanged subscriptions are ignored.
 */
using System;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf;

public class RoutedCommand : System.Windows.Input.RoutedCommand, ICommand
{
	public RoutedCommand()
	{
	}

	public RoutedCommand(string name, Type ownerType)
		: base(name, ownerType)
	{
	}

	event EventHandler ICommand.CanExecuteChanged
	{
		add
		{
		}
		remove
		{
		}
	}

	bool ICommand.CanExecute(object parameter)
	{
		return true;
	}
}
