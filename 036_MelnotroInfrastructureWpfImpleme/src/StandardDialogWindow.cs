// The window of a standard dialog (IStandardDialogWindow). 035's DialogService and DialogServiceAsync set its Buttons,
// DefaultButton, Content and FooterContent, then show it through Window.ShowDialog and read DialogResult; a
// DialogButton.Custom entry takes its caption and parameter from CustomButton. Its look is its style in
// Themes/Generic.xaml: the content, and below it the footer content and the button row.
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// A dialog with a row of buttons, one per entry of Buttons: OK and Cancel send DialogCommands.Ok / Cancel (so
    /// content can enable them), the others ButtonCommand. A Custom entry shows CustomButton's caption and gives its
    /// parameter as DialogResultParameter. DefaultButton is the one Enter presses.
    /// </summary>
    public class StandardDialogWindow : DialogWindow, IStandardDialogWindow
    {
        public static readonly RoutedCommand ButtonCommand = new RoutedCommand(nameof(ButtonCommand), typeof(StandardDialogWindow));

        public static readonly DependencyProperty FooterContentProperty =
            DependencyProperty.Register(nameof(FooterContent), typeof(object), typeof(StandardDialogWindow));

        private static readonly DependencyPropertyKey ButtonRowPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(ButtonRow), typeof(IReadOnlyList<ButtonView>), typeof(StandardDialogWindow),
                new PropertyMetadata(Array.Empty<ButtonView>()));

        public static readonly DependencyProperty ButtonRowProperty = ButtonRowPropertyKey.DependencyProperty;

        private DialogButton[] buttons;
        private DialogButton? defaultButton;
        private DialogButtonItem customButton;

        static StandardDialogWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(StandardDialogWindow), new FrameworkPropertyMetadata(typeof(StandardDialogWindow)));
        }

        public StandardDialogWindow(IWindowReference parentWindow = null, IDIContainer parentContainer = null) : base(parentWindow, parentContainer)
        {
            CommandBindings.Add(new CommandBinding(
                ButtonCommand,
                (s, e) => PressButton(((DialogButtonItem)e.Parameter).Button, ((DialogButtonItem)e.Parameter).Parameter),
                (s, e) => e.CanExecute = e.Parameter is DialogButtonItem item && CanPressButton(item.Button)));
        }

        public DialogButton[] Buttons
        {
            get => buttons;
            set { buttons = value; UpdateButtonRow(); }
        }

        public DialogButton? DefaultButton
        {
            get => defaultButton;
            set { defaultButton = value; UpdateButtonRow(); }
        }

        public DialogButtonItem CustomButton
        {
            get => customButton;
            set { customButton = value; UpdateButtonRow(); }
        }

        public object FooterContent
        {
            get => GetValue(FooterContentProperty);
            set => SetValue(FooterContentProperty, value);
        }

        /// <summary>
        /// The buttons as the template shows them.
        /// </summary>
        public IReadOnlyList<ButtonView> ButtonRow => (IReadOnlyList<ButtonView>)GetValue(ButtonRowProperty);

        private void UpdateButtonRow()
        {
            var row = (buttons ?? Array.Empty<DialogButton>()).Select(button => new ButtonView(
                button == DialogButton.Custom && customButton != null ? customButton : new DialogButtonItem(button, button.ToString()),
                button == DialogButton.OK ? DialogCommands.Ok : button == DialogButton.Cancel ? DialogCommands.Cancel : ButtonCommand,
                button == defaultButton));
            SetValue(ButtonRowPropertyKey, row.ToArray());
        }

        /// <summary>
        /// One button of the row: its caption and result (Item, sent as the command parameter), command and default flag.
        /// </summary>
        public class ButtonView
        {
            public ButtonView(DialogButtonItem item, ICommand command, bool isDefault)
            {
                Item = item;
                Command = command;
                IsDefault = isDefault;
            }

            public DialogButtonItem Item { get; }

            public ICommand Command { get; }

            public bool IsDefault { get; }
        }
    }
}
