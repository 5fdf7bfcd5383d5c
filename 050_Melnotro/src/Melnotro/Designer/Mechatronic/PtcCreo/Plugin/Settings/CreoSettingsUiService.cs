/*
 * Shows the Creo settings dialog, filling a view model from the stored settings, the server
 * feature check, and the analytics and update services, then writes the edited values back once
 * the user confirms. Heights are kept in mils and converted for display and back, with
 * HeightUnitType 0 treated as metric. When copper or via collaboration changes, the current
 * project's assembly gets its suppression, decals and board thickness reapplied and
 * SettingsApplied is raised. All services come from MEF field imports.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using System;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings
{
    /// <summary>
    /// Exported through MEF, so the imported fields below are set only when the container composes
    /// this instance.
    /// </summary>
    [Export(typeof(ISettingsUiService))]
    class CreoSettingsUiService : ISettingsUiService, IApplicationSpecific
    {                      
        [Import]
        private IDesignChangesPolicy designChangesPolicy;

        [Import]
        private CreoSettingsService settingsService;

        [Import]
        private Design.PartsLibrary partsLibrary;

        [Import]
        private IProjectService projectService;

        [Import]
        private IServerConnectionService serverConnectionService;

        [Import]
        private Contracts.Analitycs.IAnalyticsService analyticsService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private IBoardGeometryService boardGeometryService;

        [Import]
        private Contracts.Server.IUpdateService updateService;

        [Import]
        private Core.Interfaces.IUserActionsService userActionsService;

        /// <summary>
        /// 1 mil = 0.0254 mm
        /// </summary>
        private static readonly decimal FreePadConvertationKoef = 0.0254M;

        /// <summary>
        /// 10 mils
        /// </summary>
        private static readonly decimal MinimalHeightStepInMills = 10;

        public event EventHandler<bool> SettingsApplied;

        public bool ShowSettingsUi()
        {
            // Without this feature, copper and vias are shown as off and the copper option is
            // disabled, whatever the stored settings say.
            var allowAccuracySettings = serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry");
            // Example: the 10-mil minimal step shows as 0.254 when HeightUnitType is 0, and as
            // 0.01 otherwise.
            var settingsViewModel = new Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels.SettingsViewModel
            {
                BuildCopper = settingsService.EnableCopperCollaboration && allowAccuracySettings,
                FolderForComponents = settingsService.PartsLibraryFolderPath,
                CanEnableCopperCollaboration = allowAccuracySettings,
                BuildVias = settingsService.EnableViasCollaboration && allowAccuracySettings,
                EnableAnalytics = analyticsService.IsEnabled,
                ShowCustomCoordinateSystemSetting=true,
                ShowAccuracyType=true,
                AbsoluteAccuracy = settingsService.AbsoluteAccuracy,
                CustomCoordinateSystem = settingsService.CustomCoordinateSystem,
                AutoUpdatesEnabled = updateService.IsEnabled,
                MinimalHeightStep = MillsToValue(MinimalHeightStepInMills, settingsService.HeightUnitType == 0),
                HeightUnitType = settingsService.HeightUnitType,
                IgnoreComponentsSmallerThanHeight = MillsToValue(settingsService.IgnoreComponentsSmallerThanHeight, settingsService.HeightUnitType == 0),
            };
            var settingsWindow = new Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls.SettingsWindow
            {
                SettingsViewModel = settingsViewModel
            };

            // ShowDialog returns a nullable bool, so both cancel (false) and null skip saving and
            // return false.
            var confirmed = settingsWindow.ShowDialog();
            if (confirmed != true)
                return false;

            // Automatic updates can only be switched on here; clearing the box leaves an enabled
            // update service enabled.
            if (settingsViewModel.AutoUpdatesEnabled && !updateService.IsEnabled)
            {
                updateService.IsEnabled = true;
            } 

            analyticsService.IsEnabled = settingsViewModel.EnableAnalytics;

            // The policy is null-checked and skipped if missing, while the settings below are
            // still saved.
            if (designChangesPolicy != null)
            {
                designChangesPolicy.DetectCopperChanges = settingsViewModel.BuildCopper;
                designChangesPolicy.DetectViasChanges = settingsViewModel.BuildVias;
            }

            bool updateDocumentSuppress = false;
            // This must run before the settings are overwritten below, because it compares the old
            // stored values with the dialog's values.
            if (settingsService.EnableCopperCollaboration != settingsViewModel.BuildCopper ||
                settingsService.EnableViasCollaboration != settingsViewModel.BuildVias)
            {
                updateDocumentSuppress = true;
            }

            // True only when copper collaboration goes from off to on. It also depends on the old
            // value, so it must stay above the assignments.
            var needFullSesitionReroute = !settingsService.EnableCopperCollaboration && settingsViewModel.BuildCopper;

            settingsService.PartsLibraryFolderPath = settingsViewModel.FolderForComponents;
            settingsService.EnableCopperCollaboration = settingsViewModel.BuildCopper;
            settingsService.EnableViasCollaboration = settingsViewModel.BuildVias;
            settingsService.CustomCoordinateSystem = settingsViewModel.CustomCoordinateSystem;
            settingsService.AbsoluteAccuracy = settingsViewModel.AbsoluteAccuracy;
            settingsService.HeightUnitType = settingsViewModel.HeightUnitType;
            // Converts back to mils. Example: 0.5 with metric units gives 0.5 / 0.0254 ≈ 19.685
            // mils, and 0.02 otherwise gives 20 mils.
            settingsService.IgnoreComponentsSmallerThanHeight = ValueToMills(settingsViewModel.IgnoreComponentsSmallerThanHeight, settingsViewModel.HeightUnitType == 0);
            partsLibrary.ChangePartsLibraryFolderPath(settingsService.PartsLibraryFolderPath);

            if (updateDocumentSuppress)
            {
                // If there is no project or no assembly for its model name, the settings stay
                // saved but nothing is reapplied and the event is not raised.
                var currentModel = projectService?.CurrentProject;
                if (currentModel != null)
                {
                    var assembly = CreoApp.CreoHost.CreoHostingService.GetAssembly(currentModel.ModelName);
                    if (assembly != null)
                    {
                        assembly.SetSuppressionForTrueCopperLayers(userActionsService, !settingsService.EnableCopperCollaboration);
                        assembly.SetSuppressionForViasCut(!settingsService.EnableViasCollaboration);
                        assembly.ApplyDecalsVisibility(settingsService, projectService, partsLibrary, boardGeometryService, errorHandlingService);
                        assembly.ApplyBoardThicknessIncludesSolder(!settingsService.EnableCopperCollaboration, errorHandlingService);
                        // Raised with a null sender. The argument tells handlers whether copper
                        // was just enabled.
                        SettingsApplied?.Invoke(null, needFullSesitionReroute);
                    }
                }
            }

            // Returns false when copper collaboration was just turned on, and true for any other
            // confirmed change.
            return !needFullSesitionReroute;
        }

        /// <summary>
        /// Non-metric values divide mils by 1000 (inches). Metric values multiply by 0.0254
        /// (millimetres).
        /// </summary>
        private decimal MillsToValue(decimal mils, bool ismetric)
        {
            if (!ismetric)
            {
                return mils / 1000;
            }
            return FreePadConvertationKoef * mils;
        }
        /// <summary>
        /// Inverse of MillsToValue, using the same unit rule, so a value round-trips back to the
        /// stored mils.
        /// </summary>
        private decimal ValueToMills(decimal value, bool ismetric)
        {
            if (!ismetric)
            {
                return value * 1000;
            }
            return value / FreePadConvertationKoef;
        }
        /// <summary>
        /// Claims only the Creo host.
        /// </summary>
        public bool SupportsApplication(HostingApplicationType application)
        {
            return application == HostingApplicationType.Creo;
        }
    }
}
