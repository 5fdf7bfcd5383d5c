using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Composition.Unity;
using Melnotro.Infrastructure.Wpf.Dialogs;
using Melnotro.Infrastructure.Wpf.Dialogs.Implementation;
using Melnotro.Infrastructure.Wpf.Implementation;
using Melnotro.Infrastructure.Wpf.Services;
using Xunit;

namespace Melnotro.Infrastructure.Wpf.Tests
{
    /// <summary>
    /// What the dialog services give back. Showing a window needs WPF: without it only the choice of the errors that
    /// get a dialog runs; the windows' results are checked where WPF runs (below).
    /// </summary>
    public class DialogResultTests
    {
        private class RefusingWindowFactory : IWindowFactory
        {
            public TWindow Create<TWindow>(IWindowReference parentWindow = null, IDIContainer parentContainer = null) where TWindow : IWindow =>
                throw new NotSupportedException("a dialog window was asked for");
        }

        [Fact]
        public async Task A_users_cancellation_gets_no_error_dialog_a_real_error_among_them_does()
        {
            var ui = new UIService(null, new RefusingWindowFactory(), () => null);
            var cancelled = new AggregateException(new OperationCanceledByUserException(), new OperationCanceledByUserException());

            ui.DialogService.ShowError(cancelled);
            await ui.DialogServiceAsync.ShowErrorAsync(new OperationCanceledByUserException());

            // Showing fails here: on the refusing factory, or (without WPF) as the window type cannot load.
            Assert.ThrowsAny<Exception>(() => ui.DialogService.ShowError(new AggregateException(new OperationCanceledByUserException(), new InvalidOperationException("disk full"))));
        }

    }

    /// <summary>
    /// Apart from the class above: the compiler keeps a class's lambdas together, and these name WPF types, which do
    /// not load where WPF is missing.
    /// </summary>
    public class StandardDialogWindowTests
    {
        /// <summary>
        /// The standard dialog as 006 registers it: the pressed button's result (a handler may replace it), a custom
        /// button's parameter, and None when the window is closed without a button.
        /// </summary>
        [WpfFact]
        public void Standard_dialog_gives_the_pressed_buttons_result()
        {
            DialogResult yes = default, replaced = default, custom = default, closed = default;
            object customParameter = null;
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var container = new UnityContainerAdapter();
                    container.Configure(c => c.RegisterType<IStandardDialogWindow, StandardDialogWindow>(LifetimePolicy.Transient));
                    var dialogs = new UIService(container, new WindowFactory(container), () => null).DialogService;
                    var buttons = new[] { DialogButton.Yes, DialogButton.No, DialogButton.Custom };

                    // Lambdas, not local functions: test discovery reads the test class's methods, and WPF types in
                    // their signatures would not load where WPF is missing.
                    Func<Action<StandardDialogWindow>, Action<StandardDialogWindow>, DialogResult> Show = (setup, press) =>
                        dialogs.ShowDialog("Export", "Export the board?", buttons, DialogButton.Yes, windowSetupAction: w =>
                        {
                            var window = (StandardDialogWindow)w;
                            setup(window);
                            window.Loaded += (s, e) => window.Dispatcher.BeginInvoke(new Action(() => press(window)));
                        });
                    Action<StandardDialogWindow, DialogButton> Press = (window, button) =>
                    {
                        var view = window.ButtonRow.Single(b => b.Item.Button == button);
                        ((RoutedCommand)view.Command).Execute(view.Item, window);
                    };

                    yes = Show(w => { }, w => Press(w, DialogButton.Yes));
                    replaced = Show(w => w.ExecutedButtonCommand += (s, e) => e.DialogResult = DialogResult.No, w => Press(w, DialogButton.Yes));
                    custom = Show(w => w.CustomButton = new DialogButtonItem(DialogButton.Custom, "PDF", "pdf"), w =>
                    {
                        Press(w, DialogButton.Custom);
                        customParameter = w.DialogResultParameter;
                    });
                    closed = Show(w => { }, w => w.Close());
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            Assert.Null(error);
            Assert.Equal((DialogResult.Yes, DialogResult.No, DialogResult.Custom, DialogResult.None), (yes, replaced, custom, closed));
            Assert.Equal("pdf", customParameter);
        }
    }
}
