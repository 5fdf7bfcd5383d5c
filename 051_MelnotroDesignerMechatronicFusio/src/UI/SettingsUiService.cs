/*
 * MEF-exported settings service for the Fusion 360 host. It shows the settings window prefilled
 * from user settings and from the analytics and update services, then writes back whatever the
 * user confirmed. The height threshold is stored in mils and is converted to inches or millimetres
 * for display, then back to mils on save.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.FusionAddIn.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.UI
{
    /// <summary>
    /// Implementation of ISettingsUiService which can be imported to any plugin to expose settings UI
    /// </summary>
    [Export(typeof(ISettingsUiService))]
    internal class SettingsUiService : ISettingsUiService, IApplicationSpecific
    {
        [Import]
        private IAnalyticsService analyticsService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private IUpdateService updateService;

        /// <summary>
        /// Millimetres per mil: 1 mil is 0.001 inch, and 1 inch is 25.4 mm.
        /// </summary>
        private const decimal ConvertationKoef = 0.0254m;
        /// <summary>
        /// The smallest height step is 10 mils, shown as 0.01 in or 0.254 mm.
        /// </summary>
        private const decimal MinimalHeightStepInMills = 10m;


        public event EventHandler<bool> SettingsApplied;

        /// <summary>
        /// Invokes settings dialog
        /// </summary>
        /// <returns>True, if OK button was pressed, false - otherwise</returns>
        public bool ShowSettingsUi()
        {
            var viewModel = new SettingsViewModel
                            {
                                ShowCommonFolderSettings = false,
                                ShowCopperSettings = false,
                                HeightUnitType = Settings.Default.IgnoreComponentsSmallerThanHeightType,
                                IgnoreComponentsSmallerThanHeight = MillsToValue(Settings.Default.IgnoreComponentsSmallerThanHeight, Settings.Default.IgnoreComponentsSmallerThanHeightType == (int)SettingsViewModel.HeightType.Millimetr),
                                MinimalHeightStep = MillsToValue(MinimalHeightStepInMills, Settings.Default.IgnoreComponentsSmallerThanHeightType == (int)SettingsViewModel.HeightType.Millimetr),
                                EnableAnalytics = analyticsService.IsEnabled,
                                AutoUpdatesEnabled = updateService.IsEnabled
                            };

            var settingsDialog = new SettingsWindow { SettingsViewModel = viewModel };
            var result = settingsDialog.ShowDialog();
            if (result != true)
                return false;

            // Auto-updates can only be switched on here; clearing the option leaves the update
            // service enabled.
            if (viewModel.AutoUpdatesEnabled && !updateService.IsEnabled)
                updateService.IsEnabled = true;
            analyticsService.IsEnabled = viewModel.EnableAnalytics;
            Settings.Default.IgnoreComponentsSmallerThanHeightType = viewModel.HeightUnitType;
            Settings.Default.IgnoreComponentsSmallerThanHeight = ValueToMills(viewModel.IgnoreComponentsSmallerThanHeight, viewModel.HeightUnitType == (int)SettingsViewModel.HeightType.Millimetr);

            errorHandlingService.Logger.Info($"Setting 'Ignore components smaller than height' is set to {Settings.Default.IgnoreComponentsSmallerThanHeight} mils");
            Settings.Default.Save();
            // Raised with a null sender and false, after the settings are saved.
            SettingsApplied?.Invoke(null, false);

            return true;
        }

        /// <summary>
        /// Converts a displayed height back to mils: inches are multiplied by 1000, and millimetres
        /// are divided by 0.0254, so 0.5 mm becomes about 19.69 mils.
        /// </summary>
        private decimal ValueToMills(decimal value, bool ismetric)
        {
            if (!ismetric)
                return value * 1000;

            return value / ConvertationKoef;
        }

        /// <summary>
        /// Inverse of ValueToMills: 20 mils is shown as 0.02 in or 0.508 mm.
        /// </summary>
        private decimal MillsToValue(decimal mils, bool ismetric)
        {
            if (!ismetric)
                return mils / 1000;

            return ConvertationKoef * mils;
        }

        /// <summary>
        /// Only the Fusion 360 host is supported.
        /// </summary>
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.AutodeskFusion360;
        }
    }
}
