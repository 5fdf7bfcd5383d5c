/*
 * Shows a choice control for a ChoiceContext in a standard OK/Cancel dialog through the UI
 * service's dialog service. The user's selection is written into the context by the control, and
 * it is cleared again unless the dialog ends with OK.
 */
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Interactivity.Choice;
using Melnotro.Infrastructure.Wpf.Controls;
using Melnotro.Infrastructure.Wpf.Dialogs;
using System;

namespace Melnotro.Infrastructure.Wpf.Interactivity.Choice
{
    public class ChoiceProcess : InteractiveProcessBase<ChoiceContext>
    {
        public ChoiceProcess(ChoiceContext context, IDIContainer container) : base(context, container)
        {
        }

        public override void Run()
        {
            RunImpl();
        }
        /// <summary>
        /// Lets the caller adjust the dialog window, such as its size, before it is shown.
        /// </summary>
        public void Run(Action<IWindow> windowSetupAction)
        {
            RunImpl(windowSetupAction);
        }
        private void RunImpl(Action<IWindow> windowSetupAction = null)
        {
            var content = new ChoiceControl()
            {
                ChoiceContext = Context
            };
            // No default button is set, and the parent container is used because null is passed.
            var dialogResult = UIService.DialogService.ShowDialog(Context.DisplayName, content, DialogButtons.OKCancel, null, null, windowSetupAction);
            if (dialogResult != DialogResult.Ok)
            {
                // Cancel, or a window closed without a button, clears any selection made inside
                // the control, so callers read a null id as no choice.
                Context.ChoiceScope.SelectedOptionId = null;
            }
        }
    }
}
