// Written for this part (no file held it): the settings storage of the module's SettingsDataSource, kept in
// the host's options (the host keeps them in the registry), as ActiveManufacturingModuleComponent makes it.
namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using System;

    using DXP;

    using Melnotro.Infrastructure.Settings;

    /// <summary>
    /// Keeps each settings section as one options section of the server: "[prefix]component.section" with
    /// the values Version, DataType, SerializationMethod and Data (Base64).
    /// </summary>
    internal class DxpSettingsStorage : ISettingsStorageService
    {
        /// <summary>
        /// Where the host keeps the options.
        /// </summary>
        public enum StorageType
        {
            Registry
        }

        private readonly IOptionsManager optionsManager;
        private readonly string serverName;
        private readonly string sectionPrefix;

        public DxpSettingsStorage(IOptionsManager optionsManager, string serverName, string sectionPrefix, StorageType readStorageType, StorageType writeStorageType)
        {
            this.optionsManager = optionsManager;
            this.serverName = serverName;
            this.sectionPrefix = sectionPrefix ?? string.Empty;
            ReadStorageType = readStorageType;
            WriteStorageType = writeStorageType;
        }

        public StorageType ReadStorageType { get; }

        public StorageType WriteStorageType { get; }

        public SettingsSectionDto GetSection(SettingsSectionId sectionId)
        {
            var reader = optionsManager.GetOptionsReader(serverName, null);
            var sectionName = GetSectionName(sectionId);
            var data = reader?.ReadString(sectionName, "Data", null);
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }

            return new SettingsSectionDto
            {
                Id = sectionId,
                Version = Version.TryParse(reader.ReadString(sectionName, "Version", null), out var version) ? version : null,
                DataType = reader.ReadString(sectionName, "DataType", null),
                SerializationMethod = (SectionDataSerializationMethod)reader.ReadInteger(sectionName, "SerializationMethod", 0),
                Data = Convert.FromBase64String(data)
            };
        }

        public void UpdateSection(SettingsSectionDto section)
        {
            var writer = optionsManager.GetOptionsWriter(serverName);
            var sectionName = GetSectionName(section.Id);
            writer.WriteString(sectionName, "Version", section.Version?.ToString() ?? string.Empty);
            writer.WriteString(sectionName, "DataType", section.DataType ?? string.Empty);
            writer.WriteInteger(sectionName, "SerializationMethod", (int)section.SerializationMethod);
            writer.WriteString(sectionName, "Data", section.Data == null ? string.Empty : Convert.ToBase64String(section.Data));
        }

        public void RemoveSection(SettingsSectionId sectionId)
        {
            optionsManager.GetOptionsWriter(serverName).EraseSection(GetSectionName(sectionId));
        }

        private string GetSectionName(SettingsSectionId sectionId)
        {
            return sectionPrefix + sectionId.ComponentKey + "." + sectionId.SectionKey;
        }
    }
}
