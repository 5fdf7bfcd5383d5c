/*
 * Shows a folder picker starting at the given folder and reports whether the user confirmed,
 * passing the chosen path out.
 */
using Microsoft.WindowsAPICodePack.Dialogs;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.Infrastructure
{
    public static class OpenFolderDialog
    {
        public static bool Show(string initialFolder, out string selectedFolder)
        {
            using (var dialog = new CommonOpenFileDialog())
            {
                // Assigned before the dialog opens, so every return leaves the out value set, and
                // it stays empty when the user cancels.
                selectedFolder = string.Empty;
                dialog.IsFolderPicker = true;
                dialog.InitialDirectory = initialFolder;
                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    selectedFolder = dialog.FileName;
                    return true;
                }

                return false;
            }
        }
    }
}
