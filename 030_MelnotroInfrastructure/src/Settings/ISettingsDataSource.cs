using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Settings
{
    /// <summary>
    /// A data source for application settings.
    /// </summary>
    /// <remarks>
    /// <para>An instance of this interface is the most direct way to interact with stored settings.
    /// The object encapsulates a raw link to an underlying settings storage and is fully responsible for implementing settings read, write and versioning policies.</para>
    /// <para>Each data source is associated with specific revision of the underlying settings storage.
    /// Normally, there is only one "active" data source, located at the tip of the settings revision history, and all changes are committed first to the active data source.</para>
    /// <para>The implementation has a number of limitations:
    /// <list type="bullet">
    ///     <item>The implementation cannot provide for change tracking through revisions. All changes are committed directly to the underlying storage.</item>
    ///     <item>The implementation cannot normally cache loaded serialized sections, if the underlying storage is mutable.</item>
    ///     <item>Loaded settings sections are only removed from the memory when the underlying connection is closed, cached sections are discarded or <see cref="Invalidate"/> is called.</item>
    ///     <item>Loaded settings sections are normally only changed in the memory and are not committed to the underlying storage immediately after being changed. 
    ///     For the changes to be able to persist, <see cref="CommitChanges"/> needs to be called or a flag to commit changes immediately needs to be specified to a call to <see cref="UpdateSection"/> or <see cref="RemoveSection"/>.</item>
    /// </list>
    /// </para>
    /// <para>In addition to managing the links to underlying storage, data source also manage identity of loaded data objects and caching of loaded sections.
    /// This is necessary to ensure data objects and sections loaded or created by the data source consistently represent a unique revision of settings.
    /// This is considered to be a responsibility of the data source instance and not of the data sources manager.</para>
    /// </remarks>
    public interface ISettingsDataSource
    {
        /// <summary>
        /// Gets the settings of the specified type from a settings storage.
        /// </summary>
        /// <typeparam name="TData">The (expected) type of settings.</typeparam>
        /// <param name="sectionId">The settings section identifier.</param>
        /// <returns>An instance of <see cref="SettingsSection{TData}"/> corresponding to the requested section or <c>null</c>, 
        /// if the requested section has never been stored in the settings storage.</returns>
        SettingsSection<TData> GetSection<TData>(SettingsSectionId sectionId);

        /// <summary>
        /// Gets the untyped settings from the settings storage.
        /// </summary>
        /// <param name="sectionId">The section identifier.</param>
        /// <returns>An instance of <see cref="SettingsSection"/> corresponding to the requested section or <c>null</c>, 
        /// if the requested section has never been stored in the settings storage.</returns>
        SettingsSection GetSection(SettingsSectionId sectionId);

        /// <summary>
        /// Stores or updates the settings section.
        /// </summary>
        /// <param name="section">The section to store or update.</param>
        void UpdateSection(SettingsSection section);

        /// <summary>
        /// Removes the specified section from the settings storage.
        /// </summary>
        /// <param name="sectionId">The section identifier to remove.</param>
        void RemoveSection(SettingsSectionId sectionId);

        /// <summary>
        /// Gets a value indicating whether this instance has unsaved changes.
        /// </summary>
        bool HasChanges { get; }

        /// <summary>
        /// Commits the pending changes to the underlying settings storage.
        /// </summary>
        void CommitChanges();

        /// <summary>
        /// Drops all cache and reloads the requested sections.
        /// </summary>
        void Invalidate();
    }
}
