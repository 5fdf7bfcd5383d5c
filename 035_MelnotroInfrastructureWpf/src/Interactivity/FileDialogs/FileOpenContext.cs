namespace Melnotro.Infrastructure.Interactivity.FileDialogs
{
    /// <summary>
    /// Asks the user for one or more existing files to open.
    /// </summary>
    public class FileOpenContext : FileDialogContext
    {
        public bool CheckFileExists { get; set; } = true;
        public bool Multiselect { get; set; }
        public bool ReadOnlyChecked { get; set; }
        public bool ShowReadOnly { get; set; }
    }
}
