namespace Melnotro.Infrastructure.Interactivity.FileDialogs
{
    /// <summary>
    /// What a file dialog is asked for and, once Success is set, what the user picked. The
    /// defaults are those of the standard Windows file dialogs.
    /// </summary>
    public abstract class FileDialogContext : IInteractiveProcessContext
    {
        public string DisplayName => Title;
        public string Description { get; set; }

        public bool AddExtension { get; set; } = true;
        public bool CheckPathExists { get; set; } = true;
        public string DefaultExt { get; set; } = string.Empty;
        public bool DereferenceLinks { get; set; } = true;
        public string FileName { get; set; } = string.Empty;
        public string Filter { get; set; } = string.Empty;
        public int FilterIndex { get; set; } = 1;
        public string InitialDirectory { get; set; } = string.Empty;
        public bool RestoreDirectory { get; set; }
        public string Title { get; set; } = string.Empty;
        public bool ValidateNames { get; set; } = true;

        /// <summary>
        /// Set when the user confirmed the dialog; the fields below are filled only then.
        /// </summary>
        public bool Success { get; set; }
        public string[] FileNames { get; set; }
        public string SafeFileName { get; set; }
        public string[] SafeFileNames { get; set; }
    }
}
