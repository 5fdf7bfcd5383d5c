/*
 * Runs the standard Windows open-file dialog from the settings held in a FileOpenContext and
 * copies the user's selection back into that context. The dialog is owned by the UI service's
 * owner window when there is one, and is shown without an owner otherwise. Success and the chosen
 * names change only when the user accepts.
 */
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Interactivity.FileDialogs;
using Microsoft.Win32;

namespace Melnotro.Infrastructure.Wpf.Interactivity.FileDialogs
{
    public class FileOpenProcess : InteractiveProcessBase<FileOpenContext>
    {
        public FileOpenProcess(FileOpenContext context, IDIContainer container) : base(context, container)
        {
        }

        public override void Run()
        {
            var dialog = new OpenFileDialog()
            {
                AddExtension = Context.AddExtension,
                CheckFileExists = Context.CheckFileExists,
                CheckPathExists = Context.CheckPathExists,
                DefaultExt = Context.DefaultExt,
                DereferenceLinks = Context.DereferenceLinks,
                FileName = Context.FileName,
                Filter = Context.Filter,
                FilterIndex = Context.FilterIndex,
                InitialDirectory = Context.InitialDirectory,
                Multiselect = Context.Multiselect,
                ReadOnlyChecked = Context.ReadOnlyChecked,
                RestoreDirectory = Context.RestoreDirectory,
                ShowReadOnly = Context.ShowReadOnly,
                Title = Context.Title,
                ValidateNames = Context.ValidateNames
            };

            // The owner window keeps the file dialog modal to the calling window instead of to the
            // application.
            var res = (UIService?.OwnerWindow != null) ? dialog.ShowDialog(UIService.OwnerWindow?.Window) : dialog.ShowDialog();
            // False or null from ShowDialog leaves every context field, Success included, as the
            // caller set it.
            if (res == true)
            {
                Context.Success = true;
                // The filter index is copied back too, so the next run can reopen with the filter
                // the user last picked.
                Context.FilterIndex = dialog.FilterIndex;
                Context.FileName = dialog.FileName;
                Context.FileNames = dialog.FileNames;
                Context.SafeFileName = dialog.SafeFileName;
                Context.SafeFileNames = dialog.SafeFileNames;
            }
        }
    }
}
