/*
 * Holds the plugin settings dialog state as bindable properties. Most setters ignore an unchanged
 * value, store it in a backing field and raise PropertyChanged. Show and Can flags are plain
 * auto-properties with no notification. Some properties depend on others: clearing BuildCopper
 * also clears BuildVias and refreshes CanEnableVias. The accuracy and unit pairs each share one
 * field. MaxHolesSize is clamped to MaxHolesSizeFrom, and IgnoreComponentsSmallerThanHeight is
 * clamped at zero. Tooltip texts switch to an activation message when CanEnableCopperCollaboration
 * is false.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.Utils;
using System.Windows;
using System.ServiceModel;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels
{
    public class SettingsViewModel : ViewModelBase
    {
        /// <summary>
        /// Integer codes for the unit system. The int unit-type properties below accept any value
        /// without checking it against these.
        /// </summary>
        public const int metricUnits = 0;
        public const int imperialUnits = 1;

        /// <summary>
        /// ShowCopperSettings and ShowCommonFolderSettings start true; every other flag starts
        /// false.
        /// </summary>
        public SettingsViewModel()
        {
            ShowCopperSettings = true;
            ShowCommonFolderSettings = true;
            // Read once at construction; later changes to this property are not written back from
            // here.
            SmartSketchUpdate = LocalSettingsUtils.SmartSketchUpdate;
        }

        /// <summary>
        /// Changing this raises no notification, so CanEnableVias, the tooltips and
        /// CopperDisabledByLicense are re-read only when something else prompts a binding refresh.
        /// </summary>
        public bool CanEnableCopperCollaboration { get; set; }
        
        public bool ShowFlatFolderStructureSettings { get; set; }

        public bool ShowCopperSettings { get; set; }

        public bool ShowCommonFolderSettings { get; set; }

        public bool ShowAccuracyType { get; set; }

        public bool ShowUnitsSystem { get; set; }

        public bool AutoUpdatesEnabled { get; set; }

        public bool SmartSketchUpdate { get; set; }

        /// <summary>
        /// The inverse of AutoUpdatesEnabled, with no notification of its own.
        /// </summary>
        public bool ShowAutoUpdatesOption
        {
            get
            {
                return !this.AutoUpdatesEnabled;
            }
        }

        /// <summary>
        /// Both conditions must hold; only the BuildCopper setter raises a change for this
        /// property.
        /// </summary>
        public bool CanEnableVias
        {
            get
            {
                return this.CanEnableCopperCollaboration && this.BuildCopper;
            }
        }

        /// <summary>
        /// Without the copper permission, both collaboration tooltips show the same activation
        /// message.
        /// </summary>
        public string EnableCopperCollaborationToolTip
        {
            get
            {
                if (!this.CanEnableCopperCollaboration)
                {
                    return LocalizedStrings.PleaseActApplication;
                }
                // Environment.NewLine is passed as the first format argument of the localized
                // text.
                return string.Format(LocalizedStrings.CopperGeometryTooltip, Environment.NewLine);
            }
        }

        public string EnableViasCollaborationToolTip
        {
            get
            {
                if (!this.CanEnableCopperCollaboration)
                {
                    return LocalizedStrings.PleaseActApplication;
                }
                return LocalizedStrings.ToolTipBuildViasGeometry;
            }
        }

        public string EnableFlatFolderStructureToolTip
        {
            get
            {
                return LocalizedStrings.ToolTipFlatFolderStructure;
            }
        }

        public bool CopperDisabledByLicense
        {
            get
            {
                return !this.CanEnableCopperCollaboration;
            }
        }

        public string FolderForComponents
        {
            get { return folderForComponents; }
            // Setters of this form return early on an equal value, so no event is raised for a
            // no-op assignment.
            set
            {
                if (value == folderForComponents)
                {
                    return;
                }
                folderForComponents = value;
                OnPropertyChanged(nameof(FolderForComponents));
            }
        }
        public bool BuildCopper
        {
            get { return buildCopper; }
            set
            {
                if (value == buildCopper)
                {
                    return;
                }
                buildCopper = value;
                // Turning copper off also turns vias off through the BuildVias setter, whose
                // notification fires before BuildCopper's; turning copper on leaves vias
                // unchanged.
                if (!value)
                {
                    this.BuildVias = value;
                }
                OnPropertyChanged(nameof(BuildCopper));
                OnPropertyChanged(nameof(CanEnableVias));
            }
        }
        public bool BuildVias
        {
            get { return buildVias; }
            set
            {
                if (value == buildVias)
                {
                    return;
                }
                buildVias = value;
                OnPropertyChanged(nameof(BuildVias));
            }
        }

        public bool FlatFolderStructure
        {
            get { return flatFolderStructure; }
            set
            {
                if (value == flatFolderStructure)
                {
                    return;
                }
                flatFolderStructure = value;
                OnPropertyChanged(nameof(FlatFolderStructure));
            }
        }

        public bool ShowHolesSettings
        {
            get { return showHolesSettings; }
            set
            {
                if (value == showHolesSettings)
                {
                    return;
                }
                showHolesSettings = value;
                OnPropertyChanged(nameof(ShowHolesSettings));
            }
        }

        public decimal MaxHolesSize
        {
            get { return maxHolesSize; }
            set
            {
                if (value == maxHolesSize)
                {
                    return;
                }
                // Values below the minimum are raised to it: with MaxHolesSizeFrom 0.1, setting
                // 0.05 stores 0.1. The equality check uses the raw value, so repeating 0.05
                // re-notifies.
                maxHolesSize = value < MaxHolesSizeFrom ? MaxHolesSizeFrom : value;
                OnPropertyChanged(nameof(MaxHolesSize));
            }
        }

        public int HolesSizeUnitType
        {
            get { return holesSizeUnitType; }
            set
            {
                if (value == holesSizeUnitType)
                {
                    return;
                }
                holesSizeUnitType = value;
                OnPropertyChanged(nameof(HolesSizeUnitType));
            }
        }

        /// <summary>
        /// Raising the minimum does not re-clamp a MaxHolesSize already stored below it.
        /// </summary>
        public decimal MaxHolesSizeFrom
        {
            get { return maxHolesSizeFrom; }
            set
            {
                if (value == maxHolesSizeFrom)
                {
                    return;
                }
                maxHolesSizeFrom = value;
                OnPropertyChanged(nameof(MaxHolesSizeFrom));
            }
        }

        public decimal MaxHolesSizeStep
        {
            get { return maxHolesSizeStep; }
            set
            {
                if (value == maxHolesSizeStep)
                {
                    return;
                }
                maxHolesSizeStep = value;
                OnPropertyChanged(nameof(MaxHolesSizeStep));
            }
        }

        public bool EnableAnalytics
        {
            get { return enableAnalytics; }
            set
            {
                if (value == enableAnalytics)
                {
                    return;
                }
                enableAnalytics = value;
                OnPropertyChanged(nameof(EnableAnalytics));
            }
        }

        public string CustomCoordinateSystem
        {
            get { return customCoordinateSystem; }
            set
            {
                if (value == customCoordinateSystem)
                {
                    return;
                }
                customCoordinateSystem = value;
                OnPropertyChanged(nameof(CustomCoordinateSystem));
            }
        }

        public bool ShowCustomCoordinateSystemSetting
        {
            get { return showCustomCoordinateSystemSetting; }
            set
            {
                if (value == showCustomCoordinateSystemSetting)
                {
                    return;
                }
                showCustomCoordinateSystemSetting = value;
                OnPropertyChanged(nameof(ShowCustomCoordinateSystemSetting));
            }
        }

        public decimal IgnoreComponentsSmallerThanHeight
        {
            get { return ignoreComponentsSmallerThanHeight; }
            set
            {
                if (value == ignoreComponentsSmallerThanHeight)
                {
                    return;
                }
                // Negative heights become zero: setting -2 stores 0 and still raises the
                // notification.
                ignoreComponentsSmallerThanHeight = value;
                if (ignoreComponentsSmallerThanHeight < 0)
                {
                    ignoreComponentsSmallerThanHeight = 0;
                }
                OnPropertyChanged(nameof(IgnoreComponentsSmallerThanHeight));
            }
        }

        public int HeightUnitType
        {
            get { return heightUnitType; }
            set
            {
                if (value == heightUnitType)
                {
                    return;
                }
                heightUnitType = value;
                OnPropertyChanged(nameof(HeightUnitType));
            }
        }

        public decimal MinimalHeightStep
        {
            get { return minimalHeightStep; }
            set
            {
                if (value == minimalHeightStep)
                {
                    return;
                }
                minimalHeightStep = value;
                OnPropertyChanged(nameof(MinimalHeightStep));
            }
        }

        public bool AbsoluteAccuracy
        {
            get { return absoluteAccuracy; }
            set
            {
                if (value == absoluteAccuracy)
                {
                    return;
                }

                // One field backs both accuracy options, so the derived RelativeAccuracy is
                // notified as well.
                absoluteAccuracy = value;
                OnPropertyChanged(nameof(AbsoluteAccuracy));
                OnPropertyChanged(nameof(RelativeAccuracy));
            }
        }

        /// <summary>
        /// Setting this to true sets AbsoluteAccuracy to false; the two can never be equal.
        /// </summary>
        public bool RelativeAccuracy
        {
            get { return !AbsoluteAccuracy; }
            set { AbsoluteAccuracy = !value; }
        }

        public bool MetricUnits
        {
            get { return isMetricUnits; }
            set
            {
                if (value == isMetricUnits)
                {
                    return;
                }

                // MetricUnits and ImperialUnits share this field, and both names are notified on
                // every change.
                isMetricUnits = value;
                OnPropertyChanged(nameof(MetricUnits));
                OnPropertyChanged(nameof(ImperialUnits));
            }
        }

        public bool ImperialUnits
        {
            get { return !MetricUnits; }
            set { MetricUnits = !value; }
        }

        /// <summary>
        /// Always true, whatever the other show flags hold.
        /// </summary>
        public bool ShowSmartSketchUpdateSettings => true;

        /// <summary>
        /// Backing fields start at their defaults, so strings start null, flags false and numbers
        /// zero until the caller assigns them.
        /// </summary>
        private string folderForComponents;
        private bool buildCopper;
        private bool buildVias;
        private bool flatFolderStructure;
        private bool showHolesSettings;
        private decimal maxHolesSize;
        private int holesSizeUnitType;
        private decimal maxHolesSizeFrom;
        private decimal maxHolesSizeStep;
        private bool enableAnalytics;
        private string customCoordinateSystem;
        private bool showCustomCoordinateSystemSetting;
        private decimal ignoreComponentsSmallerThanHeight;
        private int heightUnitType;
        private decimal minimalHeightStep;
        private bool absoluteAccuracy;
        private bool isMetricUnits;
    }
}
