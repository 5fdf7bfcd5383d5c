/*
 * Offers the drawing document's parameter names, sorted and without duplicates or empty names, in
 * a dialog. On apply it sets Result to the chosen name prefixed with "=" and lets ApplyAction
 * close the dialog.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using ICommand = System.Windows.Input.ICommand;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    /// <summary>
    /// Dialog choosing one of the document's parameters; the result is the parameter as a text refers to
    /// it ("=Name").
    /// </summary>
    public class SelectParameterViewModel : BaseDialogViewModel<string>
    {
        public SelectParameterViewModel(DrawingDocument document)
        {
            // A null document gives an empty list. In that case no parameter is preselected, and
            // the can-execute test keeps apply disabled.
            Parameters = document?.Parameters.Select(parameter => parameter.Name).Where(name => !string.IsNullOrEmpty(name)).Distinct().OrderBy(name => name).ToArray()
                         ?? new string[0];
            SelectedParameter = Parameters.FirstOrDefault();
            ApplyCommand = new RelayCommand<object>(ApplyCommandExecute, _ => SelectedParameter != null);
        }

        public override Size DefaultWindowSize { get; } = new Size(300, 400);

        public IReadOnlyList<string> Parameters { get; }

        public string SelectedParameter { get; set; }

        public ICommand ApplyCommand { get; }

        private void ApplyCommandExecute(object parameter)
        {
            // Choosing "Author" gives the result "=Author".
            Result = "=" + SelectedParameter;
            ApplyAction?.Invoke();
        }
    }
}
