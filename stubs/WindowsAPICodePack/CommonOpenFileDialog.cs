// Plain stand-in for the Windows API Code Pack (Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog),
// which no registry serves. Shows the WinForms folder or file dialog; only the members the parts call.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    public class CommonOpenFileDialog : IDisposable
    {
        public bool IsFolderPicker { get; set; }

        public string Title { get; set; }

        public string InitialDirectory { get; set; }

        /// <summary>
        /// The chosen folder (folder picker) or file; empty until the dialog is accepted.
        /// </summary>
        public string FileName { get; private set; } = string.Empty;

        public CommonFileDialogResult ShowDialog()
        {
            if (IsFolderPicker)
            {
                using (var dialog = new FolderBrowserDialog { Description = Title ?? string.Empty, SelectedPath = InitialDirectory ?? string.Empty, ShowNewFolderButton = true })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return CommonFileDialogResult.Cancel;
                    FileName = dialog.SelectedPath;
                    return CommonFileDialogResult.Ok;
                }
            }

            using (var fileDialog = new OpenFileDialog { Title = Title ?? string.Empty, InitialDirectory = InitialDirectory ?? string.Empty })
            {
                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return CommonFileDialogResult.Cancel;
                FileName = fileDialog.FileName;
                return CommonFileDialogResult.Ok;
            }
        }

        public void Dispose()
        {
        }
    }
}
