/*
 * Shows the add-in's settings dialog, filled from stored user settings, a server feature check and
 * the analytics and update services, and writes the choices back when the user confirms. Copper
 * and vias options start off when the server does not allow the advanced geometry feature. After
 * saving, it updates each listed PcbProject assembly: board thickness, copper and via suppression,
 * and decals. It raises SettingsApplied for each of those assemblies. The return value tells the
 * caller whether no rebuild is needed.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using InventorApp = Inventor.Application;
using Properties = Melnotro.Designer.Mcad.InventorAddIn.Properties;

namespace Melnotro.Designer.Mcad.InventorAddIn.UI
{
    [Export(typeof(ISettingsUiService))]
    public class SettingsUiService : ISettingsUiService, IApplicationSpecific
    {
        #region Imports
        /// <summary>
        /// Only designChangesPolicy is checked for null before use below.
        /// </summary>
        [Import] private Mechatronic.IDesignChangesPolicy designChangesPolicy;
        [Import] private IDocumentService documentService;
        [Import] private IServerConnectionService serverConnectionService;
        [Import] private IAnalyticsService analyticsService;
        [Import] private IMeasurementUnitsService measurementUnitsService;
        [Import] private IErrorHandlingService errorHandlingService;
        [Import] private IUpdateService updateService;
        [Import] private IUserActionsService userActionsService;
       #endregion Imports

        /// <summary>
        /// Raised once per PCB project assembly after the settings are applied. The sender is null,
        /// and the flag is true when copper collaboration has just been turned on.
        /// </summary>
        public event System.EventHandler<bool> SettingsApplied;

        public bool ShowSettingsUi()
        {
            bool isAdvancedFeatureAllowed = serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry");

            // The bool & evaluates both sides. Example: stored copper true with the feature not
            // allowed shows BuildCopper as false.
            var settingsViewModel = new SettingsViewModel()
            {
                BuildCopper = Properties.Settings.Default.EnableCopperCollaboration & isAdvancedFeatureAllowed,
                CanEnableCopperCollaboration = isAdvancedFeatureAllowed,
                BuildVias = Properties.Settings.Default.EnableViasCollaboration & isAdvancedFeatureAllowed,
                FolderForComponents = Properties.Settings.Default.ImportedComponentsPath,
                EnableAnalytics = analyticsService.IsEnabled,
                AutoUpdatesEnabled = updateService.IsEnabled,
                MinimalHeightStep = MillsToValue(MinimalHeightStepInMills, Properties.Settings.Default.IgnoreComponentsSmallerThanHeightType == 0),
                IgnoreComponentsSmallerThanHeight = MillsToValue(Properties.Settings.Default.IgnoreComponentsSmallerThanHeight, Properties.Settings.Default.IgnoreComponentsSmallerThanHeightType == 0),
                HeightUnitType = Properties.Settings.Default.IgnoreComponentsSmallerThanHeightType,
            };

            var settingsWindow = new SettingsWindow() { SettingsViewModel = settingsViewModel };
            // ShowDialog gives false or null when the window is cancelled or closed. Only true
            // goes on, so otherwise nothing is changed.
            bool? dialogResult = settingsWindow.ShowDialog();
            if (dialogResult != true)
                return false;

            // Auto updates can only be switched on here. Clearing the option never disables the
            // update service.
            if (settingsViewModel.AutoUpdatesEnabled && !updateService.IsEnabled)
            {
                updateService.IsEnabled = true;
            }

            analyticsService.IsEnabled = settingsViewModel.EnableAnalytics;

            // Change detection follows the new copper and vias choices at once.
            if (designChangesPolicy != null)
            {
                designChangesPolicy.DetectCopperChanges = settingsViewModel.BuildCopper;
                designChangesPolicy.DetectViasChanges = settingsViewModel.BuildVias;
            }

            // Computed before the stored value is overwritten. It is true only when copper was off
            // and is now on, for example stored false and dialog true.
            bool shouldRebuild = !Properties.Settings.Default.EnableCopperCollaboration && settingsViewModel.BuildCopper;

            Properties.Settings.Default.ImportedComponentsPath = settingsViewModel.FolderForComponents;
            Properties.Settings.Default.EnableCopperCollaboration = settingsViewModel.BuildCopper;
            Properties.Settings.Default.EnableViasCollaboration = settingsViewModel.BuildVias;
            Properties.Settings.Default.IgnoreComponentsSmallerThanHeightType = settingsViewModel.HeightUnitType;
            // The height is always stored in mils. Type 0 counts as millimetres (0.254 mm becomes
            // 10 mils); any other type counts as inches (0.01 becomes 10).
            Properties.Settings.Default.IgnoreComponentsSmallerThanHeight = ValueToMills(settingsViewModel.IgnoreComponentsSmallerThanHeight, settingsViewModel.HeightUnitType == 0);
            Properties.Settings.Default.Save();

            // Only projects whose Type equals PcbProject and whose ProjectAssembly is an Inventor
            // assembly are updated.
            var projectToChangeCopperVisibility = documentService.GetAvailableProjects(false).Where(p => p.Type.Equals("PcbProject"));
            foreach (var project in projectToChangeCopperVisibility)
            {
                var asmDoc = project.ProjectAssembly as Inventor.AssemblyDocument;

                if (asmDoc != null)
                {
                    InventorApp inventorApp = asmDoc.ComponentDefinition.Application as InventorApp;

                    var shapeConverter = new MelnotroInventorShapeConverter(new TransformService(inventorApp, measurementUnitsService), measurementUnitsService, errorHandlingService);

                    // Each call gets the negation of the saved copper setting. Vias are adjusted
                    // only while copper is on, and decals are made visible only when it is off.
                    AssemblyDocumentExtension.ApplyBoardThicknessIncludesSolder(asmDoc, inventorApp, measurementUnitsService, shapeConverter, errorHandlingService, !Properties.Settings.Default.EnableCopperCollaboration);

                    AssemblyDocumentExtension.SetSuppressionForTrueCopperLayers(asmDoc, !Properties.Settings.Default.EnableCopperCollaboration, userActionsService);

                    if (Properties.Settings.Default.EnableCopperCollaboration)
                        AssemblyDocumentExtension.SetSuppressionForVias(asmDoc, !Properties.Settings.Default.EnableViasCollaboration);

                    if (!Properties.Settings.Default.EnableCopperCollaboration)
                        AssemblyDocumentExtension.ApplyDecalsVisibility(asmDoc, true);

                    SettingsApplied?.Invoke(null, shouldRebuild);
                }
            }

            // True means no rebuild is needed. It is false only when copper was just enabled.
            return !shouldRebuild;
        }


        /// <summary>
        /// 0.0254 mm per mil. With MillsToValue, 10 mils becomes 0.254 mm, or 0.01 inches when not
        /// metric.
        /// </summary>
        private static readonly decimal ConvertationKoef = 0.0001m * 254;
        /// <summary>
        /// Default step of the height field, converted to the displayed unit the same way as the
        /// height itself.
        /// </summary>
        private static readonly decimal MinimalHeightStepInMills = 10;

        private decimal ValueToMills(decimal value, bool ismetric)
        {
            if (!ismetric)
                return value * 1000;
            else
                return value / ConvertationKoef;
        }
        private decimal MillsToValue(decimal mils, bool ismetric)
        {
            if (!ismetric)
                return mils / 1000;
            else
                return ConvertationKoef * mils;
        }
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.Inventor;
        }
    }
}
