namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// What a design export is asked to do: write the 3D body models to the project folder, use
    /// the local test files, and the hosting application's own settings
    /// (ISettingsService.ApplicationSpecificDesignDataConfiguration).
    /// </summary>
    public class DesignDataConfiguration
    {
        public bool Export3DBodyModelsToFolder { get; set; }
        public bool LocalFilesTestMode { get; set; }
        public object ApplicationSpecificConfiguration { get; set; }
    }
}
