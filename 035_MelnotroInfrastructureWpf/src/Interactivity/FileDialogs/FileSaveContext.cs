namespace Melnotro.Infrastructure.Interactivity.FileDialogs
{
    /// <summary>
    /// Asks the user for a file name to save to.
    /// </summary>
    public class FileSaveContext : FileDialogContext
    {
        public bool CheckFileExists { get; set; }
        public bool CreatePrompt { get; set; }
        public bool OverwritePrompt { get; set; } = true;
    }
}
