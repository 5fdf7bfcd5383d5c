/*
 * Holds a folder path for template preferences and lets the user pick it with a Windows Forms
 * folder dialog. The lazily created command runs BrowseFolder, which opens the dialog at the
 * current path and writes the chosen path back through FolderPath. The setter raises a change
 * notification only when the value actually differs.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using Melnotro.Controls;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing.Implementation.Preferences.ViewModels
{
    public class PreferencesTemplatesViewModel : ViewModelBase
    {
        private ICommand selectRepositoryFolderCommand;

        public ICommand SelectRepositoryFolderCommand
        {
            get
            {
                // The command is created on the first read and then cached, so bindings always
                // receive the same command instance.
                return selectRepositoryFolderCommand ?? (selectRepositoryFolderCommand = new Controls.Wpf.RelayCommand<object>(BrowseFolder));
            }
        }

        public override void Dispose()
        {
        }

        string folderPath;
        public string FolderPath
        {
            get
            {
                return folderPath;
            }
            set
            {
                // Skips the notification when the same path is assigned again, for example when
                // the dialog returns the unchanged folder.
                if (value != folderPath)
                {
                    folderPath = value;
                    OnPropertyChanged("FolderPath");
                }
            }
        }

        private void BrowseFolder(object parameter)
        {
            using (var dlg = new System.Windows.Forms.FolderBrowserDialog())
            {
                dlg.Description = "Browse For Folder";
                dlg.SelectedPath = FolderPath;
                dlg.ShowNewFolderButton = true;
                // If the dialog is cancelled, FolderPath is left as it was.
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FolderPath = dlg.SelectedPath;
                }
            }
        }
    }
}
