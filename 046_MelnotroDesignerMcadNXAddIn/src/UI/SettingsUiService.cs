/*
 * Shows the NX settings dialog and applies what the user accepts. ShowSettingsUi loads stored
 * settings and service states into a SettingsViewModel and opens SettingsWindow modally. It then
 * passes the results to the update and analytics services, the design-changes policy and
 * Settings.Default. Last, it rebuilds copper, vias and board thickness on the active assembly's
 * board part. The class is exported through MEF as ISettingsUiService and answers only for the NX
 * host.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;

namespace Melnotro.Designer.Mcad.NXAddIn.UI
{
    [Export(typeof(ISettingsUiService))]
    public class SettingsUiService : ISettingsUiService, IApplicationSpecific
    {
        [Import] private IDesignChangesPolicy designChangesPolicy;
        [Import] private IAnalyticsService analyticsService;
        [Import] private IUpdateService updateService;
        [Import] private IServerConnectionService serverConnectionService;
        [Import] private HostingService hostingService;
        [Import] private IUserActionsService userActionsService;
        [Import] private IMeasurementUnitsService measurementUnitsService;
        [Import] private TransformService transformService;

        /// <summary>
        /// Millimetres per mil. A HeightUnitType of 0 is passed to the conversions as metric.
        /// </summary>
        private const decimal ConvertationKoef = 0.0254M;
        private const decimal MinimalHeightStepInMills = 10M;
        public bool ShowSettingsUi()
        {
            var enableCopperCollaboration = Settings.Default.EnableCopperCollaboration;
            var enableViasCollaboration = Settings.Default.EnableViasCollaboration;
            // Copper and vias start checked only when they are stored as enabled and the server
            // allows the feature.
            var canEnableCollaboration = serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry");
            
            var vm = new SettingsViewModel
            {
                BuildCopper = enableCopperCollaboration && canEnableCollaboration,
                CanEnableCopperCollaboration = canEnableCollaboration,
                ShowCopperSettings = true,
                BuildVias = enableViasCollaboration && canEnableCollaboration,
                FolderForComponents = Settings.Default.ImportedComponentsPath,
                EnableAnalytics = analyticsService.IsEnabled,
                AutoUpdatesEnabled = updateService.IsEnabled,
                ShowUnitsSystem = true,
                MetricUnits = Settings.Default.EnableMetricUnitsSystem,
                MinimalHeightStep = MillsToValue(MinimalHeightStepInMills, Settings.Default.IgnoreComponentsSmallerThanHeightType == 0),
                IgnoreComponentsSmallerThanHeight = MillsToValue(Settings.Default.IgnoreComponentsSmallerThanHeight, Settings.Default.IgnoreComponentsSmallerThanHeightType == 0),
                HeightUnitType = Settings.Default.IgnoreComponentsSmallerThanHeightType,
            };

            var settingsWindow = new SettingsWindow {SettingsViewModel = vm};
            var dialogResult = settingsWindow.ShowDialog();
            if (dialogResult != true)
                return false;

            // Auto-updates can be switched on here but never off; analytics follows the dialog in
            // both directions.
            if (vm.AutoUpdatesEnabled && !updateService.IsEnabled)
                updateService.IsEnabled = true;
            analyticsService.IsEnabled = vm.EnableAnalytics;

            if (designChangesPolicy != null)
            {
                designChangesPolicy.DetectCopperChanges = vm.BuildCopper;
                designChangesPolicy.DetectViasChanges = vm.BuildVias;
            }

            // This comparison runs before the settings below are overwritten, because afterwards
            // both sides would always match.
            var area2DChanged = Settings.Default.EnableCopperCollaboration != vm.BuildCopper ||
                                !(Settings.Default.EnableViasCollaboration == vm.BuildVias);

            Settings.Default.ImportedComponentsPath = vm.FolderForComponents;
            Settings.Default.EnableCopperCollaboration = vm.BuildCopper;
            Settings.Default.EnableViasCollaboration = vm.BuildVias;
            Settings.Default.EnableMetricUnitsSystem = vm.MetricUnits;
            Settings.Default.IgnoreComponentsSmallerThanHeightType = vm.HeightUnitType;
            // The height is stored in mils: 0.254 mm gives 10 in metric, and 0.01 inch gives 10
            // otherwise.
            Settings.Default.IgnoreComponentsSmallerThanHeight = ValueToMills(vm.IgnoreComponentsSmallerThanHeight, vm.HeightUnitType == 0);
            Settings.Default.Save();

            var workPart = hostingService.ActiveAssembly();
            // Board edits run only when there is an active assembly with a board part. Otherwise
            // the settings are saved and no event fires.
            var boardPart = workPart?.FindBoardPart();

            if (boardPart != null)
            {
                // Each call receives the negated saved flag, so switching copper or vias off
                // passes true.
                workPart.ApplyBoardThicknessIncludesSolder(transformService, measurementUnitsService, MechatronicAddIn.ErrorHandlingService, !Settings.Default.EnableCopperCollaboration);

                workPart.SetSuppressionForTrueCopperLayers(!Settings.Default.EnableCopperCollaboration, userActionsService);                
                workPart.SetSuppressionForVias(!Settings.Default.EnableViasCollaboration, userActionsService);
                // Raised with a null sender, and with true when the copper or vias choice changed.
                SettingsApplied?.Invoke(null, area2DChanged);
            }
            // True only when the dialog was accepted and neither collaboration toggle changed;
            // cancelling also returns false.
            return !area2DChanged;
        }

        private decimal ValueToMills(decimal value, bool ismetric)
        {
            if (!ismetric)
                return value * 1000M;
            return value / ConvertationKoef;
        }

        /// <summary>
        /// Used for both the fixed 10-mil step and the stored height: metric gives 0.254 for 10
        /// mils, and inch gives 0.01.
        /// </summary>
        private decimal MillsToValue(decimal mils, bool ismetric)
        {
            if (!ismetric)
                return mils / 1000M;
            return ConvertationKoef * mils;
        }
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.NX;
        }

        public event EventHandler<bool> SettingsApplied;

    }
}
