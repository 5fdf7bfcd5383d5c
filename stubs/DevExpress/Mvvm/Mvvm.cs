// Plain stand-in for the DevExpress control library (DevExpress.Mvvm), which no registry serves.
// Commands run the delegates they are given; only the members the parts call.
using System;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    public interface ICommand<T> : ICommand
    {
        bool CanExecute(T parameter);

        void Execute(T parameter);
    }

    public class DelegateCommand<T> : ICommand<T>
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public DelegateCommand(Action<T> execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(T parameter) => canExecute == null || canExecute(parameter);

        public void Execute(T parameter)
        {
            if (CanExecute(parameter))
                execute?.Invoke(parameter);
        }

        bool ICommand.CanExecute(object parameter) => CanExecute(parameter is T t ? t : default);

        /// <summary>
        /// A parameter that is not a T reaches Execute as default(T) in this stub, while the
        /// library's command first tries to convert it to T.
        /// </summary>
        void ICommand.Execute(object parameter) => Execute(parameter is T t ? t : default);

        public void RaiseCanExecuteChanged() => CommandManager.InvalidateRequerySuggested();
    }

    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action execute) : base(_ => execute())
        {
        }

        public DelegateCommand(Action execute, Func<bool> canExecute) : base(_ => execute(), canExecute == null ? null : new Func<object, bool>(_ => canExecute()))
        {
        }
    }
}

namespace DevExpress.Mvvm.Native
{
    /// <summary>
    /// Sequence helper of the MVVM library's native namespace: runs the action on each item.
    /// </summary>
    public static class IEnumerableExtensions
    {
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
                action(item);
        }
    }

    public static class MayBe
    {
        public static TResult Return<TInput, TResult>(TInput input, Func<TInput, TResult> evaluator, Func<TResult> fallback) where TInput : class
        {
            return input != null ? evaluator(input) : fallback();
        }
    }
}
