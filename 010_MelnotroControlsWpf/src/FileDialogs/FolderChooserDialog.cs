using Microsoft.WindowsAPICodePack.Dialogs;

namespace Melnotro.Controls.Wpf.FileDialogs;

/// <summary>
/// Shows standard Win32 common folder dialog
/// </summary>
public static class FolderChooserDialog
{
	/// <summary>
	/// Shows folder chooser dialog
	/// </summary>
	/// <param name="title">Dialog title</param>
	/// <param name="initialFolder">Initial folder location</param>
	/// <param name="selectedFolder">Picked folder</param>
	/// <returns>true if user accepted selection, false otherwise</returns>
	public static bool Show( string title, string initialFolder, out string selectedFolder )
	{
		// The dialog is disposed on every path, including cancel.
		using ( var dialog = new CommonOpenFileDialog() )
		{
			// On cancel, selectedFolder is an empty string, never null.
			selectedFolder = string.Empty;
			dialog.IsFolderPicker = true;
			dialog.Title = title;
			dialog.InitialDirectory = initialFolder;

			if ( dialog.ShowDialog() == CommonFileDialogResult.Ok )
			{
				// FileName holds the chosen folder because IsFolderPicker is set.
				selectedFolder = dialog.FileName;
				return true;
			}

			return false;
		}
	}

	/// <summary>
	/// Shows folder chooser dialog
	/// </summary>
	/// <param name="initialFolder">Initial folder location</param>
	/// <param name="selectedFolder">Picked folder</param>
	/// <returns>true if user accepted selection, false otherwise</returns>
	public static bool Show(string initialFolder, out string selectedFolder) => Show(null, initialFolder, out selectedFolder);

	/// <summary>
	/// Shows folder chooser dialog
	/// </summary>
	/// <param name="selectedFolder">Picked folder</param>
	/// <returns>true if user accepted selection, false otherwise</returns>
	public static bool Show( out string selectedFolder ) => Show( null, out selectedFolder );
}
