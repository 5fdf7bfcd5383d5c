using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Settings
{
    /// <summary>
    /// Represents basic CRUD operations for settings sections.
    /// </summary>
    public interface ISettingsStorageService
    {
        /// <summary>
        /// Gets the untyped settings from the settings storage.
        /// </summary>
        /// <param name="sectionId">The section identifier.</param>
        /// <returns>An instance of <see cref="SettingsSectionDto"/> corresponding to the requested section or <c>null</c>, 
        /// if the requested section has never been stored in the settings storage.</returns>
        SettingsSectionDto GetSection(SettingsSectionId sectionId);

        /// <summary>
        /// Stores or updates the settings section.
        /// </summary>
        /// <param name="section">The section to store or update.</param>
        void UpdateSection(SettingsSectionDto section);

        /// <summary>
        /// Removes the specified section from the settings storage.
        /// </summary>
        /// <param name="sectionId">The section identifier to remove.</param>
        void RemoveSection(SettingsSectionId sectionId);
    }
}
