/*
 * Holds the theme's colours and brushes as static properties of one class and fills them at run
 * time from WPF resource dictionaries. LoadResources scans the class by reflection for properties
 * carrying ResourceIdAttribute and groups them by the dictionary path each one names. For each
 * group, GetDictionaryByUri searches the dictionary tree it is given for the dictionary with that
 * Source, and every keyed value found there is copied into its property. The lookup key is the
 * value of a same-named public static field of ResourceKeys when one exists, and otherwise the
 * attribute's own key string. Alongside these sit many older names, each marked obsolete as a
 * compile error, that either read one of the loaded properties on every access or hold a fixed
 * value built once when the class is initialised, so the aliases that read through stay null until
 * LoadResources has run.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Melnotro.Controls.Wpf.Resources
{
    /// <summary>
    /// Static and never instantiated, so every value stored here is shared by all callers in the
    /// AppDomain. Two kinds of member are mixed. Obsolete members carry no ResourceIdAttribute, and
    /// LoadResources filters them out. Attributed members have public setters, and LoadResources
    /// writes them. Reading an obsolete alias before LoadResources has run gives the target's
    /// default value, so any binding or style that reads these members has to be evaluated after
    /// that call.
    /// </summary>
    public static class DynamicResource
    {
        /// <summary>
        /// Obsolete with error set to true, so any compiled C# reference to this member fails the
        /// build instead of producing a warning; reflection can still read it. The brush is built
        /// in the static initialiser from a hex string passed through ColorConverter, and the
        /// returned object is cast to Color. If that string ever failed to parse, the exception
        /// would surface as a TypeInitializationException and make every member of the class
        /// unusable, LoadResources included. The eight-digit form lists alpha first, then red,
        /// green and blue.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush BorderedGlyphBodyBackground { get; } = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF1E1E1E"));

        /// <summary>
        /// The six-digit hex form carries no alpha pair, so ColorConverter yields a fully opaque
        /// colour. Like every initialised property in this class, it is evaluated once, and each
        /// read returns the same SolidColorBrush instance. The brush is not frozen in this code, so
        /// as a DispatcherObject it belongs to whichever thread first caused the class to be
        /// initialised.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush BorderedGlyphBorderBackground { get; } = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFF"));

        /// <summary>
        /// CornerRadius is a struct, so each read hands out a copy of the value set at
        /// initialisation; the single-argument constructor applies a radius of 3 to all four
        /// corners. Several other obsolete radii below hold the same value but are separate
        /// properties, so editing one literal leaves the others unchanged.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius BulletCheckBoxCornerRadius { get; } = new CornerRadius(3);

        /// <summary>
        /// A transparent brush created once at initialisation. Every obsolete property that uses
        /// new SolidColorBrush(Colors.Transparent) creates its own instance, so these properties
        /// are distinct objects even though they paint identically, and none of them changes when
        /// LoadResources assigns new theme values.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonActiveInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius ButtonCornerRadius { get; } = new CornerRadius(3);

        /// <summary>
        /// Of the five button inner borders, the active, disabled and mouse-over ones are fixed
        /// transparent brushes. The normal one reads ControlBorderBrush and the pressed one reads
        /// GroupBackgroundBrush, so only those two follow a theme reload.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonDisabledInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonMouseOverInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// Expression-bodied, so the getter runs on every read and returns whatever
        /// HeaderBackgroundBrush holds at that moment. Before LoadResources assigns
        /// HeaderBackgroundBrush it returns null. After a later LoadResources call with another
        /// dictionary it returns the new brush, because nothing is cached in between.
        /// </summary>
        [Obsolete("Please use StaticResource HeaderBackgroundBrush from Brushes.xaml", true)]
        public static SolidColorBrush PanelBorderBrushActive => HeaderBackgroundBrush;

        /// <summary>
        /// Reads ControlBackgroundHoverBrush on each access. ButtonActiveBackground,
        /// ButtonMouseOverBackground, BreadcrumbMouseOverBackground,
        /// BulletCheckBoxMouseOverBackground, RadioButtonMouseOver, RadioButtonMouseOverBorder and
        /// TokenEditorBodyHoverBrush read the same property, so once it is loaded they all return
        /// one shared object.
        /// </summary>
        [Obsolete("Please use StaticResource ControlBackgroundHoverBrush from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonActiveBackground => ControlBackgroundHoverBrush;

        /// <summary>
        /// Reads ContentControlBrush, as do TextBoxNormalForeground, ButtonForeground, the numeric
        /// up-down foreground and arrow, and several glyph and close-button aliases further down;
        /// one value under that key therefore reaches all of them.
        /// </summary>
        [Obsolete("Please use StaticResource ContentControlBrush from Brushes.xaml", true)]
        public static SolidColorBrush ExpanderNormalForeground => ContentControlBrush;

        /// <summary>
        /// Returns IconBrush on every read. IconBrush starts as null, and the shown code assigns it
        /// only in LoadResources, so anything that reads this alias earlier gets no brush.
        /// </summary>
        [Obsolete("Please use StaticResource IconBrush from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxNormalForeground => IconBrush;

        /// <summary>
        /// Reads the same ContentControlBrush as ExpanderNormalForeground, so the two aliases
        /// always return the same object and change together when LoadResources assigns that
        /// property again.
        /// </summary>
        [Obsolete("Please use StaticResource ContentControlBrush from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxNormalForeground => ContentControlBrush;

        /// <summary>
        /// The check-box glyph inner borders for the active, disabled, mouse-over, normal and
        /// pressed states are all fixed transparent brushes built at initialisation, so none of
        /// them follows a theme reload.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxActiveGlyphInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// PanelBackgroundBrush is read by panel, menu, menu item, context menu, dialog, share
        /// dialog, grid scroll, editor layer name, shape holder and preview aliases, so after
        /// loading they all return the one brush stored under that key.
        /// </summary>
        [Obsolete("Please use StaticResource PanelBackgroundBrush from Brushes.xaml", true)]
        public static SolidColorBrush PanelBackground => PanelBackgroundBrush;

        /// <summary>
        /// Typed LinearGradientBrush because DropdownBackgroundBrush is, unlike the SolidColorBrush
        /// aliases around it, so code that reads it as a SolidColorBrush would not compile. The
        /// entry stored under the DropdownBackgroundBrush key must be a LinearGradientBrush too, or
        /// PropertyInfo.SetValue in LoadResources throws an ArgumentException.
        /// </summary>
        [Obsolete("Please use StaticResource DropdownBackgroundBrush from Brushes.xaml", true)]
        public static LinearGradientBrush ComboBoxNormalBackground => DropdownBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius CheckBoxCornerRadius { get; } = new CornerRadius(3);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxDisabledGlyphInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// A plain double of 0.35. TextBoxGridSelectionOpacity, TextBoxReadOnlySelectionOpacity,
        /// TextBoxSelectionOpacity and VaultExplorerStateOpacity hold the same number, but each is
        /// its own initialised property, so changing this literal does not carry over to them.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double ControlDisabledOpacity { get; } = 0.35;

        /// <summary>
        /// ContentPanelBorderBrush also backs UIPanelInnerBorderBrush, LineEditorPreviewBorder,
        /// LoadingIndicatorBorderBrush and PreferencesSectionHeaderBorderBrush, so panel outer and
        /// inner borders return the same object.
        /// </summary>
        [Obsolete("Please use StaticResource ContentPanelBorderBrush from Brushes.xaml", true)]
        public static SolidColorBrush UIPanelBorderBrush => ContentPanelBorderBrush;

        /// <summary>
        /// GridAlternateRowBackground reads the same ListItemBackgroundSelectedBrush, so the
        /// selected-row and alternate-row aliases yield one object. GridAlternationCount, further
        /// down, is fixed at 0.
        /// </summary>
        [Obsolete("Please use StaticResource ListItemBackgroundSelectedBrush from Brushes.xaml", true)]
        public static SolidColorBrush GridSelectedRowBackground => ListItemBackgroundSelectedBrush;

        /// <summary>
        /// ControlBorderBrush is the property read most often by these aliases. It covers borders
        /// of buttons, combo boxes, grids, text boxes, menus, dialogs, sliders, tabs, tree views
        /// and list views. Once it is loaded they all return that single object, and until then
        /// they all return null.
        /// </summary>
        [Obsolete("Please use StaticResource ControlBorderBrush from Brushes.xaml", true)]
        public static SolidColorBrush ControlNormalBorder => ControlBorderBrush;

        /// <summary>
        /// One of many aliases that read TextBrush. A brush stored under the TextBrush key in
        /// Brushes.xaml therefore reaches labels, panels, menus, grid headers, tabs and tree view
        /// items alike once LoadResources runs.
        /// </summary>
        [Obsolete("Please use StaticResource TextBrush from Brushes.xaml", true)]
        public static SolidColorBrush LabelNormalForeground => TextBrush;

        /// <summary>
        /// The active and mouse-over button backgrounds read the same property, so these two states
        /// return one brush. The pressed state reads ControlBackgroundPressedBrush and the normal
        /// state reads ControlBackgroundBrush.
        /// </summary>
        [Obsolete("Please use StaticResource ControlBackgroundHoverBrush from Brushes.xaml", true)]
        public static SolidColorBrush ButtonActiveBackground => ControlBackgroundHoverBrush;

        /// <summary>
        /// ComboBoxCornerRadius, ComboBoxOpenedCornerRadius and ComboBoxPopUpCornerRadius each hold
        /// a uniform 3 and are initialised independently, so reading any of the three yields an
        /// equal CornerRadius value.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius ComboBoxCornerRadius { get; } = new CornerRadius(3);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxDisabledInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// The single-argument Thickness applies 1 to the left, top, right and bottom sides alike.
        /// It pairs with ComboBoxDropDownInnerBorder, which reads ControlBorderBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static Thickness ComboBoxDropDownInnerBorderThickness { get; } = new Thickness(1);

        /// <summary>
        /// Thickness(0) clears all four sides, so the drop-down popup gets no padding from this
        /// value.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static Thickness ComboBoxDropDownPopUpPadding { get; } = new Thickness(0);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius ComboBoxOpenedCornerRadius { get; } = new CornerRadius(3);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius ComboBoxPopUpCornerRadius { get; } = new CornerRadius(3);

        /// <summary>
        /// The normal check-box glyph foreground reads TitleBrush, while the mouse-over
        /// counterpart, CheckBoxMouseOverGlyphForeground, reads ContentControlBrush, so hovering
        /// switches between two separately loaded keys.
        /// </summary>
        [Obsolete("Please use StaticResource TitleBrush from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxNormalGlyphForeground => TitleBrush;

        /// <summary>
        /// HyperlinkForeground, HyperlinkForegroundMouseOver and HyperlinkDisabledForeground read
        /// LinkBrush, LinkHoverBrush and TextDisabledBrush, so the three link states come from
        /// three separately loaded keys.
        /// </summary>
        [Obsolete("Please use StaticResource LinkBrush from Brushes.xaml", true)]
        public static SolidColorBrush HyperlinkForeground => LinkBrush;

        [Obsolete("Please use StaticResource LinkHoverBrush from Brushes.xaml", true)]
        public static SolidColorBrush HyperlinkForegroundMouseOver => LinkHoverBrush;

        /// <summary>
        /// The only alias in this class that reads CellBorderBrush.
        /// </summary>
        [Obsolete("Please use StaticResource CellBorderBrush from Brushes.xaml", true)]
        public static SolidColorBrush GridDataRowDelimiterBrush => CellBorderBrush;

        /// <summary>
        /// The grid scroll area uses the same PanelBackgroundBrush as panels, so it returns the
        /// same object as PanelBackground.
        /// </summary>
        [Obsolete("Please use StaticResource PanelBackgroundBrush from Brushes.xaml", true)]
        public static SolidColorBrush GridScrollBackground => PanelBackgroundBrush;

        /// <summary>
        /// GroupBackgroundBrush backs the expander, grid group panel, colour-picker drop-down,
        /// loading indicator and vault explorer panel backgrounds, as well as
        /// ButtonPresedInnerBorder.
        /// </summary>
        [Obsolete("Please use StaticResource GroupBackgroundBrush from Brushes.xaml", true)]
        public static SolidColorBrush ExpanderNormalBackground => GroupBackgroundBrush;

        [Obsolete("Please use StaticResource TextBrush from Brushes.xaml", true)]
        public static SolidColorBrush PanelForeground => TextBrush;

        /// <summary>
        /// HeaderBackgroundBrush also backs PanelBorderBrushActive,
        /// PreferencesSectionHeaderBackground, WindowCloseButtonNormalBackground and
        /// WindowNormalBackground, so a caption and a window background return one brush.
        /// </summary>
        [Obsolete("Please use StaticResource HeaderBackgroundBrush from Brushes.xaml", true)]
        public static SolidColorBrush PanelCaptionBackground => HeaderBackgroundBrush;

        [Obsolete("Please use StaticResource GroupBackgroundBrush from Brushes.xaml", true)]
        public static SolidColorBrush GridGroupPanelBackground => GroupBackgroundBrush;

        [Obsolete("Please use StaticResource ControlBorderBrush from Brushes.xaml", true)]
        public static SolidColorBrush GridNormalBorderBrush => ControlBorderBrush;

        [Obsolete("Please use StaticResource ControlBackgroundHoverBrush from Brushes.xaml", true)]
        public static SolidColorBrush ButtonMouseOverBackground => ControlBackgroundHoverBrush;

        /// <summary>
        /// The search watermark reads TextBrush, while TextBoxSearchForeground reads
        /// ContentControlBrush, so watermark text and typed text come from different keys.
        /// </summary>
        [Obsolete("Please use StaticResource TextBrush from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxSearchWatermarkForeground => TextBrush;

        [Obsolete("Please use StaticResource ControlBorderBrush from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxNormalBorder => ControlBorderBrush;

        /// <summary>
        /// The action button foregrounds form a triad. Checked reads LinkPressedBrush. The plain,
        /// selected and selected-checked states read LinkBrush. The mouse-over states read
        /// LinkHoverBrush. PopupEditor text foregrounds further down use the same three keys.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ActionButtonCheckedForeground => LinkPressedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ActionButtonForeground => LinkBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ActionButtonMouseOverForeground => LinkHoverBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ActionButtonSelectedCheckedForeground => LinkBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ActionButtonSelectedForeground => LinkBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ActionButtonSelectedMouseOverForeground => LinkHoverBrush;

        /// <summary>
        /// Active and inactive part pins share ListBackgroundBrush as their background and differ
        /// only in text: ActivePartPinText reads TitleBrush, while InactivePartPinText reads
        /// TextDisabledBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ActivePartPinBackground => ListBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ActivePartPinText => TitleBrush;

        /// <summary>
        /// The normal and selected arrow lines both read InactiveIconBrush, so they return the same
        /// object. Only the highlighted line, which reads ContentControlBlueBrush, differs.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ArrowStyleLineColor => InactiveIconBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ArrowStyleLineHighlightedColor => ContentControlBlueBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ArrowStyleLineSelectedColor => InactiveIconBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush BreadcrumbMouseOverBackground => ControlBackgroundHoverBrush;

        /// <summary>
        /// FocusBorderBrush is read by many active, pressed and hover borders, including
        /// ButtonActiveBorder, ButtonPresedBorder, CheckBoxActiveGlyphBorder,
        /// ComboButtonActiveBorder, ContextMenuHoverBorder, ControlFocusedBrush,
        /// RadioButtonActiveBorder, SliderThumbActiveBorder and TextBoxActiveBorder.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush BulletCheckBoxActiveBorder => FocusBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush BulletCheckBoxMouseOverBackground => ControlBackgroundHoverBrush;

        /// <summary>
        /// The bullet check box uses the same three-way background split as buttons. Normal reads
        /// ControlBackgroundBrush, mouse-over reads ControlBackgroundHoverBrush and pressed reads
        /// ControlBackgroundPressedBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush BulletCheckBoxNormalBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush BulletCheckBoxNormalBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush BulletCheckBoxPresedBackground => ControlBackgroundPressedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonActiveBorder => FocusBorderBrush;

        /// <summary>
        /// The close button fill reads IconBrush, and its mouse-over fill reads
        /// ContentControlBrush, so hovering switches between two loaded keys.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonCloseFill => IconBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonCloseMouseOverFill => ContentControlBrush;

        /// <summary>
        /// The disabled button background, border and foreground read
        /// ControlBackgroundDisabledBrush, ControlBorderDisabledBrush and
        /// ControlContentDisabledBrush. The disabled combo box aliases map onto the same three
        /// properties.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonDisabledBackground => ControlBackgroundDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonDisabledBorder => ControlBorderDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonDisabledForeground => ControlContentDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonForeground => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonMouseOverBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonNormalBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonNormalBorder => ControlBorderBrush;

        /// <summary>
        /// The normal inner border reads the same ControlBorderBrush as ButtonNormalBorder, so
        /// inner and outer borders return one object in this state.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonNormalInnerBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonPresedBackground => ControlBackgroundPressedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonPresedBorder => FocusBorderBrush;

        /// <summary>
        /// Pressed inner border reads GroupBackgroundBrush, the only button inner border that reads
        /// a background property.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonPresedInnerBorder => GroupBackgroundBrush;

        /// <summary>
        /// Reads TextBrush, so the search glyph fill changes together with ordinary text brushes.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ButtonSearchFill => TextBrush;

        /// <summary>
        /// Expression-bodied, so the literal is returned on each read. The int literal 15 converts
        /// to double, and WPF interprets it in device-independent units.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double ChartAxisTitleFontSize => 15;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxActiveGlyphBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxActiveGlyphBorder => FocusBorderBrush;

        /// <summary>
        /// The disabled check box reads TextDisabledBrush for its text, and
        /// ControlBackgroundDisabledBrush and ControlBorderDisabledBrush for its glyph background
        /// and border.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxDisabledForeground => TextDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxDisabledGlyphBackground => ControlBackgroundDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxDisabledGlyphBorder => ControlBorderDisabledBrush;

        /// <summary>
        /// Reads ControlContentDisabledBrush, the same property that ButtonDisabledForeground and
        /// ScrollBarDisabledBackground return, so those aliases yield one object.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxMouseOverGlyphBackground => ControlContentDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxMouseOverGlyphBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxMouseOverGlyphForeground => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxMouseOverGlyphInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// The normal check-box glyph background and border read ControlBackgroundBrush and
        /// ControlBorderBrush, matching the button's normal background and border.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxNormalGlyphBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxNormalGlyphBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxNormalGlyphInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// The pressed glyph background reads ControlBackgroundPressedBrush, and
        /// CheckBoxPressedGlyphBorder reads FocusBorderBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxPressedGlyphBackground => ControlBackgroundPressedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxPressedGlyphBorder => FocusBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CheckBoxPressedGlyphInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// An initialised double of 16. GridColumnHeaderHeight also returns 16, but as an
        /// expression-bodied getter.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double CheckBoxSize { get; } = 16;

        /// <summary>
        /// The colour-picker drop-down background reads GroupBackgroundBrush. Its border and
        /// ColorPickerTileBorder both read ControlBorderBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ColorPickerDropDownColorBackground => GroupBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ColorPickerDropDownColorBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ColorPickerTileBorder => ControlBorderBrush;

        /// <summary>
        /// Comment highlights read LinkBrush, so they change with hyperlink text.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CommentsHighlightForeground => LinkBrush;

        /// <summary>
        /// The assign-to background reads WarningBrush, which OrangeBackgroundBrush,
        /// OrangeTextForegroundBrush and ValidationWarningIconGlyph also return.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CommentsPanelAssignToBackground => WarningBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush CommentsSecondaryForeground => TextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxDisabledBackground => ControlBackgroundDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxDisabledBorder => ControlBorderDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxDisabledForeground => ControlContentDisabledBrush;

        /// <summary>
        /// The drop-down background and drop-down border both read FieldBackgroundBrush, so the
        /// border paints with the same brush object as the area it surrounds.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxDropDownBackground => FieldBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxDropDownBorder => FieldBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxDropDownInnerBorder => ControlBorderBrush;

        /// <summary>
        /// The filter text reads ContentControlBrush, the same property as
        /// ComboBoxDropDownInnerBorder's neighbours among control foregrounds.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxFilterForeground => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static StreamGeometry ComboBoxIcon { get; }

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static StreamGeometry ComboBoxIconOpen { get; }

        /// <summary>
        /// The mouse-over arrow reads ControlBorderBrush, the same property as ComboBoxNormalBorder
        /// and ComboBoxNormalInnerBorder.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxMouseOverArrow => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxNormalBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxNormalInnerBorder => ControlBorderBrush;

        /// <summary>
        /// Selected item background and foreground read ListItemBackgroundSelectedBrush and
        /// ContentItemSelectedBrush. List view, tree view and menu item hover aliases use the same
        /// pairing.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxSelectedItemBackground => ListItemBackgroundSelectedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboBoxSelectedItemForeground => ContentItemSelectedBrush;

        /// <summary>
        /// The combo button's active border reads FocusBorderBrush, while its normal border reads
        /// ControlBorderBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboButtonActiveBorder => FocusBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboButtonNormalBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboButtonNormalCheckStateBevelBorder => ControlBorderBrush;

        /// <summary>
        /// The normal-selected combo button reads AccentBrush for its background,
        /// ControlBorderBrush for its border and ContentItemSelectedBrush for its foreground.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboButtonNormalSelectedBackground => AccentBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboButtonNormalSelectedBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboButtonNormalSelectedForeground => ContentItemSelectedBrush;

        /// <summary>
        /// The normal-unchecked combo button reads ControlBackgroundBrush for its background and
        /// ContentControlBrush for its foreground.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboButtonNormalUncheckedBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ComboButtonNormalUncheckedForeground => ContentControlBrush;

        /// <summary>
        /// Changed connections read SuccessBrush, whether or not they carry the Net suffix, so both
        /// aliases return one object.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ConnectionManagerConnectionChangedColor => SuccessBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ConnectionManagerConnectionChangedNetColor => SuccessBrush;

        /// <summary>
        /// Conflicting connections read ErrorBrush in both variants.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ConnectionManagerConnectionConflictColor => ErrorBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ConnectionManagerConnectionConflictNetColor => ErrorBrush;

        /// <summary>
        /// Typed as a SolidColorBrush despite the Color in its name, and reads TextBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ConnectionManagerPinColor => TextBrush;

        /// <summary>
        /// The context menu background reads PanelBackgroundBrush, its border reads
        /// ControlBorderBrush and its foreground reads TextBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ContextMenuBackground => PanelBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ContextMenuBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ContextMenuCheckBoxBackground => ControlBackgroundBrush;

        /// <summary>
        /// The context menu check box border reads AccentBrush, while its background reads
        /// ControlBackgroundBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ContextMenuCheckBoxBorder => AccentBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ContextMenuForeground => TextBrush;

        /// <summary>
        /// AccentHoverBrush is read here and by EditorLayerActiveLayerContentTopBorderd.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ContextMenuHoverBackground => AccentHoverBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ContextMenuHoverBorder => FocusBorderBrush;

        /// <summary>
        /// Reads InactiveIconBrush, which is also read by the arrow line, panel caption faded,
        /// snippet image, text box blackout and token delete-cross aliases.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ControlFadedGlyphBackground => InactiveIconBrush;

        /// <summary>
        /// The only alias that reads IconOpacity40Brush, which is loaded without a matching colour
        /// property.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ControlFadedWithOpacityGlyphBackground => IconOpacity40Brush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ControlFocusedBrush => FocusBorderBrush;

        /// <summary>
        /// Returns a copy of the FocusBorderColor struct on each read. FocusBorderColor is loaded
        /// from the Colors.xaml group and FocusBorderBrush from the Brushes.xaml group, so this
        /// code does not tie the two together.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static Color ControlFocusedColor => FocusBorderColor;

        /// <summary>
        /// Normal control background, foreground and glyph read ControlBackgroundBrush, TextBrush
        /// and ContentControlBrush, while the selected glyph reads ContentItemSelectedBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ControlNormalBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ControlNormalForeground => TextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ControlNormalGlyphBackground => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ControlSelectedGlyphBackground => ContentItemSelectedBrush;

        /// <summary>
        /// The disabled date picker reads ControlBackgroundDisabledBrush for its background and
        /// TextDisabledBrush for its text, and its normal glyph reads ContentControlBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush DatePickerDisabledBackground => ControlBackgroundDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush DatePickerDisabledForeground => TextDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush DatePickerNormalGlyph => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius DetailsPanelCornerRadius { get; } = new CornerRadius(3);

        /// <summary>
        /// The dialog background reads PanelBackgroundBrush, the dialog border reads
        /// ControlBorderBrush, and the inner border below is a fixed transparent brush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush DialogBackground => PanelBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush DialogBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush DialogInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// This is a two-step chain. GreenIconDoneBackground reads LightGreenBackgroundBrush, which
        /// is itself obsolete and reads SuccessBrush. The reference compiles because an obsolete
        /// member used from inside another obsolete member raises no diagnostic.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GreenIconDoneBackground => LightGreenBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridAlternateRowBackground => ListItemBackgroundSelectedBrush;

        /// <summary>
        /// An int rather than a double, fixed at 0.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static int GridAlternationCount { get; } = 0;

        /// <summary>
        /// GridButtonEditBackground, GridButtonEditBorder and the three mouse-over GridButtonEdit
        /// brushes are five separate transparent instances built at initialisation.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridButtonEditBackground { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridButtonEditBorder { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridButtonEditMouseOverBackground { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridButtonEditMouseOverBorder { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridButtonEditMouseOverInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// The only alias that reads TablePanelBackgroundBrush. The header border and separator
        /// read ControlBorderBrush, and the header foreground reads TextBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridColumnHeaderBackground => TablePanelBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridColumnHeaderBorderBrush => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridColumnHeaderForeground => TextBrush;

        /// <summary>
        /// Expression-bodied, so 16 is returned on each read rather than stored.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double GridColumnHeaderHeight => 16;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridColumnHeaderSeparatorBrush => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridGroupPanelForeground => TextBrush;

        /// <summary>
        /// The group panel highlight border reads ListItemBackgroundSelectedBrush, and its radius,
        /// GridGroupPanelHighlightBorderRadius, is a fixed CornerRadius(0) with square corners.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridGroupPanelHighlightBorder => ListItemBackgroundSelectedBrush;

        /// <summary>
        /// ListBackgroundBrush is read by grid, list view and tree view backgrounds and by both
        /// part-pin backgrounds.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridNormalBackground => ListBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridNormalForeground => TextBrush;

        /// <summary>
        /// CornerRadius(0) gives all four corners a radius of zero.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius GridGroupedColumnCornerRadius { get; } = new CornerRadius(0);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridNormalColumnInnerBorderBrush { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// The only alias that reads SortIconBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridNormalGlyph => SortIconBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius GridGroupPanelHighlightBorderRadius { get; } = new CornerRadius(0);

        /// <summary>
        /// The sub-grid background reads ControlBorderBrush, a border property, so it returns the
        /// same object as the grid border aliases.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridRowSubGridBackground => ControlBorderBrush;

        /// <summary>
        /// ScrollbarControlBackgroundBrush is read by the arrow, by each thumb variant below and by
        /// ScrollBarThumbBackground. The normal, hover and dragging thumb aliases therefore return
        /// one object and show no difference between states.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridScrollArrowBrush => ScrollbarControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static StreamGeometry GridScrollDownArrowGeometry { get; }

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static StreamGeometry GridScrollLeftArrowGeometry { get; }

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static StreamGeometry GridScrollRightArrowGeometry { get; }

        /// <summary>
        /// A fixed double of 14.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double GridScrollSize { get; } = 14;

        /// <summary>
        /// Thickness takes left, top, right and bottom in that order, so (0, 4, 0, 4) leaves 4
        /// above and below the horizontal thumb and nothing at its sides.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static Thickness GridScrollThumbHorizontalMargin { get; } = new Thickness(0, 4, 0, 4);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridScrollThumbVertical1 => ScrollbarControlBackgroundBrush;

        /// <summary>
        /// Two separate thumb radii: the first is a uniform 4 and the second, below, is a uniform
        /// 3.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius GridScrollThumbVerticalCornerRadius1 { get; } = new CornerRadius(4);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius GridScrollThumbVerticalCornerRadius2 { get; } = new CornerRadius(3);

        /// <summary>
        /// (4, 0, 4, 0) is the transpose of the horizontal margin: 4 on the left and right, and
        /// nothing above or below.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static Thickness GridScrollThumbVerticalMargin { get; } = new Thickness(4, 0, 4, 0);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridScrollThumbVertical2 => ScrollbarControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridScrollThumbVerticalDragging1 => ScrollbarControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridScrollThumbVerticalDragging2 => ScrollbarControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridScrollThumbVerticalHover1 => ScrollbarControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridScrollThumbVerticalHover2 => ScrollbarControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static StreamGeometry GridScrollUpArrowGeometry { get; }

        /// <summary>
        /// Reads ContentItemSelectedBrush, which pairs with the ListItemBackgroundSelectedBrush
        /// read by GridSelectedRowBackground.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridSelectedRowForeground => ContentItemSelectedBrush;

        /// <summary>
        /// The splitter and both group-separator borders are fixed transparent brushes. The search
        /// separator borders, further down, read the loaded SeparatorBackgroundBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridSplitterBackground { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GroupSeparatorBorderBottom { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GroupSeparatorBorderTop { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// Reads TextDisabledBrush, which is shared with the check box, date picker, menu, radio
        /// button, text box and toggle disabled foregrounds.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush HyperlinkDisabledForeground => TextDisabledBrush;

        /// <summary>
        /// The dim label reads TitleBrush, not TextBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush DimLabelForeground => TitleBrush;

        /// <summary>
        /// The two shadow brushes are fixed transparent instances, while the matching icon
        /// background aliases read IconBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PCBPrintIconShadowBrush { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PCBPrintLayerIconShadowBrush { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// SubtitleBrush is read here and by StorageManagerTextBoxModifiedBackground.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush LabelShortcutNormalForeground => SubtitleBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush LineEditorPreviewBorder => ContentPanelBorderBrush;

        /// <summary>
        /// The list view background, border and foreground read ListBackgroundBrush,
        /// ControlBorderBrush and TextBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ListViewBackground => ListBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ListViewBorderBrush => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ListViewForeground => TextBrush;

        /// <summary>
        /// A fixed 11. NormalFontSize, PreferencesSectionHeaderFontSize, TextBoxSearchFontSize,
        /// TextBoxSearchWatermarkFontSize, TreeViewItemFontSize and
        /// VaultExplorerMessagePanelFontSize are also 11, each as its own property.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double ListViewItemFontSize { get; } = 11;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ListViewItemForeground => TextBrush;

        /// <summary>
        /// The selected-inactive and selected list view items read the same two properties, so the
        /// aliases return equal brushes whether or not the list has focus.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ListViewSelectedInactiveItemBackground => ListItemBackgroundSelectedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ListViewSelectedInactiveItemForeground => ContentItemSelectedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ListViewSelectedItemBackground => ListItemBackgroundSelectedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ListViewSelectedItemForeground => ContentItemSelectedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush LoadingIndicatorBackground => GroupBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush LoadingIndicatorBorderBrush => ContentPanelBorderBrush;

        /// <summary>
        /// The loading indicator's active and passive icon parts read LoaderAccentBackgroundBrush
        /// and LoaderBackgroundBrush. No other alias reads either property.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush LoadingIndicatorIconActivePartBackground => LoaderAccentBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush LoadingIndicatorIconPassivePartBackground => LoaderBackgroundBrush;

        /// <summary>
        /// The menu background, border, foreground and disabled foreground read
        /// PanelBackgroundBrush, ControlBorderBrush, TextBrush and TextDisabledBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush MenuBackground => PanelBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush MenuBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush MenuDisabledForeground => TextDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush MenuForeground => TextBrush;

        /// <summary>
        /// The menu item, separator and top-level border and background aliases repeat the panel
        /// background and control border pairing.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush MenuItemBackground => PanelBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush MenuItemBorder => ControlBorderBrush;

        /// <summary>
        /// The menu item hover reads the selected-item pair, not the hover brushes, so it matches
        /// the selected list item aliases.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush MenuItemHoverBackground => ListItemBackgroundSelectedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush MenuItemHoverForeground => ContentItemSelectedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush MenuItemSeparatorBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush MenuItemTopLevelBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush MenuItemTopLevelHeaderBackground => PanelBackgroundBrush;

        /// <summary>
        /// Expression-bodied with new, so every read constructs a fresh FontFamily instance, unlike
        /// the initialised properties that return one stored object.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static FontFamily NormalFontFamily => new FontFamily("Segoe UI");

        /// <summary>
        /// Expression-bodied 11, evaluated on each read.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double NormalFontSize => 11;

        /// <summary>
        /// The numeric up-down arrow and foreground read ContentControlBrush. Its background reads
        /// FieldBackgroundBrush, its border ControlBorderBrush, and its disabled background
        /// ControlBackgroundDisabledBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush NumericUpDownArrowBrush => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush NumericUpDownBackground => FieldBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush NumericUpDownBorderBrush => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush NumericUpDownDisabledBackground => ControlBackgroundDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush NumericUpDownForeground => ContentControlBrush;

        /// <summary>
        /// The faded caption reads InactiveIconBrush, and the selected caption background reads
        /// AccentBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PanelCaptionFadedForeground => InactiveIconBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PanelCaptionSelectedBackground => AccentBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PanelPropertiesBackground => PanelBackgroundBrush;

        /// <summary>
        /// The search highlight background and foreground read SearchSelectionBackgroundBrush and
        /// SearchSelectionTextBrush. SchSymbolPreviewBackground also reads the second of these.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PanelPropertiesSearchHighlightBackground => SearchSelectionBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PanelPropertiesSearchHighlightForeground => SearchSelectionTextBrush;

        /// <summary>
        /// Both print icon backgrounds read IconBrush, and the icon border reads
        /// ControlBorderBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PCBPrintIconBackgroundBrush => IconBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PCBPrintIconBorderBrush => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PCBPrintLayerIconBackgroundBrush => IconBrush;

        /// <summary>
        /// The popup editor text states use the link triad: checked reads LinkPressedBrush,
        /// mouse-over reads LinkHoverBrush and normal reads LinkBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PopupEditorCheckedTextForeground => LinkPressedBrush;

        /// <summary>
        /// The drop-down background reads ControlBackgroundBrush and its border reads
        /// ControlBorderBrush, while its inner border is a fixed transparent brush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PopupEditorDropDownBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PopupEditorDropDownBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PopupEditorDropDownInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PopupEditorMouseOverTextForeground => LinkHoverBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PopupEditorTextForeground => LinkBrush;

        /// <summary>
        /// The section header background reads HeaderBackgroundBrush, its border reads
        /// ContentPanelBorderBrush and its foreground reads TitleBrush; its font size is a fixed
        /// 11.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PreferencesSectionHeaderBackground => HeaderBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PreferencesSectionHeaderBorderBrush => ContentPanelBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double PreferencesSectionHeaderFontSize { get; } = 11;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PreferencesSectionHeaderForeground => TitleBrush;

        /// <summary>
        /// The progress bar background and border both read FieldBackgroundBrush, and its
        /// foreground reads AccentBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ProgressBarBackground => FieldBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ProgressBarBorderBrush => FieldBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ProgressBarForeground => AccentBrush;

        /// <summary>
        /// The radio button active border reads FocusBorderBrush, its background reads
        /// ControlBackgroundBrush, and both its normal and pressed borders read ControlBorderBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonActiveBorder => FocusBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonBorderPrssed => ControlBorderBrush;

        /// <summary>
        /// The check mark background, border and pressed border all read ContentControlBrush, so
        /// they return one object.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonCheckMarkBackground => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonCheckMarkBorder => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonCheckMarkPressedBorder => ContentControlBrush;

        /// <summary>
        /// The disabled radio button maps its background, border and text onto the same disabled
        /// properties as the check box.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonDisabledBackground => ControlBackgroundDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonDisabledBorder => ControlBorderDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonDisabledForeground => TextDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonForeground => TextBrush;

        /// <summary>
        /// The mouse-over background and mouse-over border both read ControlBackgroundHoverBrush,
        /// while the mouse-over mark and mark border read ContentControlBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonMouseOver => ControlBackgroundHoverBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonMouseOverBorder => ControlBackgroundHoverBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonMouseOverMark => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonMouseOverMarkBorder => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RadioButtonPressedBackground => ControlBackgroundPressedBrush;

        /// <summary>
        /// The active and plain scroll bar buttons both read ControlBackgroundBrush. The disabled
        /// background reads ControlContentDisabledBrush, and the mouse-over background reads
        /// ScrollbarBackgroundHoverBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ScrollBarActiveButtonBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ScrollBarButtonBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ScrollBarDisabledBackground => ControlContentDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ScrollBarMouseOverBackground => ScrollbarBackgroundHoverBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ScrollBarThumbBackground => ScrollbarControlBackgroundBrush;

        /// <summary>
        /// Both search separator borders read SeparatorBackgroundBrush, the only aliases that do.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SearchSeparatorBorderBottom => SeparatorBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SearchSeparatorBorderTop => SeparatorBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SectionHeaderTitle => TitleBrush;

        /// <summary>
        /// The checked selection filter background reads AccentBrush, its border reads
        /// ControlBlueBorderBrush (the only alias reading that property) and its foreground reads
        /// ContentItemSelectedBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SelectionFilterCheckedBackground => AccentBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SelectionFilterCheckedBorder => ControlBlueBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SelectionFilterCheckedInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SelectionFilterForeground => ContentItemSelectedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ShapeArrowPreviewBackground => ContentControlBrush;

        /// <summary>
        /// SchemePictureBrush is read here and by the interactive routing corner-style fills.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ShapePreviewBackground => SchemePictureBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ShareDialogBackground => PanelBackgroundBrush;

        /// <summary>
        /// The slider glyph reads IconBrush. Both thumb backgrounds read
        /// SliderControlBackgroundBrush, while the thumb borders split into FocusBorderBrush when
        /// active and ControlBorderBrush otherwise.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SliderGlyphBrush => IconBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SliderThumbActiveBackground => SliderControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SliderThumbActiveBorder => FocusBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SliderThumbBackground => SliderControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SliderThumbBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SliderThumbInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// A fixed 10, the only font size of 10 in this class.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double SliderTickAnnotationFontSize { get; } = 10;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SliderTickAnnotationForeground => TextBrush;

        /// <summary>
        /// The slider track background reads FieldBackgroundBrush and its border reads
        /// ControlBorderBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SliderTrackBackground => FieldBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SliderTrackBorder => ControlBorderBrush;

        /// <summary>
        /// The snippet placeholder background reads FieldBackgroundBrush, the image reads
        /// InactiveIconBrush and the text reads IconBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SnippetLoadingImageBackgroundBrush => FieldBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SnippetLoadingImageBrush => InactiveIconBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SnippetLoadingImageTextBrush => IconBrush;

        /// <summary>
        /// The inconsistent-state background and the modified text box foreground both read
        /// ErrorBrush, while the modified background reads SubtitleBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush StorageManagerInconsistentBackground => ErrorBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush StorageManagerLinkIconFill => LinkBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush StorageManagerLinkIconStroke { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush StorageManagerTextBoxModifiedBackground => SubtitleBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush StorageManagerTextBoxModifiedForeground => ErrorBrush;

        /// <summary>
        /// The active tab background reads TabItemBackgroundActiveBrush. Both the control and tab
        /// backgrounds read TabBackgroundBrush, and the hover background reads
        /// ControlBackgroundBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TabControlActiveTabBackground => TabItemBackgroundActiveBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TabControlActiveTabForeground => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TabControlBackground => TabBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TabControlBorder => ControlBorderBrush;

        /// <summary>
        /// With four arguments, CornerRadius takes top-left, top-right, bottom-right and
        /// bottom-left, so (3, 3, 0, 0) rounds only the two upper corners of a tab header.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius TabControlTabHeaderCornerRadius { get; } = new CornerRadius(3, 3, 0, 0);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TabControlForeground => TextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TabControlTabBackground => TabBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TabControlTabForeground => TextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TabControlTabHoverBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TabControlTabHoverForeground => TextBrush;

        /// <summary>
        /// The active and normal text box backgrounds both read FieldBackgroundBrush. Only the
        /// border changes, to FocusBorderBrush, when the box is active.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxActiveBackground => FieldBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxActiveBorder => FocusBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxActiveInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxBlackoutForeground => InactiveIconBrush;

        /// <summary>
        /// The disabled text box reads FieldBackgroundDisabledBrush, the only alias that does,
        /// while the other disabled backgrounds read ControlBackgroundDisabledBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxDisabledBackground => FieldBackgroundDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxDisabledBorder => ControlBorderDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxDisabledForeground => TextDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxDisabledInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// The grid and plain text box selection brushes both read TextSelectionBackgroundBrush.
        /// Their opacities of 0.35 are separate fixed properties.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxGridSelectionBrush => TextSelectionBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double TextBoxGridSelectionOpacity { get; } = 0.35;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxNormalBackground => FieldBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxNormalInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// Read-only text reads TextDisabledBrush, the same property as disabled text.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxReadOnlyForeground => TextDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double TextBoxReadOnlySelectionOpacity { get; } = 0.35;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double TextBoxSearchFontSize { get; } = 11;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxSearchForeground => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double TextBoxSearchWatermarkFontSize { get; } = 11;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TextBoxSelectionBrush => TextSelectionBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double TextBoxSelectionOpacity { get; } = 0.35;

        /// <summary>
        /// The checked toggle reads AccentBrush and the normal toggle reads ControlBackgroundBrush.
        /// The disabled background reads ControlContentDisabledBrush rather than
        /// ControlBackgroundDisabledBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToggleButtonCheckedBackground => AccentBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToggleButtonDisabledBackground => ControlContentDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToggleButtonDisabledBorder => ControlBorderDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToggleButtonDisabledForeground => TextDisabledBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToggleButtonNormalBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToggleButtonNormalBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToggleButtonNormalInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// The token body and its hover read ControlBackgroundBrush and
        /// ControlBackgroundHoverBrush. The delete cross reads InactiveIconBrush and switches to
        /// ContentControlBrush on hover.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TokenEditorBodyBrush => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TokenEditorBodyHoverBrush => ControlBackgroundHoverBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TokenEditorDeleteCrossBrush => InactiveIconBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TokenEditorDeleteCrossHoverBrush => ContentControlBrush;

        /// <summary>
        /// The tooltip background, border and foreground read TooltipBackgroundBrush,
        /// TooltipBorderBrush and TooltipTextBrush, while the tooltip hyperlink reads LinkBrush
        /// rather than TooltipLinkBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToolTipNormalBackground => TooltipBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToolTipNormalBorder => TooltipBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToolTipNormalForeground => TooltipTextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToolTipNormalHyperlinkForeground => LinkBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToolTipNormalInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// The text box inside a tooltip uses the ordinary control pairing: ControlBackgroundBrush,
        /// ControlBorderBrush and ContentControlBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToolTipTextBoxNormalBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToolTipTextBoxNormalBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ToolTipTextBoxNormalForeground => ContentControlBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static CornerRadius ToggleButtonCornerRadius { get; } = new CornerRadius(3);

        /// <summary>
        /// The tree view background reads ListBackgroundBrush, and both its border and
        /// drag-and-drop marker read ControlBorderBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TreeViewBackground => ListBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TreeViewBorderBrush => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TreeViewDragAndDropMarker => ControlBorderBrush;

        /// <summary>
        /// The base tree view foreground reads TitleBrush, while the active, active-hover and hover
        /// variants read TextBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TreeViewForeground => TitleBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TreeViewForegroundActive => TextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TreeViewForegroundActiveHover => TextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TreeViewForegroundHover => TextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double TreeViewItemFontSize { get; } = 11;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TreeViewItemForeground => TextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TreeViewSelectedItemBackground => ListItemBackgroundSelectedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TreeViewSelectedItemForeground => ContentItemSelectedBrush;

        /// <summary>
        /// The off state reads ToggleBackgroundBrush, the only alias that does, and the on state
        /// reads AccentBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TumblrButtonBackgroundOff => ToggleBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TumblrButtonBackgroundOn => AccentBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush TumblrButtonBorderBrush => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush UIPanelInnerBorderBrush => ContentPanelBorderBrush;

        /// <summary>
        /// The disabled and plain undefined-value foregrounds both read UndefinedValueBrush. The
        /// second-variant alias after them reads UndefinedValueForeground2.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush UndefinedValueDisabledForeground => UndefinedValueBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush UndefinedValueeDisabledForeground2 => UndefinedValueForeground2;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush UndefinedValueForeground => UndefinedValueBrush;

        /// <summary>
        /// The validation error background and tooltip background read ValidationErrorBackBrush.
        /// The foreground, icon glyph and tooltip foreground read ErrorBrush. The icon back reads
        /// TextBrush and the tooltip border reads TooltipBorderBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ValidationErrorBackground => ValidationErrorBackBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ValidationErrorForeground => ErrorBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ValidationErrorIconBack => TextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ValidationErrorIconGlyph => ErrorBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ValidationErrorToolTipBackground => ValidationErrorBackBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ValidationErrorToolTipBorder => TooltipBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ValidationErrorToolTipForeground => ErrorBrush;

        /// <summary>
        /// The warning foreground reads WarningTextBrush, and the warning icon glyph reads
        /// WarningBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ValidationWarningForeground => WarningTextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ValidationWarningIconGlyph => WarningBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush VersionControlGridRowSelectedFont => TextBrush;

        /// <summary>
        /// The active and inactive window foregrounds both read TextBrush. The active border reads
        /// ControlBorderBrush, while the inactive border reads WindowBorderInactiveBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowActiveBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowActiveForeground => TextBrush;

        /// <summary>
        /// The active and inactive window buttons both read AccentBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowButtonActiveBackground => AccentBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowButtonInactiveBackground => AccentBrush;

        /// <summary>
        /// The active close-button foreground reads ContentControlBlueBrush. The inactive one reads
        /// IconBrush and its inactive background reads CloseButtonBackgroundInactiveBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowCloseButtonActiveForeground => ContentControlBlueBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowCloseButtonInactiveBackground => CloseButtonBackgroundInactiveBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowCloseButtonInactiveForeground => IconBrush;

        /// <summary>
        /// Both mouse-over close-button backgrounds read CloseButtonBackgroundHoverBrush, whatever
        /// the window state.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowCloseButtonInactiveMouseOverBackground => CloseButtonBackgroundHoverBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowCloseButtonMouseOverBackground => CloseButtonBackgroundHoverBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowCloseButtonNormalBackground => HeaderBackgroundBrush;

        /// <summary>
        /// The inactive window background reads WindowInactiveBackgroundBrush, and the normal
        /// window background reads HeaderBackgroundBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowInactiveBackground => WindowInactiveBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowInactiveBorder => WindowBorderInactiveBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowInactiveForeground => TextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush WindowNormalBackground => HeaderBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush InactivePartPinBackground => ListBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush InactivePartPinText => TextDisabledBrush;

        /// <summary>
        /// The editor layer borders (item top, active item left-right and top, and the general
        /// border) all read ControlBorderBrush. The active layer background reads AccentBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush EditorLayerActiveItemLeftRightBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush EditorLayerActiveItemTopBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush EditorLayerActiveLayerBackground => AccentBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush EditorLayerActiveLayerContentTopBorderd => AccentHoverBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush EditorLayerBorder => ControlBorderBrush;

        /// <summary>
        /// The layer description background reads InnerBorderBrush, the only alias that does. Its
        /// foreground and the layer name foreground read TitleBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush EditorLayerDescriptionBackground => InnerBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush EditorLayerDescriptionForeground => TitleBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush EditorLayerItemTopBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush EditorLayerNameBackground => PanelBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush EditorLayerNameForeground => TitleBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush ErrorTextForeground => ErrorBrush;

        /// <summary>
        /// The grey, green and red backgrounds read the supply-chain grey, green and red brushes,
        /// and GreenTextForegroundBrush reads SuccessBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GrayBackgroundBrush => SupplyChainGrayBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GreenBackgroundBrush => SupplyChainGreenBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GreenTextForegroundBrush => SuccessBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush GridCrosshairHighlightBackground => AccentBrush;

        /// <summary>
        /// The corner-style fill and selected fill both read SchemePictureBrush, and both strokes
        /// read TitleBrush, so selection does not change what these aliases return.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush InteractiveRoutingCornerStyleFill => SchemePictureBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush InteractiveRoutingCornerStyleSelectedFill => SchemePictureBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush InteractiveRoutingCornerStyleSelectedStroke => TitleBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush InteractiveRoutingCornerStyleStroke => TitleBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush InteractiveRoutingWithBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush InteractiveRoutingWithInnerBorder { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// Read by GreenIconDoneBackground, which makes this alias the middle step of a chain that
        /// ends at SuccessBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush LightGreenBackgroundBrush => SuccessBrush;

        /// <summary>
        /// The orange background and the orange text foreground both read WarningBrush, so they
        /// return one object.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush OrangeBackgroundBrush => WarningBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush OrangeTextForegroundBrush => WarningBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PanelPcbFootprintBackground => FieldBackgroundBrush;

        /// <summary>
        /// The only obsolete member here with a setter. It has no initialiser and no
        /// ResourceIdAttribute, so LoadResources passes over it and it stays null unless something
        /// assigns it through reflection.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PanelPcbFootprintLabelForeground { get; set; }

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PanelPcbFootprintTextBlockForeground => TextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PanelShapeHolderBackground => PanelBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PanelShapeTextForeground => TextBrush;

        /// <summary>
        /// The model preview top and bottom both read PanelBackgroundBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PreviewModelBottom => PanelBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush PreviewModelTop => PanelBackgroundBrush;

        /// <summary>
        /// The red background reads SupplyChainRedBrush, while the red text foreground reads
        /// ErrorBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RedBackgroundBrush => SupplyChainRedBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush RedTextForegroundBrush => ErrorBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SchSymbolPreviewBackground => SearchSelectionTextBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SchSymbolPreviewTextForeground => TextBrush;

        /// <summary>
        /// The system rank reads SupplyChainGreenBrush, and the user rank reads
        /// SupplyChainOrangeBrush, the only alias that reads it.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SupplyChainSystemRankBrush => SupplyChainGreenBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush SupplyChainUserRankBrush => SupplyChainOrangeBrush;

        /// <summary>
        /// The lifecycle panel reads ControlBackgroundBrush and the main panel reads
        /// GroupBackgroundBrush, while the panel, selected-panel and separator borders all read
        /// ControlBorderBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush VaultExplorerLifecyclePanelBackground => ControlBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double VaultExplorerMessagePanelFontSize { get; } = 11;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush VaultExplorerPanelBackground => GroupBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush VaultExplorerPanelBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush VaultExplorerSelectedPanelBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush VaultExplorerSeparatorBorder => ControlBorderBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static double VaultExplorerStateOpacity { get; } = 0.35;

        /// <summary>
        /// The pad hole reads TextSelectionBackgroundBrush. The direct line and the disabled shape
        /// symbol fill read ListItemBackgroundSelectedInactiveBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush VisualPadHoleColor => TextSelectionBackgroundBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush VisualPadHoleDirectLineColor => ListItemBackgroundSelectedInactiveBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush VisualShapeLayerDisabledSymbolFill => ListItemBackgroundSelectedInactiveBrush;

        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush VisualShapeLayerSymbolFill => ControlContentDisabledBrush;

        /// <summary>
        /// Reads IconFormBorderBrush, and no other alias reads it. The symbol fill above reads
        /// ControlContentDisabledBrush.
        /// </summary>
        [Obsolete("Please use StaticResource from Brushes.xaml", true)]
        public static SolidColorBrush VisualShapeLayerSymbolStroke => IconFormBorderBrush;

        /// <summary>
        /// Each property from here on carries ResourceIdAttribute with a lookup key and a
        /// dictionary path, and LoadResources assigns it through PropertyInfo.SetValue. The public
        /// setter must therefore stay, because SetValue throws when a property has none. Renaming a
        /// property leaves loading unaffected, while editing the key string changes which entry, or
        /// which ResourceKeys field, is used. Colour properties name Colors.xaml and brush
        /// properties name Brushes.xaml, which gives LoadResources two groups.
        /// </summary>
        [ResourceId("AccentColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color AccentColor { get; set; }

        /// <summary>
        /// AccentBrush and AccentColor are loaded independently from different dictionaries. Any
        /// link between them is made in the XAML, not here. Many aliases above read AccentBrush,
        /// including the checked toggle, progress bar, selected caption, window buttons and
        /// crosshair highlight.
        /// </summary>
        [ResourceId("AccentBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush AccentBrush { get; set; }

        [ResourceId("AccentDisabledBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush AccentDisabledBrush { get; set; }

        [ResourceId("AccentDisabledColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color AccentDisabledColor { get; set; }

        [ResourceId("AccentHoverBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush AccentHoverBrush { get; set; }

        [ResourceId("AccentHoverColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color AccentHoverColor { get; set; }

        /// <summary>
        /// Not every entry comes in a brush and colour pair. AccentOrangeColor has no brush
        /// property here, while RequirementAccentOrangeBrush and IconOpacity40Brush have no colour
        /// property. Each property is loaded on its own, so a missing partner does not affect
        /// loading.
        /// </summary>
        [ResourceId("AccentOrangeColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color AccentOrangeColor { get; set; }

        [ResourceId("AccentPressedBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush AccentPressedBrush { get; set; }

        [ResourceId("AccentPressedColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color AccentPressedColor { get; set; }

        [ResourceId("AccentSecondaryBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush AccentSecondaryBrush { get; set; }

        [ResourceId("AccentSecondaryColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color AccentSecondaryColor { get; set; }

        [ResourceId("AnnotationBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush AnnotationBrush { get; set; }

        [ResourceId("AnnotationColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color AnnotationColor { get; set; }

        /// <summary>
        /// A colour with no brush property alongside it.
        /// </summary>
        [ResourceId("CardAvailableColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color CardAvailableColor { get; set; }

        [ResourceId("CellBorderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush CellBorderBrush { get; set; }

        [ResourceId("CellBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color CellBorderColor { get; set; }

        /// <summary>
        /// The chart entries exist only as Color properties. No obsolete alias reads them, so they
        /// reach consumers only through direct reads after LoadResources.
        /// </summary>
        [ResourceId("ChartAxisColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartAxisColor { get; set; }

        [ResourceId("ChartAxisLabelForegroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartAxisLabelForegroundColor { get; set; }

        [ResourceId("ChartAxisScrollBarBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartAxisScrollBarBorderColor { get; set; }

        [ResourceId("ChartAxisScrollBarGlyphColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartAxisScrollBarGlyphColor { get; set; }

        [ResourceId("ChartAxisScrollBarRepeatButtonBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartAxisScrollBarRepeatButtonBorderColor { get; set; }

        [ResourceId("ChartAxisScrollBarThumbResizerColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartAxisScrollBarThumbResizerColor { get; set; }

        [ResourceId("ChartAxisScrollBarThumbResizerDisabledColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartAxisScrollBarThumbResizerDisabledColor { get; set; }

        [ResourceId("ChartAxisTitleForegroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartAxisTitleForegroundColor { get; set; }

        [ResourceId("ChartConstantLineColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartConstantLineColor { get; set; }

        [ResourceId("ChartConstantLineTitleForegroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartConstantLineTitleForegroundColor { get; set; }

        [ResourceId("ChartCrosshairSeriesLabelBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartCrosshairSeriesLabelBackgroundColor { get; set; }

        [ResourceId("ChartCrosshairSeriesLabelBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartCrosshairSeriesLabelBorderColor { get; set; }

        [ResourceId("ChartCrosshairSeriesLabelBreakShapeOneColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartCrosshairSeriesLabelBreakShapeOneColor { get; set; }

        [ResourceId("ChartCrosshairSeriesLabelBreakShapeTwoColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartCrosshairSeriesLabelBreakShapeTwoColor { get; set; }

        [ResourceId("ChartRangeControlClientGridLineColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartRangeControlClientGridLineColor { get; set; }

        [ResourceId("ChartRangeControlClientViewColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartRangeControlClientViewColor { get; set; }

        [ResourceId("ChartStripColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ChartStripColor { get; set; }

        [ResourceId("CloseButtonBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush CloseButtonBackgroundBrush { get; set; }

        [ResourceId("CloseButtonBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color CloseButtonBackgroundColor { get; set; }

        [ResourceId("CloseButtonBackgroundHoverBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush CloseButtonBackgroundHoverBrush { get; set; }

        [ResourceId("CloseButtonBackgroundHoverColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color CloseButtonBackgroundHoverColor { get; set; }

        [ResourceId("CloseButtonBackgroundInactiveBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush CloseButtonBackgroundInactiveBrush { get; set; }

        [ResourceId("CloseButtonBackgroundInactiveColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color CloseButtonBackgroundInactiveColor { get; set; }

        [ResourceId("ComponentPreviewBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ComponentPreviewBackgroundBrush { get; set; }

        [ResourceId("ComponentPreviewBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ComponentPreviewBackgroundColor { get; set; }

        [ResourceId("ComponentPreviewContentBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ComponentPreviewContentBrush { get; set; }

        [ResourceId("ComponentPreviewContentColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ComponentPreviewContentColor { get; set; }

        [ResourceId("ContainerBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ContainerBackgroundBrush { get; set; }

        [ResourceId("ContainerBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ContainerBackgroundColor { get; set; }

        /// <summary>
        /// ContentControlBlueBrush is read by the highlighted arrow-line alias and the active
        /// close-button foreground.
        /// </summary>
        [ResourceId("ContentControlBlueBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ContentControlBlueBrush { get; set; }

        [ResourceId("ContentControlBlueColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ContentControlBlueColor { get; set; }

        [ResourceId("ContentControlBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ContentControlBrush { get; set; }

        [ResourceId("ContentControlColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ContentControlColor { get; set; }

        [ResourceId("ContentItemSelectedBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ContentItemSelectedBrush { get; set; }

        [ResourceId("ContentItemSelectedColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ContentItemSelectedColor { get; set; }

        [ResourceId("ContentPanelBorderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ContentPanelBorderBrush { get; set; }

        [ResourceId("ContentPanelBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ContentPanelBorderColor { get; set; }

        [ResourceId("ControlBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ControlBackgroundBrush { get; set; }

        [ResourceId("ControlBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ControlBackgroundColor { get; set; }

        [ResourceId("ControlBackgroundDisabledBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ControlBackgroundDisabledBrush { get; set; }

        [ResourceId("ControlBackgroundDisabledColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ControlBackgroundDisabledColor { get; set; }

        [ResourceId("ControlBackgroundHoverBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ControlBackgroundHoverBrush { get; set; }

        [ResourceId("ControlBackgroundHoverColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ControlBackgroundHoverColor { get; set; }

        [ResourceId("ControlBackgroundPressedBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ControlBackgroundPressedBrush { get; set; }

        [ResourceId("ControlBackgroundPressedColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ControlBackgroundPressedColor { get; set; }

        [ResourceId("ControlBlueBorderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ControlBlueBorderBrush { get; set; }
        
        [ResourceId("ControlBlueBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ControlBlueBorderColor { get; set; }

        [ResourceId("ControlBlueContentDisabledBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ControlBlueContentDisabledBrush { get; set; }

        [ResourceId("ControlBlueContentDisabledColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ControlBlueContentDisabledColor { get; set; }

        /// <summary>
        /// The most widely read target of the obsolete aliases. Any value stored under the
        /// ControlBorderBrush key must be a SolidColorBrush, or the load fails at SetValue.
        /// </summary>
        [ResourceId("ControlBorderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ControlBorderBrush { get; set; }

        [ResourceId("ControlBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ControlBorderColor { get; set; }

        [ResourceId("ControlBorderDisabledBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ControlBorderDisabledBrush { get; set; }

        [ResourceId("ControlBorderDisabledColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ControlBorderDisabledColor { get; set; }

        [ResourceId("ControlContentDisabledBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ControlContentDisabledBrush { get; set; }

        [ResourceId("ControlContentDisabledColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ControlContentDisabledColor { get; set; }

        [ResourceId("DialogBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush DialogBackgroundBrush { get; set; }

        [ResourceId("DialogBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color DialogBackgroundColor { get; set; }

        /// <summary>
        /// The only loaded property typed as a LinearGradientBrush. The two colours after it are
        /// separate Color entries, and the two disabled variants are SolidColorBrush properties
        /// numbered 1 and 2.
        /// </summary>
        [ResourceId("DropdownBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static LinearGradientBrush DropdownBackgroundBrush { get; set; }

        [ResourceId("DropdownBackgroundColor1", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color DropdownBackgroundColor1 { get; set; }

        [ResourceId("DropdownBackgroundColor2", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color DropdownBackgroundColor2 { get; set; }

        [ResourceId("DropdownBackgroundDisabledBrush1", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush DropdownBackgroundDisabledBrush1 { get; set; }

        [ResourceId("DropdownBackgroundDisabledColor1", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color DropdownBackgroundDisabledColor1 { get; set; }

        [ResourceId("DropdownBackgroundDisabledBrush2", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush DropdownBackgroundDisabledBrush2 { get; set; }

        [ResourceId("DropdownBackgroundDisabledColor2", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color DropdownBackgroundDisabledColor2 { get; set; }

        [ResourceId("ErrorBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ErrorBrush { get; set; }

        [ResourceId("ErrorColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ErrorColor { get; set; }

        /// <summary>
        /// Here the brush key is ErrorFillBrush but the colour key is ErrorFill, so keys do not
        /// always end in Color. LoadResources looks up exactly the string given.
        /// </summary>
        [ResourceId("ErrorFillBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ErrorFillBrush { get; set; }

        [ResourceId("ErrorFill", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ErrorFill { get; set; }

        [ResourceId("FieldBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush FieldBackgroundBrush { get; set; }

        [ResourceId("FieldBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color FieldBackgroundColor { get; set; }

        [ResourceId("FieldBackgroundDisabledBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush FieldBackgroundDisabledBrush { get; set; }

        [ResourceId("FieldBackgroundDisabledColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color FieldBackgroundDisabledColor { get; set; }

        [ResourceId("FieldBorderHoverBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush FieldBorderHoverBrush { get; set; }

        [ResourceId("FieldBorderHoverColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color FieldBorderHoverColor { get; set; }

        [ResourceId("FocusBorderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush FocusBorderBrush { get; set; }

        [ResourceId("FocusBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color FocusBorderColor { get; set; }

        [ResourceId("GroupBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush GroupBackgroundBrush { get; set; }

        [ResourceId("GroupBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color GroupBackgroundColor { get; set; }

        [ResourceId("HeaderBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush HeaderBackgroundBrush { get; set; }

        [ResourceId("HeaderBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color HeaderBackgroundColor { get; set; }

        [ResourceId("IconBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush IconBrush { get; set; }

        [ResourceId("IconColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color IconColor { get; set; }

        [ResourceId("IconFormBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush IconFormBackgroundBrush { get; set; }

        [ResourceId("IconFormBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color IconFormBackgroundColor { get; set; }

        [ResourceId("IconFormBorderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush IconFormBorderBrush { get; set; }

        [ResourceId("IconFormBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color IconFormBorderColor { get; set; }

        [ResourceId("IconHoverBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush IconHoverBrush { get; set; }

        [ResourceId("IconHoverColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color IconHoverColor { get; set; }

        /// <summary>
        /// Loaded like any other brush, and read only by ControlFadedWithOpacityGlyphBackground.
        /// </summary>
        [ResourceId("IconOpacity40Brush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush IconOpacity40Brush { get; set; }

        [ResourceId("InactiveIconBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush InactiveIconBrush { get; set; }

        [ResourceId("InactiveIconColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color InactiveIconColor { get; set; }

        [ResourceId("InnerBorderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush InnerBorderBrush { get; set; }

        [ResourceId("InnerBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color InnerBorderColor { get; set; }

        [ResourceId("LinkBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush LinkBrush { get; set; }

        [ResourceId("LinkColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color LinkColor { get; set; }

        [ResourceId("LinkHoverBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush LinkHoverBrush { get; set; }

        [ResourceId("LinkHoverColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color LinkHoverColor { get; set; }

        [ResourceId("LinkPressedBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush LinkPressedBrush { get; set; }

        [ResourceId("LinkPressedColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color LinkPressedColor { get; set; }

        [ResourceId("ListBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ListBackgroundBrush { get; set; }

        [ResourceId("ListBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ListBackgroundColor { get; set; }

        [ResourceId("ListItemBackgroundHoverBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ListItemBackgroundHoverBrush { get; set; }

        [ResourceId("ListItemBackgroundHoverColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ListItemBackgroundHoverColor { get; set; }

        [ResourceId("ListItemBackgroundSelectedBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ListItemBackgroundSelectedBrush { get; set; }

        [ResourceId("ListItemBackgroundSelectedColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ListItemBackgroundSelectedColor { get; set; }

        [ResourceId("ListItemBackgroundSelectedInactiveBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ListItemBackgroundSelectedInactiveBrush { get; set; }

        [ResourceId("ListItemBackgroundSelectedInactiveColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ListItemBackgroundSelectedInactiveColor { get; set; }

        [ResourceId("LoaderAccentBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush LoaderAccentBackgroundBrush { get; set; }

        [ResourceId("LoaderAccentBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color LoaderAccentBackgroundColor { get; set; }

        [ResourceId("LoaderBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush LoaderBackgroundBrush { get; set; }

        [ResourceId("LoaderBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color LoaderBackgroundColor { get; set; }

        [ResourceId("PanelBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush PanelBackgroundBrush { get; set; }

        [ResourceId("PanelBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color PanelBackgroundColor { get; set; }

        /// <summary>
        /// Brush and colour names need not match. PanelSelectedItemBackgroundBrush sits beside
        /// PanelItemSelectionBackgroundColor, and each is loaded by its own key.
        /// </summary>
        [ResourceId("PanelSelectedItemBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush PanelSelectedItemBackgroundBrush { get; set; }

        [ResourceId("PanelItemSelectionBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color PanelItemSelectionBackgroundColor { get; set; }

        [ResourceId("PanelSelectedItemBorderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush PanelSelectedItemBorderBrush { get; set; }

        [ResourceId("PanelItemSelectionBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color PanelItemSelectionBorderColor { get; set; }

        [ResourceId("PlaceholderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush PlaceholderBrush { get; set; }

        [ResourceId("PlaceholderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color PlaceholderColor { get; set; }

        /// <summary>
        /// A brush with no colour property alongside it.
        /// </summary>
        [ResourceId("RequirementAccentOrangeBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush RequirementAccentOrangeBrush { get; set; }

        [ResourceId("SchemePictureBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SchemePictureBrush { get; set; }

        [ResourceId("SchemePictureColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SchemePictureColor { get; set; }

        [ResourceId("ScrollbarBackgroundHoverBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ScrollbarBackgroundHoverBrush { get; set; }

        [ResourceId("ScrollbarBackgroundHoverColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ScrollbarBackgroundHoverColor { get; set; }

        [ResourceId("ScrollbarControlBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ScrollbarControlBackgroundBrush { get; set; }

        [ResourceId("ScrollbarControlBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ScrollbarControlBackgroundColor { get; set; }

        [ResourceId("SearchSelectionBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SearchSelectionBackgroundBrush { get; set; }

        [ResourceId("SearchSelectionBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SearchSelectionBackgroundColor { get; set; }

        [ResourceId("SearchSelectionTextBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SearchSelectionTextBrush { get; set; }

        [ResourceId("SearchSelectionTextColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SearchSelectionTextColor { get; set; }

        [ResourceId("SeparatorBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SeparatorBackgroundBrush { get; set; }

        [ResourceId("SeparatorBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SeparatorBackgroundColor { get; set; }

        [ResourceId("SliderControlBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SliderControlBackgroundBrush { get; set; }

        [ResourceId("SliderControlBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SliderControlBackgroundColor { get; set; }

        [ResourceId("SortIconBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SortIconBrush { get; set; }

        [ResourceId("SortIconColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SortIconColor { get; set; }

        [ResourceId("SubtitleBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SubtitleBrush { get; set; }

        [ResourceId("SubtitleColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SubtitleColor { get; set; }

        [ResourceId("SuccessBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SuccessBrush { get; set; }

        [ResourceId("SuccessColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SuccessColor { get; set; }

        [ResourceId("SupplyChainGrayBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SupplyChainGrayBrush { get; set; }

        [ResourceId("SupplyChainGrayColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SupplyChainGrayColor { get; set; }

        [ResourceId("SupplyChainGreenBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SupplyChainGreenBrush { get; set; }

        [ResourceId("SupplyChainGreenColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SupplyChainGreenColor { get; set; }

        [ResourceId("SupplyChainOrangeBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SupplyChainOrangeBrush { get; set; }

        [ResourceId("SupplyChainOrangeColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SupplyChainOrangeColor { get; set; }

        [ResourceId("SupplyChainRedBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush SupplyChainRedBrush { get; set; }

        [ResourceId("SupplyChainRedColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color SupplyChainRedColor { get; set; }

        [ResourceId("TabBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TabBackgroundBrush { get; set; }

        [ResourceId("TabBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TabBackgroundColor { get; set; }

        [ResourceId("TabItemBackgroundActiveBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TabItemBackgroundActiveBrush { get; set; }

        [ResourceId("TabItemBackgroundActiveColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TabItemBackgroundActiveColor { get; set; }

        [ResourceId("TablePanelBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TablePanelBackgroundBrush { get; set; }

        [ResourceId("TablePanelBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TablePanelBackgroundColor { get; set; }

        /// <summary>
        /// TextBrush is read by more aliases than any property except ControlBorderBrush, covering
        /// labels, panels, menus, grids, tabs and tree views.
        /// </summary>
        [ResourceId("TextBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TextBrush { get; set; }

        [ResourceId("TextColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TextColor { get; set; }

        [ResourceId("TextDisabledBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TextDisabledBrush { get; set; }

        [ResourceId("TextDisabledColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TextDisabledColor { get; set; }

        [ResourceId("TextSelectionBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TextSelectionBackgroundBrush { get; set; }

        [ResourceId("TextSelectionBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TextSelectionBackgroundColor { get; set; }

        [ResourceId("TitleBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TitleBrush { get; set; }

        [ResourceId("TitleColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TitleColor { get; set; }

        [ResourceId("ToggleBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ToggleBackgroundBrush { get; set; }

        [ResourceId("ToggleBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ToggleBackgroundColor { get; set; }

        [ResourceId("ToolbarBackgroundSelectedBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ToolbarBackgroundSelectedBrush { get; set; }

        [ResourceId("ToolbarBackgroundSelectedColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ToolbarBackgroundSelectedColor { get; set; }

        [ResourceId("TooltipBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TooltipBackgroundBrush { get; set; }

        [ResourceId("TooltipBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TooltipBackgroundColor { get; set; }

        [ResourceId("TooltipBorderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TooltipBorderBrush { get; set; }

        [ResourceId("TooltipBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TooltipBorderColor { get; set; }

        [ResourceId("TooltipLinkBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TooltipLinkBrush { get; set; }

        [ResourceId("TooltipLinkColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TooltipLinkColor { get; set; }

        [ResourceId("TooltipTextBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TooltipTextBrush { get; set; }

        [ResourceId("TooltipTextColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TooltipTextColor { get; set; }

        [ResourceId("TourBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush TourBackgroundBrush { get; set; }

        [ResourceId("TourBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color TourBackgroundColor { get; set; }

        [ResourceId("UndefinedValueBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush UndefinedValueBrush { get; set; }

        [ResourceId("UndefinedValueColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color UndefinedValueColor { get; set; }

        /// <summary>
        /// The second-variant undefined-value entries use keys of their own: the brushes are keyed
        /// ...Foreground2 and ...DisabledForeground2, and the colours ...Font2 and
        /// ...FontDisabled2.
        /// </summary>
        [ResourceId("UndefinedValueDisabledForeground2", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush UndefinedValueDisabledForeground2 { get; set; }

        [ResourceId("UndefinedValueFontDisabled2", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color UndefinedValueFontDisabled2 { get; set; }

        [ResourceId("UndefinedValueForeground2", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush UndefinedValueForeground2 { get; set; }

        [ResourceId("UndefinedValueFont2", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color UndefinedValueFont2 { get; set; }

        [ResourceId("ValidationErrorBackBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ValidationErrorBackBrush { get; set; }

        [ResourceId("ValidationErrorBack", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ValidationErrorBack { get; set; }

        [ResourceId("ValidationErrorInnerBorderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush ValidationErrorInnerBorderBrush { get; set; }

        [ResourceId("ValidationErrorInnerBorder", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color ValidationErrorInnerBorder { get; set; }
        
        [ResourceId("WarningBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush WarningBrush { get; set; }

        [ResourceId("WarningColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color WarningColor { get; set; }

        [ResourceId("WarningTextBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush WarningTextBrush { get; set; }

        [ResourceId("WarningTextColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color WarningTextColor { get; set; }

        [ResourceId("WhiteBorderBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush WhiteBorderBrush { get; set; }

        [ResourceId("WhiteBorderColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color WhiteBorderColor { get; set; }
        
        [ResourceId("WindowActiveBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush WindowActiveBackgroundBrush { get; set; }

        [ResourceId("WindowActiveBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color WindowActiveBackgroundColor { get; set; }

        [ResourceId("WindowBorderActiveBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush WindowBorderActiveBrush { get; set; }

        [ResourceId("WindowBorderActiveColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color WindowBorderActiveColor { get; set; }

        [ResourceId("WindowBorderInactiveBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush WindowBorderInactiveBrush { get; set; }

        [ResourceId("WindowBorderInactiveColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color WindowBorderInactiveColor { get; set; }

        [ResourceId("WindowInactiveBackgroundBrush", "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml")]
        public static SolidColorBrush WindowInactiveBackgroundBrush { get; set; }

        [ResourceId("WindowInactiveBackgroundColor", "/Melnotro.Controls.Wpf;component/Resources/Colors.xaml")]
        public static Color WindowInactiveBackgroundColor { get; set; }

        /// <summary>
        /// Fills every ResourceIdAttribute property from the dictionaries reachable from the given
        /// root. For each distinct path, it finds the one dictionary whose Source matches, then
        /// assigns each property in that group from its key. Both Colors.xaml and Brushes.xaml must
        /// already sit in the tree, directly or as merged dictionaries. A failure part-way leaves
        /// earlier properties assigned and later ones unchanged. Calling it again with another root
        /// overwrites the values, and the expression-bodied aliases follow at once.
        /// </summary>
        public static void LoadResources(ResourceDictionary dictionary)
        {
            // GetProperties with Public and Static also returns the obsolete members. They carry
            // no ResourceIdAttribute, so the Where drops them. If a property carried more than one
            // such attribute, FirstOrDefault would keep only the first. ToList materialises the
            // query so that the grouping below enumerates a fixed list.
            var tuples = typeof(DynamicResource).GetProperties(BindingFlags.Public | BindingFlags.Static)
                                                          .Select(propertyInfo => new { property = propertyInfo, propertyAttr = propertyInfo.GetCustomAttributes(typeof(ResourceIdAttribute), true).FirstOrDefault() as ResourceIdAttribute })
                                                          .Where(arg => arg.propertyAttr != null)
                                                          .ToList();
            
            // GroupBy uses the default ordinal, case-sensitive string comparison on
            // ResourceLocator. With the attributes in this class it yields exactly two groups, one
            // per xaml path. Two paths that differed only in case would form separate groups but
            // still resolve to the same dictionary, because GetDictionaryByUri ignores case. The
            // group order follows reflection order, which has no guaranteed sequence, but each
            // property is assigned independently, so order does not change the result.
            var dict = tuples.GroupBy(arg => arg.propertyAttr.ResourceLocator, arg => arg);

            foreach (var resourceToLoad in dict)
            {
                // Resolved once per group rather than once per property. If no dictionary in the
                // tree has a matching Source, d is null and the indexer on it throws a
                // NullReferenceException at the first property of the group.
                var d = GetDictionaryByUri(dictionary, resourceToLoad.Key);
                foreach (var tuple in resourceToLoad)
                {
                    ResourceIdAttribute resourceIdAttribute = tuple.propertyAttr;
                    if (resourceIdAttribute != null)
                    {
                        // Looks for a public static field of ResourceKeys whose name equals the
                        // key string exactly. Const fields count, since they are static fields. A
                        // property of that name is not found by GetField. If the attribute's key
                        // were null, GetField would throw an ArgumentNullException before the null
                        // check below.
                        FieldInfo fInfo = typeof(ResourceKeys).GetField(resourceIdAttribute.Key, BindingFlags.Public | BindingFlags.Static);
                        // A static field is read with a null target. When no field matches, the
                        // key string itself becomes the resource key. For example, a field named
                        // AccentBrush would supply whatever object it holds as the key; without
                        // one, the plain string "AccentBrush" is used.
                        object key = fInfo != null ? fInfo.GetValue(null) : resourceIdAttribute.Key;

                        // Given the fallback above, key is null only when the ResourceKeys field
                        // exists but holds null.
                        if (key != null)
                        {
                            // The ResourceDictionary indexer also searches d's own merged
                            // dictionaries, and it returns null for a missing key rather than
                            // throwing, so a brush property with an absent key ends up null. A
                            // value whose type does not match the property, for example a
                            // SolidColorBrush stored where a LinearGradientBrush is expected,
                            // makes SetValue throw an ArgumentException.
                            tuple.property.SetValue(null, d[key]);
                        }
                        else
                        {
                            // Thrown in the middle of the loops, so properties handled earlier, in
                            // this group or in a group already processed, keep their new values.
                            throw new System.Exception("Error loading the resource:" + resourceIdAttribute.Key);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first, pre-order search of a dictionary tree. The root is tested first, then each
        /// merged dictionary in collection order, each with its own merged dictionaries, before
        /// moving on to the next sibling. The first match wins, so a match nested inside the first
        /// merged dictionary beats a direct match in the second. It returns null when nothing
        /// matches, and LoadResources does not check for that. The recursion is as deep as the
        /// merge nesting.
        /// </summary>
        private static ResourceDictionary GetDictionaryByUri(ResourceDictionary dictionary, string uri)
        {
            // Only an absolute Source can match. AbsolutePath keeps the part after the authority,
            // which is why locators take the form
            // "/Melnotro.Controls.Wpf;component/Resources/Brushes.xaml". The comparison ignores
            // case. A dictionary with a null or relative Source is skipped, but its merged
            // dictionaries are still searched.
            if (dictionary.Source != null && dictionary.Source.IsAbsoluteUri && string.Equals(dictionary.Source.AbsolutePath, uri, StringComparison.OrdinalIgnoreCase))
            {
                return dictionary;
            }

            // Reached when this dictionary has no Source, a relative one or a different path. Its
            // own keys are then ignored for this locator, and only its merged dictionaries are
            // searched.
            foreach (var mergedDictionary in dictionary.MergedDictionaries)
            {
                // Each recursive call applies the same Source test, so a match can sit at any
                // merge depth.
                var foundDictionary = GetDictionaryByUri(mergedDictionary, uri);
                if (foundDictionary != null)
                {
                    // Returns at once, so later siblings are not searched even if one of them also
                    // has the same Source.
                    return foundDictionary;
                }
            }

            // Null propagates up through every level, and LoadResources receives it only when no
            // dictionary at any depth matched.
            return null;
        }
    }
}
