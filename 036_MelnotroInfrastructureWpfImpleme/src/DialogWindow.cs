// The window of a custom dialog (IDialogWindow). 035's DialogService and DialogServiceAsync create it
// (WindowFactory.Create<IDialogWindow>), set its Content, show it through Window.ShowDialog and read DialogResult; the
// content drives it through the routed commands DialogCommands.Ok / Cancel on the window. Its look is its style in
// Themes/Generic.xaml.
using System;
using System.Windows;
using System.Windows.Input;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Wpf.Commands;
using Melnotro.Infrastructure.Wpf.Dialogs;
using Melnotro.Infrastructure.Wpf.Dialogs.Implementation;
using Melnotro.Infrastructure.Wpf.Services;

namespace Melnotro.Infrastructure.Wpf.Implementation
{
    /// <summary>
    /// Shows its content. The content closes it through DialogCommands.Ok / Cancel: the window asks
    /// CanExecuteButtonCommand whether the button may be pressed, raises ExecutedButtonCommand with the button's
    /// result (a handler may replace it), keeps the command parameter as DialogResultParameter and closes.
    /// </summary>
    public class DialogWindow : Window, IDialogWindow
    {
        private DialogResult result;

        static DialogWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DialogWindow), new FrameworkPropertyMetadata(typeof(DialogWindow)));
        }

        public DialogWindow(IWindowReference parentWindow = null, IDIContainer parentContainer = null) : base(parentWindow, parentContainer)
        {
            AddButtonCommand(DialogCommands.Ok, DialogButton.OK);
            AddButtonCommand(DialogCommands.Cancel, DialogButton.Cancel);
        }

        public event EventHandler<CanExecuteButtonCommandEventArgs> CanExecuteButtonCommand;

        public event EventHandler<ExecutedButtonCommandEventArgs> ExecutedButtonCommand;

        /// <summary>
        /// The result of the button that closed the window; None until one did.
        /// </summary>
        DialogResult IDialogWindow.DialogResult => result;

        public object DialogResultParameter { get; private set; }

        public System.Windows.Window Window => this;

        /// <summary>
        /// A button of the standard dialog sends its DialogButtonItem as the parameter; the item's own parameter is
        /// the custom result. Content sends its custom result directly.
        /// </summary>
        protected void AddButtonCommand(ICommand command, DialogButton button)
        {
            CommandBindings.Add(new CommandBinding(
                command,
                (s, e) => PressButton(button, e.Parameter is DialogButtonItem item ? item.Parameter : e.Parameter),
                (s, e) => e.CanExecute = CanPressButton(button)));
        }

        protected bool CanPressButton(DialogButton button)
        {
            var args = new CanExecuteButtonCommandEventArgs(button);
            CanExecuteButtonCommand?.Invoke(this, args);
            return args.CanExecute;
        }

        /// <summary>
        /// The button's result is the DialogResult of the same name (OK gives Ok). Pressing a button closes the dialog
        /// as accepted, so the services read the result kept here; closing it otherwise gives them None.
        /// </summary>
        protected void PressButton(DialogButton button, object parameter)
        {
            Enum.TryParse(button.ToString(), true, out DialogResult buttonResult);
            var args = new ExecutedButtonCommandEventArgs(button, buttonResult);
            ExecutedButtonCommand?.Invoke(this, args);
            result = args.DialogResult;
            DialogResultParameter = parameter;
            DialogResult = true;
        }
    }
}
