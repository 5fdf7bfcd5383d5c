/*
 * An ICommand that always reports it can run and passes Execute's parameter to the action given to
 * its constructor.
 */
using System;
using System.Windows;
using System.Reflection.Emit;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Melnotro.CommentsPanel.CircuitMaker {
    public class RelayCommand : ICommand {
        private Action<object> action;

        public RelayCommand(Action<object> action) {
            this.action = action;
        }

        public bool CanExecute(object parameter) {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter) {
            // The action is not checked, so it must be non-null by the time Execute is called.
            this.action(parameter);
        }

        /// <summary>
        /// Lets subclasses raise CanExecuteChanged; nothing in this class calls it.
        /// </summary>
        protected void OnCanExecuteChanged() {
            this.CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
