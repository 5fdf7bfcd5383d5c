/*
 * Runs the standard Windows save-file dialog from a FileSaveContext and writes the chosen path
 * back into it. It follows the same flow as the open-file process, and adds the create and
 * overwrite prompt settings. Nothing in the context changes unless the user accepts the dialog.
 */
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Interactivity.FileDialogs;
using Microsoft.Win32;

namespace Melnotro.Infrastructure.Wpf.Interactivity.FileDialogs
{
    public class FileSaveProcess : InteractiveProcessBase<FileSaveContext>
    {
        public FileSaveProcess(FileSaveContext context, IDIContainer container) : base(context, container)
        {
        }

        public override void Run()
        {
            var dialog = new SaveFileDialog()
            {
                AddExtension = Context.AddExtension,
                CheckFileExists = Context.CheckFileExists,
                CheckPathExists = Context.CheckPathExists,
                CreatePrompt = Context.CreatePrompt,
                DefaultExt = Context.DefaultExt,
                DereferenceLinks = Context.DereferenceLinks,
                FileName = Context.FileName,
                Filter = Context.Filter,
                FilterIndex = Context.FilterIndex,
                InitialDirectory = Context.InitialDirectory,
                OverwritePrompt = Context.OverwritePrompt,
                RestoreDirectory = Context.RestoreDirectory,
                Title = Context.Title,
                ValidateNames = Context.ValidateNames
            };

            // With an owner, the save dialog stays on top of that window and blocks only it.
            var res = (UIService?.OwnerWindow != null) ? dialog.ShowDialog(UIService.OwnerWindow?.Window) : dialog.ShowDialog();
            // A cancelled dialog leaves Success and the file names untouched, so callers should
            // check Success before using FileName.
            if (res == true)
            {
                Context.Success = true;
                Context.FilterIndex = dialog.FilterIndex;
                Context.FileName = dialog.FileName;
                Context.FileNames = dialog.FileNames;
                Context.SafeFileName = dialog.SafeFileName;
                Context.SafeFileNames = dialog.SafeFileNames;
            }
        }
    }
}
