// The view models' commands, imported from this namespace: 010's SimpleCommand and RelayCommand<T>
// (Melnotro.Controls.Wpf) under the names the view models use.
using System;

namespace Melnotro.Designer.Mechatronic.Plugin.Infrastructure
{
    public class SimpleCommand : Melnotro.Controls.Wpf.SimpleCommand
    {
        public SimpleCommand(Action execute)
            : base(execute)
        {
        }

        public SimpleCommand(Action execute, Func<bool> canExecute)
            : base(execute, canExecute)
        {
        }
    }

    public class RelayCommand<T> : Melnotro.Controls.Wpf.RelayCommand<T>
    {
        public RelayCommand(Action<T> execute)
            : base(execute)
        {
        }

        public RelayCommand(Action<T> execute, Predicate<T> canExecute)
            : base(execute, canExecute)
        {
        }
    }
}
