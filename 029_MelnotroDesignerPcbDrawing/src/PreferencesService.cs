/*
 * Stores the PCB drawing preferences in the host's server options, using the server and section
 * "PcbDrawing", and exposes each one as a typed property. Nothing is cached: every getter opens a
 * fresh reader and every setter a fresh writer, so a value written through one instance is seen at
 * once by any other reader. Booleans, ints and doubles map straight onto the store; colours are
 * kept either as "R,G,B" strings or as packed ARGB ints, enums as ints, and the hatching pattern
 * as a serialized string. Only the component display setters raise PropertyChanged. The
 * mouse-wheel modifiers are read-only and come from a different server's mouse configuration
 * sections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Media;
using System.Xml.XPath;
using Melnotro.Common;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Primitives;
using DXP;
using WpfColor = System.Windows.Media.Color;
using WpfColors = System.Windows.Media.Colors;
namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// Wrapper around DXP preferences that provides strongly-typed preferences settings
/// and raises events when specific prefs are changed.
/// </summary>
[Export(typeof(IPreferencesService))]
internal class PreferencesService : IPreferencesService, INotifyPropertyChanged
{
    #region Keys

    /// <summary>
    /// The text of each constant is the key under which the value is stored, so renaming a constant
    /// here changes the stored key and earlier values are no longer found.
    /// </summary>
    internal static class Keys
    {
        /// <summary>
        /// Written by UpdateSavedVersion and read by GetSavedVersion; it is kept in the same
        /// section as the preferences themselves.
        /// </summary>
        public const string Version = nameof(Version);
        public const string GridVisible = nameof(GridVisible);
        public const string GridSize = nameof(GridSize);
        public const string GridMultiplier = nameof(GridMultiplier);
        public const string GridColor = nameof(GridColor);

        public const string SnapEnabled = nameof(SnapEnabled);
        public const string SnapToGrid = nameof(SnapToGrid);
        public const string Gap = nameof(Gap);
        public const string Offset = nameof(Offset);
        public const string ValuePrecision = nameof(ValuePrecision);
        public const string TolerancePrecision = nameof(TolerancePrecision);
        public const string ExtensionLineWidth = nameof(ExtensionLineWidth);
        public const string DimensionLineWidth = nameof(DimensionLineWidth);
        public const string DualUints = nameof(DualUints);
        public const string ShowUnits = nameof(ShowUnits);
        public const string TextFont = nameof(TextFont);

        /// <summary>
        /// Each composite key is dotted, e.g. "ComponentDisplaySettings.ShowComponent", and is
        /// built from nameof, so renaming ComponentDisplaySettings or one of its members silently
        /// changes the key.
        /// </summary>
        public const string ComponentDisplaySettingsShowComponent = nameof(ComponentDisplaySettings) + "." + nameof(ComponentDisplaySettings.ShowComponent);
        public const string ComponentDisplaySettingsColor = nameof(ComponentDisplaySettings) + "." + nameof(ComponentDisplaySettings.Color);
        public const string ComponentDisplaySettingsGeometrySource = nameof(ComponentDisplaySettings) + ".GeometrySource"; // the stored key (OldRegistryKeys), not the property name ComponentGeometrySource
        public const string ComponentDisplaySettingsReferenceMarkerDisplayMode = nameof(ComponentDisplaySettings) + "." + nameof(ComponentDisplaySettings.ReferenceMarkerDisplayMode);

        public const string ComponentDisplaySettingsShowDesignator = nameof(ComponentDisplaySettings) + "." + nameof(ComponentDisplaySettings.ShowDesignator);
        public const string ComponentDisplaySettingsDesignatorColor = nameof(ComponentDisplaySettings) + "." + nameof(ComponentDisplaySettings.DesignatorColor);
        public const string ComponentDisplaySettingsDesignatorLocation = nameof(ComponentDisplaySettings) + "." + nameof(ComponentDisplaySettings.DesignatorLocation);
        public const string ComponentDisplaySettingsHatchingPattern = nameof(ComponentDisplaySettings) + "." + nameof(ComponentDisplaySettings.HatchingPattern);

        public const string SheetPropertyScope = nameof(SheetPropertyScope);
    }

    /// <summary>
    /// Boolean flags read inside each mouse configuration section of the system server, one per
    /// modifier key.
    /// </summary>
    private static class SystemPreferencesKeys
    {
        public const string CtrlKeyPressed = nameof(CtrlKeyPressed);
        public const string ShiftKeyPressed = nameof(ShiftKeyPressed);
        public const string AltKeyPressed = nameof(AltKeyPressed);
    }

    #endregion

    #region Static Fields

    /// <summary>
    /// Written as the Version value and also used as the fallback when no Version key exists, so a
    /// store that was never stamped reads back as version 1.
    /// </summary>
    public const int CurrentVersion = 1;

    /// <summary>
    /// The server name and the section path share the same text; every reader and writer for this
    /// class's own keys uses this pair.
    /// </summary>
    private const string ServerName = "PcbDrawing";
    private const string SectionPath = "PcbDrawing";

    #endregion

    #region Private Fields

    /// <summary>
    /// Filled in by MEF composition; GridSizeDefault dereferences it, so GridSize must not be read
    /// before the import has been satisfied.
    /// </summary>
    [Import]
    private IMeasurementUnitsService measurementUnitsService;

    #endregion

    #region Defaults

    public bool GridVisibleDefault => true;
    /// <summary>
    /// Five millimetres, converted to points by the imported units service, so the default depends
    /// on that service's conversion.
    /// </summary>
    public double GridSizeDefault => measurementUnitsService.MmsToPoints(5);
    public int GridMultiplierDefault => 2;
    /// <summary>
    /// Light grey, which SetColorValue would store as the string "240,240,240".
    /// </summary>
    public WpfColor GridColorDefault => WpfColor.FromRgb(240, 240, 240);

    public bool SnapEnabledDefault => false;
    public string DocumentTemplatesLocationDefault { get; set; }
    public bool SnapToGridDefault => true;

    public bool ComponentDisplayShowComponentDefault => true;
    public WpfColor ComponentDisplayColorDefault => Colors.Black;

    public ComponentGeometrySource ComponentDisplayGeometrySourceDefault => ComponentGeometrySource.Default;

    public ReferenceMarkerDisplayMode ComponentDisplayReferenceMarkerDisplayModeDefault =>
        ReferenceMarkerDisplayMode.None;

    public bool ComponentDisplayShowDesignatorDefault => true;
    public WpfColor ComponentDisplayDesignatorColorDefault => Colors.Black;

    public DesignatorLocation ComponentDisplayDesignatorLocationDefault => DesignatorLocation.CenterFit;
    /// <summary>
    /// Each read calls Clone on the shared RenderingDefaults pattern instead of returning that
    /// instance itself.
    /// </summary>
    public FillStyle ComponentDisplayHatchingPatternDefault => RenderingDefaults.DefaultComponentHatchingPattern.Clone();

    #endregion

    #region Preference Member

    /// <summary>
    /// The default is handed to the reader together with the key; the typed getters and setters
    /// below all follow this same reader/writer pattern.
    /// </summary>
    private string GetStringValue(string key, string defaultValue = null)
    {
        var reader = Utils.ServerOptionsReader(ServerName);
        string sectionPath = SectionPath;
        return reader.ReadString(sectionPath, key, defaultValue);
    }

    private void SetStringValue(string key, string value)
    {
        var writer = Utils.ServerOptionsWriter(ServerName);
        string sectionPath = SectionPath;
        writer.WriteString(sectionPath, key, value);
        // Only string-backed settings (grid colour, hatching pattern, templates location) stamp the Version key.
        // Boolean, int and double setters leave it unchanged.
        UpdateSavedVersion();
    }

    private bool GetBooleanValue(string key, bool defaultValue = false)
    {
        var reader = Utils.ServerOptionsReader(ServerName);
        string sectionPath = SectionPath;
        return reader.ReadBoolean(sectionPath, key, defaultValue);
    }

    private void SetBooleanValue(string key, bool value)
    {
        var writer = Utils.ServerOptionsWriter(ServerName);
        string sectionPath = SectionPath;
        writer.WriteBoolean(sectionPath, key, value);
    }

    private int GetIntValue(string key, int defaultValue = 0)
    {
        var reader = Utils.ServerOptionsReader(ServerName);
        string sectionPath = SectionPath;
        return reader.ReadInteger(sectionPath, key, defaultValue);
    }

    /// <summary>
    /// Gets the saved iprefs version. Some iprefs in the stack frame pref contents should give proper values if firstly saved.
    /// This version is used to determine whether should the saved iprefs be trusted.
    /// </summary>
    /// <returns>The saved iprefs version.</returns>
    private int GetSavedVersion()
    {
        var reader = Utils.ServerOptionsReader(ServerName);
        string sectionPath = SectionPath;
        return reader.ReadInteger(sectionPath, Keys.Version, CurrentVersion);
    }

    /// <summary>
    /// Updates the saved iprefs version. <see cref="CurrentVersion"/> is the latest version, if the saved iprefs version is less than <see cref="CurrentVersion"/>, we should update iprefs to the latest version.
    /// </summary>
    private void UpdateSavedVersion()
    {
        var writer = Utils.ServerOptionsWriter(ServerName);
        string sectionPath = SectionPath;
        writer.WriteInteger(sectionPath, Keys.Version, CurrentVersion);
    }

    private void SetIntValue(string key, int value)
    {
        var writer = Utils.ServerOptionsWriter(ServerName);
        string sectionPath = SectionPath;
        writer.WriteInteger(sectionPath, key, value);
    }

    private double GetDoubleValue(string key, double defaultValue = 0.0)
    {
        var reader = Utils.ServerOptionsReader(ServerName);
        string sectionPath = SectionPath;
        return reader.ReadDouble(sectionPath, key, defaultValue);
    }

    private void SetDoubleValue(string key, double value)
    {
        var writer = Utils.ServerOptionsWriter(ServerName);
        string sectionPath = SectionPath;
        writer.WriteDouble(sectionPath, key, value);
    }

    /// <summary>
    /// Only red, green and blue are written, so alpha is lost: a colour stored this way reads back
    /// through ParseColor as fully opaque.
    /// </summary>
    private string GetColorString(WpfColor color)
    {
        return $"{color.R},{color.G},{color.B}";
    }

    /// <summary>
    /// Example: " 240, 240,240 " is trimmed and split into three parts, each parsed by int.Parse
    /// (which accepts surrounding spaces), giving RGB(240,240,240). Parts after the third are
    /// ignored; fewer than three parts throw IndexOutOfRangeException and non-numeric text throws
    /// FormatException.
    /// </summary>
    private WpfColor ParseColor(string str)
    {
        var comps = str.Trim().Split(',');
        return WpfColor.FromRgb((byte)int.Parse(comps[0]), (byte)int.Parse(comps[1]), (byte)int.Parse(comps[2]));
    }

    /// <summary>
    /// The fallback is converted into the same "R,G,B" text form before it reaches the reader, so
    /// ParseColor handles stored and default values alike; a null default means black.
    /// </summary>
    private WpfColor GetColorValue(string key, WpfColor? defaultValue = null)
    {
        var defaultColor = GetColorString(defaultValue ?? WpfColors.Black);
        var colorString = GetStringValue(key, defaultColor);
        return ParseColor(colorString);
    }

    private void SetColorValue(string key, WpfColor value)
    {
        SetStringValue(key, GetColorString(value));
    }

    #endregion

    /// <summary>
    /// The grid and snap properties raise no PropertyChanged, so listeners must re-read them to see
    /// changes.
    /// </summary>
    public bool GridVisible
    {
        get => GetBooleanValue(Keys.GridVisible, GridVisibleDefault);
        set => SetBooleanValue(Keys.GridVisible, value);
    }

    public double GridSize
    {
        get => GetDoubleValue(Keys.GridSize, GridSizeDefault);
        set => SetDoubleValue(Keys.GridSize, value);
    }

    public int GridMultiplier
    {
        get => GetIntValue(Keys.GridMultiplier, GridMultiplierDefault);
        set => SetIntValue(Keys.GridMultiplier, value);
    }

    public WpfColor GridColor
    {
        get => GetColorValue(Keys.GridColor, GridColorDefault);
        set => SetColorValue(Keys.GridColor, value);
    }

    public bool SnapEnabled
    {
        get => GetBooleanValue(Keys.SnapEnabled, SnapEnabledDefault);
        set => SetBooleanValue(Keys.SnapEnabled, value);
    }

    /// <summary>
    /// Gets or sets the document templates location.
    /// </summary>
    /// <value>
    /// The document templates location.
    /// </value>
    public string DocumentTemplatesLocation
    {
        // The folder chosen on the templates options page (or migrated from the registry) is kept
        // under this key; until one is stored the host's template path is used, an empty string,
        // never null, when the workspace, its preferences or the template path is missing.
        get => GetStringValue(nameof(DocumentTemplatesLocation),
            GlobalVars.DXPWorkSpace?.DM_Preferences()?.GetTemplatePath()?.ToString() ?? string.Empty);
        set => SetStringValue(nameof(DocumentTemplatesLocation), value);
    }

    public bool SnapToGrid
    {
        get => GetBooleanValue(Keys.SnapToGrid, SnapToGridDefault);
        set => SetBooleanValue(Keys.SnapToGrid, value);
    }

    #region Component Display

    #region  Show Component

    public bool ComponentDisplayShowComponent
    {
        get => GetBooleanValue(Keys.ComponentDisplaySettingsShowComponent, ComponentDisplayShowComponentDefault);
        set
        {
            SetBooleanValue(Keys.ComponentDisplaySettingsShowComponent, value);
            // Raised after the write; because getters read the store directly, a handler that
            // reads the property back sees the new value.
            OnPropertyChanged();
        }
    }

    #endregion

    #region  Color

    public WpfColor ComponentDisplayColor
    {
        // Unlike GridColor, this colour is stored as a packed System.Drawing ARGB int rather than
        // "R,G,B" text. That keeps alpha, and since it goes through SetIntValue, writing it does
        // not stamp the Version key.
        get => System.Drawing.Color.FromArgb(GetIntValue(Keys.ComponentDisplaySettingsColor, ComponentDisplayColorDefault.ToDrawingColor().ToArgb()))
            .ToWpfColor();
        set
        {
            SetIntValue(Keys.ComponentDisplaySettingsColor, value.ToDrawingColor().ToArgb());
            OnPropertyChanged();
        }
    }

    #endregion

    #region  GeometrySource

    public ComponentGeometrySource ComponentDisplayGeometrySource
    {
        // The stored int is cast straight to the enum, so a number that matches no member is
        // returned as-is without any check or fallback.
        get => (ComponentGeometrySource)GetIntValue(Keys.ComponentDisplaySettingsGeometrySource,
            (int)ComponentDisplayGeometrySourceDefault);
        set
        {
            SetIntValue(Keys.ComponentDisplaySettingsGeometrySource, (int)value);
            OnPropertyChanged();
        }
    }

    #endregion

    #region  ReferenceMarkerDisplayMode

    public ReferenceMarkerDisplayMode ComponentDisplayReferenceMarkerDisplayMode
    {
        get => (ReferenceMarkerDisplayMode)GetIntValue(Keys.ComponentDisplaySettingsReferenceMarkerDisplayMode,
            (int)ComponentDisplayReferenceMarkerDisplayModeDefault);
        set
        {
            SetIntValue(Keys.ComponentDisplaySettingsReferenceMarkerDisplayMode, (int)value);
            OnPropertyChanged();
        }
    }

    #endregion

    #region  ShowDesignator

    public bool ComponentDisplayShowDesignator
    {
        get => GetBooleanValue(Keys.ComponentDisplaySettingsShowDesignator, ComponentDisplayShowDesignatorDefault);
        set
        {
            SetBooleanValue(Keys.ComponentDisplaySettingsShowDesignator, value);
            OnPropertyChanged();
        }
    }

    #endregion

    #region  DesignatorColor

    public WpfColor ComponentDisplayDesignatorColor
    {
        // Read and stored the same way as ComponentDisplayColor: a packed ARGB int converted back
        // into a WPF colour.
        get => System.Drawing.Color.FromArgb(GetIntValue(Keys.ComponentDisplaySettingsDesignatorColor,
                ComponentDisplayDesignatorColorDefault.ToDrawingColor().ToArgb()))
            .ToWpfColor();
        set
        {
            SetIntValue(Keys.ComponentDisplaySettingsDesignatorColor, value.ToDrawingColor().ToArgb());
            OnPropertyChanged();
        }
    }

    #endregion

    #region  DesignatorLocation

    public DesignatorLocation ComponentDisplayDesignatorLocation
    {
        get => (DesignatorLocation)GetIntValue(Keys.ComponentDisplaySettingsDesignatorLocation,
            (int)ComponentDisplayDesignatorLocationDefault);
        set
        {
            SetIntValue(Keys.ComponentDisplaySettingsDesignatorLocation, (int)value);
            OnPropertyChanged();
        }
    }

    #endregion

    #region  HatchingPattern

    public FillStyle ComponentDisplayHatchingPattern
    {
        // The default pattern is serialized with format argument 1 to act as the fallback string.
        // The stored or fallback text is then deserialized with the saved Version, so the version
        // stamped by SetStringValue travels with the data.
        get => (FillStyle)PreferencesStringSerializer.DeSerializeObject(
                GetStringValue(Keys.ComponentDisplaySettingsHatchingPattern,
                    PreferencesStringSerializer.SerializeObject(ComponentDisplayHatchingPatternDefault, 1)),
                typeof(FillStyle), GetSavedVersion());
        set
        {
            // Serialized with the same format argument as the getter's fallback; SetStringValue
            // then stamps the Version key with CurrentVersion.
            SetStringValue(Keys.ComponentDisplaySettingsHatchingPattern,
                PreferencesStringSerializer.SerializeObject(value, 1));
            OnPropertyChanged();
        }
    }

    #endregion

    #endregion

    /// <summary>
    /// Exposed as IEnumerable over a list that starts empty and to which this class adds nothing.
    /// </summary>
    public IEnumerable<NoteElementItem> NoteElementDictionary => noteElementDictionary;
    private List<NoteElementItem> noteElementDictionary = new();

    #region System Preferences

    /// <summary>
    /// System preferences are read from this other server and are never written by this class.
    /// </summary>
    private const string SystemPreferencesServer = "AdvPCB";

    /// <summary>
    /// Each section name joins "MouseConfiguration" and the action name with a dot, matching the
    /// dotted style of this class's own keys.
    /// </summary>
    private const string SystemPreferencesMouseZoomSection = "MouseConfiguration" + "." + "Zoom Main Window";
    private const string SystemPreferencesMouseVerticalScrollSection = "MouseConfiguration" + "." + "Vertical Scroll";
    private const string SystemPreferencesMouseHorizontalScrollSection = "MouseConfiguration" + "." + "Horizontal Scroll";
   
    /// <summary>
    /// Returns false only when the section is missing, so the caller applies its own default. If
    /// the section exists, the flags are ORed together, e.g. Ctrl and Shift set gives Control |
    /// Shift, and a section with all three flags false returns true with None, overriding the
    /// caller's default.
    /// </summary>
    private bool GetModifiers(string section, out System.Windows.Forms.Keys modifier)
    {
        modifier = System.Windows.Forms.Keys.None;
        IOptionsReader optionsReader = Utils.ServerOptionsReader(SystemPreferencesServer);
        if (optionsReader.SectionExists(section))
        {
            if (optionsReader.ReadBoolean(section, SystemPreferencesKeys.CtrlKeyPressed, false))
                modifier |= System.Windows.Forms.Keys.Control;
            if (optionsReader.ReadBoolean(section, SystemPreferencesKeys.ShiftKeyPressed, false))
                modifier |= System.Windows.Forms.Keys.Shift;
            if (optionsReader.ReadBoolean(section, SystemPreferencesKeys.AltKeyPressed, false))
                modifier |= System.Windows.Forms.Keys.Alt;

            return true;
        }

        return false;
    }
    /// <summary>
    /// Gets the modify key --Zoom--for mouse moving.
    /// </summary>
    /// <value>
    /// The modify key for mouse moving.
    /// </value>
    public System.Windows.Forms.Keys MouseWheelZoomModifier
    {
        // The Control fallback applies only when the zoom section is absent; a present section
        // with no flags set yields None.
        get
        {
            //defaultly set Ctrl + MouseMove as zoom command;
            if (!GetModifiers(SystemPreferencesMouseZoomSection, out var modifier))
                modifier = System.Windows.Forms.Keys.Control;
            return modifier;
        }
    }

    /// <summary>
    /// Gets the modify key for vertical scroll.
    /// </summary>
    /// <value>
    /// The modify key for vertical scroll.
    /// </value>
    public System.Windows.Forms.Keys MouseWheelVerticalScrollModifier
    {
        // The fallback equals the out value GetModifiers starts with, so an absent section and a
        // section with no flags set both give None.
        get
        {
            //defaultly set none modifier key as vertical scroll command;
            if (!GetModifiers(SystemPreferencesMouseVerticalScrollSection, out var modifier))
                modifier = System.Windows.Forms.Keys.None;
            return modifier;
        }
    }
    /// <summary>
    /// Gets or sets the sheet property scope.
    /// </summary>
    /// <value>
    /// The sheet property scope.
    /// </value>
    public SheetPropertyApplicationScope SheetPropertyScope
    {
        // Falls back to whichever SheetPropertyApplicationScope member has the value 0; like the
        // other enum getters, the stored int is cast without a range check.
        get => (SheetPropertyApplicationScope)GetIntValue(Keys.SheetPropertyScope, 0);
        set => SetIntValue(Keys.SheetPropertyScope, ((int)value));
    }


    /// <summary>
    /// Gets the modify key for horizontal scroll.
    /// </summary>
    /// <value>
    /// The modify key for horizontal scroll.
    /// </value>
    public System.Windows.Forms.Keys MouseWheelHorizontalScrollModifier
    {
        // The Shift fallback applies only when the horizontal-scroll section is missing from the
        // system server.
        get
        {
            //defaultly set Shift + MouseMove as Horizontal Scroll command;
            if (!GetModifiers(SystemPreferencesMouseHorizontalScrollSection, out var modifier))
                modifier = System.Windows.Forms.Keys.Shift;
            return modifier;
        }
    }

    #endregion

    #region INotifyPropertyChanged Implementation

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// CallerMemberName fills in the calling property's name, e.g.
    /// "ComponentDisplayDesignatorLocation", when a setter calls this with no argument.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion
}
