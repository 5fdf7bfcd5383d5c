/*
 * Shows a dialog whose view model type T yields a TResult, returning a nullable bool outcome and
 * the result through out; a second overload also takes extra parameters.
 */
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs;

namespace Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;

public interface IDialogService
{
    bool? ShowDialog<T, TResult>(string title, out TResult result)
        where T : IDialogViewModel<TResult>;

    bool? ShowDialog<T, TResult>(string title, out TResult result, params object[] parameters)
        where T : IDialogViewModel<TResult>;
}
