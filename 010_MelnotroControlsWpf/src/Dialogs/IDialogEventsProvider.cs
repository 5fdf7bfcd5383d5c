/*
 * Exposes a parameterless event that signals a request to accept the dialog.
 */
using System;

namespace Melnotro.Controls.Wpf.Dialogs;

public interface IDialogEventsProvider
{
    public event Action DialogAcceptRequested;
}
