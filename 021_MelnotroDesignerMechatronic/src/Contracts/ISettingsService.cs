namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Provides access to the application settings.
    /// </summary>
    public interface ISettingsService : IApplicationSpecific
    {
        /// <summary>Components whose body is lower than this height (imperial units) are hidden; 0 hides none.</summary>
        decimal IgnoreComponentsSmallerThanHeight { get; set; }

        /// <summary>Gets a text setting associated with the key.</summary>
        string GetStringValue( string key, string defaultValue = null );

        /// <summary>Sets the setting value to the text value.</summary>
        void SetStringValue(string key, string value);

        /// <summary>Gets a boolean setting associated with the key. If key is not supported, returns defaultValue.</summary>
        bool GetBooleanValue( string key, bool defaultValue = false );

        /// <summary>Sets the setting value to the boolean value.</summary>
        void SetBooleanValue(string key, bool value);

        /// <summary>Turns copper collaboration on and keeps the setting.</summary>
        void TurnOnCopperCollaboration();

        /// <summary>Turns vias collaboration on and keeps the setting.</summary>
        void TurnOnViasCollaboration();

        /// <summary>
        /// Returns an <see cref="IDesignDataConfiguration"/> based upon actual registry keys that are set by platform 
        /// (and settings manager backend).
        /// </summary>
        /// <param name="project">The project</param>
        /// <param name="localFilesTestMode">A flag, whether we are testing against local files or server (only supported by AD platform)</param>
        /// <param name="currentDesign">The currect design (for update scenarios).</param>
        /// <returns>Design data configuration object.</returns>
        object ApplicationSpecificDesignDataConfiguration(ProjectData project, bool localFilesTestMode=false, IDesignData currentDesign=null);
    }
}
