/*
 * Holds the bindable state of a settings dialog: visibility flags, build options, hole and height
 * limits, and unit and accuracy choices. Most settable properties follow one pattern: ignore an
 * unchanged value, store it, then raise PropertyChanged. Some values are linked. Turning
 * BuildCopper off forces BuildVias off and refreshes CanEnableVias. AbsoluteAccuracy and
 * RelativeAccuracy are two views of one field, and so are MetricUnits and ImperialUnits. The
 * constructor seeds SmartSketchUpdate and BuildRTP from LocalSettingsUtils. The plain
 * auto-properties and computed properties raise no notification of their own, so a bound view sees
 * only the values they hold when it reads them.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.Utils;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels
{
    public class SettingsViewModel : ViewModelBase
    {
        /// <summary>
        /// Plain auto-property: CanEnableVias, CopperDisabledByLicense and both tooltips derive
        /// from it, but none of them are re-announced when it changes.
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
        /// Derived from AutoUpdatesEnabled, which also raises no notification.
        /// </summary>
        public bool ShowAutoUpdatesOption => !AutoUpdatesEnabled;

        public SettingsViewModel()
        {
            ShowCopperSettings = true;
            ShowCommonFolderSettings = true;
            SmartSketchUpdate = LocalSettingsUtils.SmartSketchUpdate;
            // Overwrites the field's default of true with the locally stored setting; the setter
            // raises PropertyChanged only if the stored value differs.
            BuildRTP=LocalSettingsUtils.BuildRTP;
        }

        /// <summary>
        /// Vias can be enabled only when copper is both allowed and switched on; this is
        /// re-announced when BuildCopper changes.
        /// </summary>
        public bool CanEnableVias => CanEnableCopperCollaboration && BuildCopper;

        public string EnableCopperCollaborationToolTip
        {
            get
            {
                if (!CanEnableCopperCollaboration)
                {
                    return LocalizedStrings.PleaseActApplication;
                }

                // Environment.NewLine is passed as the first format argument, so a {0} in the
                // localized text becomes a line break.
                return string.Format(LocalizedStrings.CopperGeometryTooltip, Environment.NewLine);
            }
        }

        public string EnableViasCollaborationToolTip
        {
            get
            {
                if (!CanEnableCopperCollaboration)
                {
                    return LocalizedStrings.PleaseActApplication;
                }

                return LocalizedStrings.ToolTipBuildViasGeometry;
            }
        }

        public string EnableFlatFolderStructureToolTip => LocalizedStrings.ToolTipFlatFolderStructure;

        public bool CopperDisabledByLicense => !CanEnableCopperCollaboration;

        private string folderForComponents;

        public string FolderForComponents
        {
            get { return folderForComponents; }
            set
            {
                if (value == folderForComponents)
                {
                    return;
                }

                folderForComponents = value;
                OnPropertyChanged();
            }
        }

        private bool buildRTP = true;

        public bool BuildRTP
        {
            get { return buildRTP; }
            set
            {
                if (value == buildRTP)
                {
                    return;
                }

                buildRTP = value;
                OnPropertyChanged();
            }
        }


        private bool buildCopper;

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

                // Switching copper off also clears vias, through BuildVias so that its own
                // notification fires. Switching copper on leaves vias as they were.
                if (!value)
                {
                    BuildVias = value;
                }

                OnPropertyChanged();
                OnPropertyChanged("CanEnableVias");
            }
        }

        private bool buildVias;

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
                OnPropertyChanged();
            }
        }

        private bool flatFolderStructure;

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
                OnPropertyChanged();
            }
        }

        private bool showHolesSettings;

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
                OnPropertyChanged();
            }
        }

        private decimal maxHolesSize;

        public decimal MaxHolesSize
        {
            get { return maxHolesSize; }
            set
            {
                if (value == maxHolesSize)
                {
                    return;
                }

                // Values below MaxHolesSizeFrom are raised to it: with From = 0.5, setting 0.2
                // stores 0.5. The equality check above compares the raw value, so setting 0.2
                // again repeats the clamp and the notification.
                maxHolesSize = value < MaxHolesSizeFrom ? MaxHolesSizeFrom : value;

                OnPropertyChanged();
            }
        }

        private int holesSizeUnitType;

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
                OnPropertyChanged();
            }
        }

        private decimal maxHolesSizeFrom;

        /// <summary>
        /// Lower bound for MaxHolesSize. Changing it does not re-clamp a size already stored, so
        /// set it before MaxHolesSize.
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
                OnPropertyChanged();
            }
        }

        private decimal maxHolesSizeStep;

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
                OnPropertyChanged();
            }
        }

        private bool enableAnalytics;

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
                OnPropertyChanged();
            }
        }

        private string customCoordinateSystem;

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
                OnPropertyChanged();
            }
        }

        private bool showCustomCoordinateSystemSetting;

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
                OnPropertyChanged();
            }
        }

        private decimal ignoreComponentsSmallerThanHeight;

        public decimal IgnoreComponentsSmallerThanHeight
        {
            get { return ignoreComponentsSmallerThanHeight; }
            set
            {
                if (value == ignoreComponentsSmallerThanHeight)
                {
                    return;
                }

                ignoreComponentsSmallerThanHeight = value;
                // Negative heights are clamped to zero: setting -3 stores 0, and the notification
                // lets the view show the corrected value.
                if (ignoreComponentsSmallerThanHeight < 0)
                {
                    ignoreComponentsSmallerThanHeight = 0;
                }

                OnPropertyChanged();
            }
        }

        public const int metricUnits = 0;
        public const int imperialUnits = 1;

        private int heightUnitType;

        /// <summary>
        /// What HeightUnitType holds: 0 shows heights in millimetres, any other value in mils.
        /// </summary>
        public enum HeightType
        {
            Millimetr = 0
        }

        /// <summary>
        /// Read together with the HeightType enum above.
        /// </summary>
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
                OnPropertyChanged();
            }
        }

        private decimal minimalHeightStep;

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
                OnPropertyChanged();
            }
        }

        private bool absoluteAccuracy;

        public bool AbsoluteAccuracy
        {
            get { return absoluteAccuracy; }
            set
            {
                if (value == absoluteAccuracy)
                {
                    return;
                }

                absoluteAccuracy = value;
                OnPropertyChanged();
                // RelativeAccuracy is the negation of this field, so it is announced too.
                OnPropertyChanged("RelativeAccuracy");
            }
        }

        public bool RelativeAccuracy
        {
            get { return !AbsoluteAccuracy; }
            // Routes through AbsoluteAccuracy so both notifications are raised.
            set { AbsoluteAccuracy = !value; }
        }

        /// <summary>
        /// Defaults to false, so ImperialUnits starts as true until a value is assigned.
        /// </summary>
        private bool isMetricUnits;

        public bool MetricUnits
        {
            get { return isMetricUnits; }
            set
            {
                if (value == isMetricUnits)
                {
                    return;
                }

                isMetricUnits = value;
                OnPropertyChanged();
                // ImperialUnits is the negation of this field, so it is announced too.
                OnPropertyChanged("ImperialUnits");
            }
        }

        public bool ImperialUnits
        {
            get { return !MetricUnits; }
            // Routes through MetricUnits so both notifications are raised.
            set { MetricUnits = !value; }
        }

        public bool ShowSmartSketchUpdateSettings
        {
            // Constant true: the smart sketch update setting is always shown.
            get { return true;}
        }
    }
}
