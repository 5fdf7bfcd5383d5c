/*
 * Holds runtime settings sections in an observable collection, with each section's Id as its key.
 */
using Melnotro.Infrastructure.Collections;

namespace Melnotro.Infrastructure.Settings.Implementation
{
    internal class DataContext
    {
        public ObservableHashedCollection<SettingsSectionId, SettingsSection> Sections { get; } =
            new ObservableHashedCollection<SettingsSectionId, SettingsSection>(s => s.Id);
    }
}
