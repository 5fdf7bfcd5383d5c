/*
 * Static message box helpers. Each overload builds an InformationDialogViewModel from the icon,
 * turned into a path by a shared converter, and the message text. It then hands the model to
 * DialogService.ShowDialog with the title, a default button, the buttons to show and a
 * window-setup callback. SetupMessageBoxWindow centres the window on its owner, or on the screen
 * when there is none, keeps the width between 305 and 650 and turns off resizing. The overloads
 * differ in the default button, the owner window, a hyperlink inside the message, an out dontAsk
 * flag, and a native parent window handle.
 */
namespace Melnotro.Controls.Wpf.Dialogs
{
    using System;
    using System.Windows;
    using System.Windows.Interop;

    using Melnotro.Controls.Wpf.Converters;

    public class MessageBox
    {
        /// <summary>
        /// One converter instance serves every call; it is passed only the icon, and the other
        /// arguments are null.
        /// </summary>
        private static readonly MessageBoxIconToPathConverter messageBoxIconToPathConverter =
            new MessageBoxIconToPathConverter();

        /// <summary>
        /// The owner and its centring are set only when an owner is given; otherwise the window is
        /// centred on the screen.
        /// </summary>
        private static void SetupMessageBoxWindow(Window window, Window owner)
        {
            if (owner != null)
            {
                window.Owner = owner;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            window.MinWidth = 305;
            window.MaxWidth = 650;
            window.ResizeMode = ResizeMode.NoResize;
        }
        
        /// <summary>
        /// Shows only an OK button, which is also the default, and discards the result.
        /// </summary>
        public static void Show(string title, string message, MessageBoxImage icon)
        {
            Show(title, message, icon, DialogButtons.OK);
        }

        /// <summary>
        /// The caller chooses the default button; there is no owner window, so the dialog is
        /// centred on the screen.
        /// </summary>
        public static DialogResult Show(string title, string message, DialogButtons defaultButton, MessageBoxImage icon, params DialogButtons[] buttons)
        {
            object viewModel = new InformationDialogViewModel(
                messageBoxIconToPathConverter.Convert(icon, null, null, null),
                message);

            return DialogService.ShowDialog(title, defaultButton, viewModel, w => SetupMessageBoxWindow(w, null), buttons);
        }

        /// <summary>
        /// Uses OK as the default button and has no owner.
        /// </summary>
        public static DialogResult Show(string title, string message, MessageBoxImage icon, params DialogButtons[] buttons)
        {
            return Show(title, message, DialogButtons.OK, icon, buttons);
        }

        public static DialogResult Show(
            string title,
            string message,
            MessageBoxImage icon,
            Window owner,
            params DialogButtons[] buttons)
        {
            object vm = new InformationDialogViewModel(
                messageBoxIconToPathConverter.Convert(icon, null, null, null),
                message);
            return DialogService.ShowDialog(title, DialogButtons.OK, vm, w => SetupMessageBoxWindow(w, owner), buttons);
        }

        /// <summary>
        /// The message is split around a hyperlink: the view model gets the text before it, the
        /// link text, the text after it and the action for the link.
        /// </summary>
        public static DialogResult Show(
            string title,
            string messageStart,
            string hyperlinkText,
            string messageEnd,
            Action hyperlinkAction,
            MessageBoxImage icon,
            Window owner,
            params DialogButtons[] buttons)
        {
            object vm = new InformationDialogViewModel(
                messageBoxIconToPathConverter.Convert(icon, null, null, null),
                messageStart,
                hyperlinkText,
                messageEnd,
                hyperlinkAction);
            return DialogService.ShowDialog(title, DialogButtons.OK, vm, w => SetupMessageBoxWindow(w, owner), buttons);
        }

        /// <summary>
        /// dontAsk is set from DialogService's own out parameter.
        /// </summary>
        public static DialogResult Show(
            string title,
            string message,
            MessageBoxImage icon,
            out bool dontAsk,
            Window owner,
            params DialogButtons[] buttons)
        {
            object vm = new InformationDialogViewModel(
                messageBoxIconToPathConverter.Convert(icon, null, null, null),
                message);
            return DialogService.ShowDialog(
                title,
                DialogButtons.OK,
                vm,
                w => SetupMessageBoxWindow(w, owner),
                buttons,
                out dontAsk);
        }

        /// <summary>
        /// The native parent handle goes to DialogService; the setup callback gets no WPF owner, so
        /// it sets centring on the screen.
        /// </summary>
        public static DialogResult Show(
            string title,
            string message,
            DialogButtons defaultButton,
            MessageBoxImage icon,
            nint parentWindow,
            params DialogButtons[] buttons)
        {
            object vm = new InformationDialogViewModel(
                messageBoxIconToPathConverter.Convert(icon, null, null, null),
                message);
            return DialogService.ShowDialog(
                title,
                defaultButton,
                vm,
                w => SetupMessageBoxWindow(w, null),
                buttons,
                parentWindow);
        }
    }
}
