#region using

using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

#endregion

namespace Melnotro.Infrastructure.Wpf.Behaviors
{
  /// <summary>
  /// Behavior used to map a Routed Command to a Command property.
  /// </summary>
  public class RoutedCommandBinding : Behavior<FrameworkElement>
  {
    /// <summary>
    /// Identifies the <see cref="Command"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
      nameof(Command),
      typeof(ICommand),
      typeof(RoutedCommandBinding)
      );

    /// <summary>
    /// Created in OnAttached and held so OnDetaching can remove the same instance from the
    /// element's command bindings.
    /// </summary>
    private CommandBinding binding;

    /// <summary>
    /// Object that implements ICommand and which is used to execute a command.
    /// </summary>
    public ICommand Command
    {
      get { return (ICommand) GetValue(CommandProperty); }
      set { SetValue(CommandProperty, value); }
    }

    /// <summary>
    /// Routed command that will be handled and executed by this behavior.
    /// </summary>
    public ICommand RoutedCommand { get; set; }

    /// <summary>
    /// Indicates whether to send the full <see cref="RoutedEventArgs"/> as the CommandParameter, or the value of the associated event's Parameter property.
    /// </summary>
    public bool SendFullRoutedEventArgs { get; set; }

    /// <inheritdoc />
    protected override void OnAttached()
    {
      base.OnAttached();
      // RoutedCommand is read once here, so changing it after attaching has no effect until the
      // behavior is attached again.
      this.binding = new CommandBinding(this.RoutedCommand, HandleExecuted, HandleCanExecute);
      AssociatedObject.CommandBindings.Add(this.binding);
    }

    /// <inheritdoc />
    protected override void OnDetaching()
    {
      base.OnDetaching();
      AssociatedObject.CommandBindings.Remove(this.binding);
      this.binding = null;
    }

    /// <summary>
    /// When the full args are sent, CanExecute's return value is ignored and the event is left
    /// unhandled, so the command must set e.CanExecute and e.Handled itself.
    /// </summary>
    private void HandleCanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      if (SendFullRoutedEventArgs)
        Command?.CanExecute(e);
      else
      {
        // With no Command bound the routed command is reported as executable.
        e.CanExecute = Command?.CanExecute(e.Parameter) ?? true;
        e.Handled = true;
      }
    }

    private void HandleExecuted(object sender, ExecutedRoutedEventArgs e)
    {
      if (SendFullRoutedEventArgs)
        Command?.Execute(e);
      else
      {
        Command?.Execute(e.Parameter);
        // Marks the event handled even when Command is null, so the routed command does not bubble
        // further.
        e.Handled = true;
      }
    }
  }
}
