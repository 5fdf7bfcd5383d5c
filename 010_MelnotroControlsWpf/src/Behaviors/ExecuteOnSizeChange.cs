/*
 * Attached property that runs an ICommand whenever the element it is set on changes size, passing
 * the new Size as the command parameter. Setting the property subscribes the element's SizeChanged
 * event, and the handler reads the command again on every resize.
 */
using System.Windows;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.Behaviors
{
    public class ExecuteOnSizeChange
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached(
            "Command", typeof(ICommand), typeof(ExecuteOnSizeChange), new PropertyMetadata(null, OnCommandPropertyChanged));

        public static ICommand GetCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(CommandProperty);
        }
        public static void SetCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(CommandProperty, value);
        }

        private static void OnCommandPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var element = (FrameworkElement)sender;
            if (element == null) return;

            element.SizeChanged += ElementOnSizeChanged;
        }

        private static void ElementOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            var element = (FrameworkElement)sender;
            if (element == null) return;
            
            // Because the command is read on every resize, a later change of Command takes effect,
            // and a null command makes resizes do nothing.
            var command = GetCommand(element);
            if (command == null) return;

            var size = sizeChangedEventArgs.NewSize;
            if (command.CanExecute(size))
                command.Execute(size);
        }
    }
}
