using System;
using System.ComponentModel;
using Melnotro.Infrastructure.Settings;

namespace Melnotro.Infrastructure.Wpf
{
    /// <summary>
    /// Settings of a view model: a view model that names a <see cref="RequiredSettingsType"/> gets its
    /// settings object from the container's settings data source (section of its
    /// <see cref="ViewModelBase.FullSettingsPath"/>) on initialization, or a default one; each change
    /// of the settings object is written back to the source at once.
    /// </summary>
    public abstract partial class ViewModelBase
    {
        private object settings;
        private ISettingsDataSource settingsDataSource;

        /// <summary>
        /// The type of the settings object; null means the view model has no settings.
        /// </summary>
        protected virtual Type RequiredSettingsType => null;

        protected virtual object CreateDefaultSettings() => RequiredSettingsType == null ? null : Activator.CreateInstance(RequiredSettingsType);

        protected object Settings
        {
            get { return settings; }
            private set
            {
                if (ReferenceEquals(settings, value))
                    return;
                if (settings is INotifyPropertyChanged oldSettings)
                    oldSettings.PropertyChanged -= Settings_PropertyChanged;
                settings = value;
                if (settings is INotifyPropertyChanged newSettings)
                    newSettings.PropertyChanged += Settings_PropertyChanged;
                OnPropertyChanged(nameof(Settings));
                OnSettingsInstanceChanged();
            }
        }

        private SettingsSectionId SettingsSectionId => new SettingsSectionId(GetType().Assembly.GetName().Name, FullSettingsPath);

        /// <summary>
        /// Takes the stored settings when the source holds a section of the required type, else
        /// a default settings object.
        /// </summary>
        private void LoadSettings()
        {
            if (RequiredSettingsType == null)
                return;
            settingsDataSource = Container?.TryResolve<ISettingsDataSource>();
            var stored = settingsDataSource?.GetSection(SettingsSectionId)?.Data;
            Settings = stored != null && RequiredSettingsType.IsInstanceOfType(stored) ? stored : CreateDefaultSettings();
        }

        private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (settingsDataSource == null)
                return;
            settingsDataSource.UpdateSection(new SettingsSection(SettingsSectionId) { Data = settings });
            OnSettingsSourceUpdated(settingsDataSource);
        }

        /// <summary>
        /// Called after a change of the settings was written to the source.
        /// </summary>
        protected virtual void OnSettingsSourceUpdated(ISettingsDataSource settingsDataSource) { }

        /// <summary>
        /// Called when another settings object took the place of the former one.
        /// </summary>
        protected virtual void OnSettingsInstanceChanged() { }
    }
}
