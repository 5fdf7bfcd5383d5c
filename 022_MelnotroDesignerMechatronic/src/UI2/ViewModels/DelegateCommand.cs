using System;
using System.Windows.Input;

namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>A command that runs the given action with the command parameter; it can always execute.</summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> execute;

        public DelegateCommand(Action<object> execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => execute(parameter);
    }

    /// <summary>One revision of the panel's lists (the revision history, the notification of a new one).</summary>
    public class RevisionItemVM
    {
        public RevisionItemVM(Contracts.DesignRevisionData revisionData)
        {
            RevisionData = revisionData;
        }

        public Contracts.DesignRevisionData RevisionData { get; }
    }
}
