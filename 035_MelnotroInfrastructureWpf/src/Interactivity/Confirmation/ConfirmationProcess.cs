/*
 * Asks the user to confirm through an OK/Cancel dialog from the UI service, using the context's
 * description as the message and its display name as the title. The answer is written back to the
 * context's Result. The previous Result picks the default button, so running the process again
 * starts the user on the choice made last time.
 */
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Interactivity.Confirmation;
using Melnotro.Infrastructure.Wpf.Dialogs;
using System.Diagnostics;

namespace Melnotro.Infrastructure.Wpf.Interactivity.Confirmation
{
    public class ConfirmationProcess : InteractiveProcessBase<ConfirmationProcessContext>
    {
        public ConfirmationProcess(ConfirmationProcessContext context, IDIContainer container) : base(context, container)
        {
         }

        /// <summary>
        /// OK maps to Confirmed and Cancel to Canceled. Any other response leaves Context.Result as
        /// it was.
        /// </summary>
        public override void Run()
        {
            var buttons = DialogButtons.OKCancel;

            var response = UIService.DialogService.ShowConfirmation(Context.Description, buttons, GetDefaultButton(), Context.DisplayName);

            switch (response)
            {
                case DialogResult.Ok:
                    {
                        Context.Result = ConfirmationResult.Confirmed;
                        return;
                    }
                case DialogResult.Cancel:
                    {
                        Context.Result = ConfirmationResult.Canceled;
                        return;
                    }

                default:
                    Debug.Assert(false);
                    break;
            }
        }
        /// <summary>
        /// Confirmed maps to OK, Canceled to Cancel, no answer yet to no default button.
        /// </summary>
        private DialogButton? GetDefaultButton()
        {
            switch (Context.Result)
            {
                case ConfirmationResult.Confirmed:
                    return DialogButton.OK;
                case ConfirmationResult.Canceled:
                    return DialogButton.Cancel;
                default:
                    return null;
            }
        }
    }
}
