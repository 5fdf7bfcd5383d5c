using System;
using System.Windows.Input;

namespace Melnotro.Infrastructure.Wpf.Commands
{
    /// <summary>
    /// Command running a parameterless action. CanExecuteChanged follows WPF's CommandManager, so
    /// the state is asked again whenever WPF re-queries commands.
    /// </summary>
    public class SimpleCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public SimpleCommand(Action execute, Func<bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Makes WPF ask the command's state again.
        /// </summary>
        public void RaiseCanExecuteChanged() => CommandManager.InvalidateRequerySuggested();

        public bool CanExecute(object parameter) => canExecute?.Invoke() ?? true;

        public void Execute(object parameter) => execute();
    }
}
