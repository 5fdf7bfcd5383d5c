/*
 * Defines the static WPF resource keys that controls and dictionaries use to find themed brushes,
 * images, styles, sizes and templates. Nearly every member is a ComponentResourceKey built from
 * typeof(ResourceKeys) and a string id. WPF treats two such keys as equal when the type and the id
 * match, so two fields with the same id select the same resource. A long run of keys is marked
 * Obsolete with error set to true, so any C# reference to them stops the build, but the key
 * objects are still created at runtime. Five keys also carry a numeric index, and GetKeyByDxpIndex
 * maps an index back to its key through a table it builds by reflection on its first call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace Melnotro.Controls.Wpf.Resources;
#pragma warning disable CS0618 // Type or member is obsolete
/// <summary>
/// Static holder, so keys are read as ResourceKeys.Name from C# or through x:Static from XAML.
/// Every key passes typeof(ResourceKeys) as its type argument, which ties the lookup to this
/// class's assembly. A lookup matches on the id string, not on the field name, so renaming a field
/// is harmless while editing an id string stops every existing lookup that uses the old id.
/// </summary>
public static class ResourceKeys
{
    /// <summary>
    /// Index-to-key table, null until the first GetKeyByDxpIndex call fills it; no shown code
    /// assigns it again after that. The table is keyed by each key's DxpIndex, so with the five
    /// OutputMedium fields declared below it holds exactly the entries 277, 278, 279, 280 and 281.
    /// </summary>
    private static IReadOnlyDictionary<int, ComponentResourceKeyWithDxpIndex> DxpIndexesDictionary { get; set; }

    /// <summary>
    /// Builds the table by reflection rather than from a written list, so any new public static
    /// field of type ComponentResourceKeyWithDxpIndex is picked up with no edit here. Private and
    /// instance fields are not scanned, and properties are not scanned either. The type test is
    /// exact equality, so a field declared as ComponentResourceKey, or as a type derived from this
    /// one, is skipped. This is why the hundreds of plain ComponentResourceKey fields never enter
    /// the table. GetValue(null) works because every field read here is static.
    /// </summary>
    private static void InitializeDxpIndexesDictionary()
    {
        // ToDictionary throws ArgumentException when two fields report the same DxpIndex, and the
        // assignment is then never reached. The property stays null, so each later lookup repeats
        // the build and throws again. Any new indexed key therefore needs an index that is not yet
        // taken, for example 282 rather than 277. The ReadOnlyDictionary wrapper is the only
        // holder of the built Dictionary, so the table cannot be changed after it is stored.
        DxpIndexesDictionary =
            new ReadOnlyDictionary<int, ComponentResourceKeyWithDxpIndex>(
                typeof(ResourceKeys)
                    .GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public)
                    .Where(fieldInfo => fieldInfo.FieldType == typeof(ComponentResourceKeyWithDxpIndex))
                    .Select(fieldInfo => (ComponentResourceKeyWithDxpIndex)fieldInfo.GetValue(null))
                    .ToDictionary(componentResourceKey => componentResourceKey.DxpIndex)
            );
    }

    /// <summary>
    /// Returns the key whose DxpIndex equals index. For example, 278 yields OutputMediumPdf and 281
    /// yields OutputMediumMultiMedia, while 276 or 282 find nothing because only 277 through 281
    /// are present. The table is built on demand here, so the first call pays the reflection cost.
    /// An exception from a duplicate index also surfaces from this method rather than at type load.
    /// </summary>
    public static ComponentResourceKeyWithDxpIndex? GetKeyByDxpIndex(int index)
    {
        // The property is null only before the first successful build, so in normal use the
        // reflection scan runs once and later calls go straight to the lookup.
        if (DxpIndexesDictionary == null)
            InitializeDxpIndexesDictionary();
        if (DxpIndexesDictionary != null)
        {
            // The boolean result of TryGetValue is discarded. On a miss, resKey is left at its
            // default value and that value is returned, so callers detect an unknown index by
            // inspecting the result rather than by catching an exception.
            DxpIndexesDictionary.TryGetValue(index, out var resKey);
            return resKey;
        }

        return null;
    }

    #region legacy Resources

    [Obsolete("Please use StaticResource PanelBackgroundBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelPropertiesBackgroundKey = new (
        typeof(ResourceKeys),
        "PanelPropertiesBackgroundKey"
    );

    /// <summary>
    /// ControlBackgroundBrush is also the named replacement for GridSplitterBackgroundKey and
    /// ButtonActiveBackgroundKey further down. Three separate old keys therefore point to one new
    /// brush.
    /// </summary>
    [Obsolete("Please use StaticResource ControlBackgroundBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridAlternateRowBackgroundKey = new (
        typeof(ResourceKeys),
        "GridAlternateRowBackgroundKey"
    );

    /// <summary>
    /// Unlike its neighbours, this message names no replacement resource, so code still using this
    /// count has no substitute key to move to.
    /// </summary>
    [Obsolete("Please do not use this resource", true)]
    public static readonly ComponentResourceKey GridAlternationCountKey = new (
        typeof(ResourceKeys),
        "GridAlternationCountKey"
    );

    /// <summary>
    /// TitleBrush is also the replacement named for TextBoxNormalForegroundKey, so both old
    /// foreground keys lead to the same brush.
    /// </summary>
    [Obsolete("Please use StaticResource TitleBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ControlNormalForegroundKey = new (
        typeof(ResourceKeys),
        "ControlNormalForegroundKey"
    );

    /// <summary>
    /// The message names LinkBrush. The later LinkForegroundKey, HyperlinkForegroundMouseOverKey
    /// and HyperlinkDisabledForegroundKey have separate ids and only point to Brushes.xaml in
    /// general.
    /// </summary>
    [Obsolete("Please use StaticResource LinkBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey HyperlinkForegroundKey = new (
        typeof(ResourceKeys),
        "HyperlinkForegroundKey"
    );

    /// <summary>
    /// Same replacement as ControlNormalForegroundKey, so moving both callers to TitleBrush gives
    /// them one shared colour.
    /// </summary>
    [Obsolete("Please use StaticResource TitleBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxNormalForegroundKey = new (
        typeof(ResourceKeys),
        "TextBoxNormalForegroundKey"
    );

    /// <summary>
    /// The font family key, and the font size key just below it, are withdrawn with no replacement
    /// named, unlike the brush keys around them.
    /// </summary>
    [Obsolete("Please do not use this resource", true)]
    public static readonly ComponentResourceKey NormalFontFamilyKey = new (typeof(ResourceKeys), "NormalFontFamilyKey");

    [Obsolete("Please do not use this resource", true)]
    public static readonly ComponentResourceKey NormalFontSizeKey = new (typeof(ResourceKeys), "NormalFontSizeKey");

    /// <summary>
    /// PanelBackgroundBrush is named here and also for PanelPropertiesBackgroundKey at the top of
    /// the region.
    /// </summary>
    [Obsolete("Please use StaticResource PanelBackgroundBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelBackgroundKey = new (typeof(ResourceKeys), "PanelBackgroundKey");

    /// <summary>
    /// Same ControlBackgroundBrush target as GridAlternateRowBackgroundKey and
    /// ButtonActiveBackgroundKey.
    /// </summary>
    [Obsolete("Please use StaticResource ControlBackgroundBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridSplitterBackgroundKey = new (
        typeof(ResourceKeys),
        "GridSplitterBackgroundKey"
    );

    /// <summary>
    /// WindowInactiveBackgroundBrush is the named target. The generic block later has a
    /// WindowInactiveBackgroundKey whose id differs from this one, so the two keys select different
    /// resources even though their purposes overlap.
    /// </summary>
    [Obsolete("Please use StaticResource WindowInactiveBackgroundBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowCloseButtonInactiveBackgroundKey = new (
        typeof(ResourceKeys),
        "WindowCloseButtonInactiveBackgroundKey"
    );

    /// <summary>
    /// The third old key sent to ControlBackgroundBrush, alongside GridAlternateRowBackgroundKey
    /// and GridSplitterBackgroundKey.
    /// </summary>
    [Obsolete("Please use StaticResource ControlBackgroundBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonActiveBackgroundKey = new (
        typeof(ResourceKeys),
        "ButtonActiveBackgroundKey"
    );

    /// <summary>
    /// ControlBorderBrush is the replacement. The inactive window border key in the generic block
    /// has its own id and is a separate key.
    /// </summary>
    [Obsolete("Please use StaticResource ControlBorderBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowActiveBorderKey = new (
        typeof(ResourceKeys),
        "WindowActiveBorderKey"
    );

    /// <summary>
    /// TextDisableBrush is the replacement here and for TextBoxBlackoutForegroundKey at the end of
    /// the region.
    /// </summary>
    [Obsolete("Please use StaticResource TextDisableBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxDisabledForegroundKey = new (
        typeof(ResourceKeys),
        "TextBoxDisabledForegroundKey"
    );

    /// <summary>
    /// ListBackgroundBrush replaces the list view background. The other ListView keys further down
    /// have their own ids and point to Brushes.xaml only in general.
    /// </summary>
    [Obsolete("Please use StaticResource ListBackgroundBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ListViewBackgroundKey = new (
        typeof(ResourceKeys),
        "ListViewBackgroundKey"
    );

    /// <summary>
    /// Same TextDisableBrush target as TextBoxDisabledForegroundKey, so the two old foregrounds end
    /// up identical.
    /// </summary>
    [Obsolete("Please use StaticResource TextDisableBrush from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxBlackoutForegroundKey = new (
        typeof(ResourceKeys),
        "TextBoxBlackoutForegroundKey"
    );

    #endregion

    /// <summary>
    /// From here to the indexed keys, each Obsolete message mentions only Brushes.xaml, so a
    /// replacement has to be found by purpose rather than by a name in the message. These keys
    /// still use error set to true, so C# references fail to build exactly as in the legacy region,
    /// even though that region marker does not enclose them. Each id equals its field name unless a
    /// comment on the field says otherwise.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ChartAxisTitleFontSizeKey = new (typeof(ResourceKeys), "ChartAxisTitleFontSizeKey");
    /// <summary>
    /// Control-wide keys: a border and background for the normal look, then glyph backgrounds in
    /// normal, faded, faded-with-opacity and selected variants, then disabled opacity and focus
    /// colour and brush. Each id repeats its field name.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ControlNormalBorderKey = new (typeof(ResourceKeys), "ControlNormalBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ControlNormalBackgroundKey = new (typeof(ResourceKeys), "ControlNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ControlNormalGlyphBackgroundKey = new (typeof(ResourceKeys), "ControlNormalGlyphBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ControlFadedGlyphBackgroundKey = new (typeof(ResourceKeys), "ControlFadedGlyphBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ControlFadedWithOpacityGlyphBackgroundKey = new (typeof(ResourceKeys), "ControlFadedWithOpacityGlyphBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ControlSelectedGlyphBackgroundKey = new (typeof(ResourceKeys), "ControlSelectedGlyphBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ControlDisabledOpacityKey = new (typeof(ResourceKeys), "ControlDisabledOpacityKey");
    /// <summary>
    /// The focus colour and the focus brush have distinct ids, so a resource stored under one is
    /// never returned for the other.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ControlFocusedColorKey = new (typeof(ResourceKeys), "ControlFocusedColorKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ControlFocusedBrushKey = new (typeof(ResourceKeys), "ControlFocusedBrushKey");
    /// <summary>
    /// Close and search button fills, with the close button also having a mouse-over fill under its
    /// own id. A hover fill therefore needs its own resource entry and does not fall back to the
    /// plain fill.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonCloseFillKey = new (typeof(ResourceKeys), "ButtonCloseFillKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonCloseMouseOverFillKey = new (typeof(ResourceKeys), "ButtonCloseMouseOverFillKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonSearchFillKey = new (typeof(ResourceKeys), "ButtonSearchFillKey");
    /// <summary>
    /// Four foreground keys for undefined values: two normal and two disabled variants. Each id is
    /// the field name copied character for character, so XAML must use the same spelling to match.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey UndefinedValueForegroundKey = new (typeof(ResourceKeys), "UndefinedValueForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey UndefinedValueForeground2Key = new (typeof(ResourceKeys), "UndefinedValueForeground2Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey UndefinedValueDisabledForegroundKey = new (typeof(ResourceKeys), "UndefinedValueDisabledForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey UndefinedValueeDisabledForeground2Key = new (typeof(ResourceKeys), "UndefinedValueeDisabledForeground2Key");
    /// <summary>
    /// Preview backgrounds for a plain shape and for an arrow shape are separate keys, so each can
    /// differ without affecting the other.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ShapePreviewBackgroundKey = new (typeof(ResourceKeys), "ShapePreviewBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ShapeArrowPreviewBackgroundKey = new (typeof(ResourceKeys), "ShapeArrowPreviewBackgroundKey");
    /// <summary>
    /// BulletCheckBox family: normal border and background, mouse-over and pressed backgrounds,
    /// active border, disabled background, foreground and border, and a corner radius. Each id
    /// equals its field name exactly, including its spelling, which lookups must repeat.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BulletCheckBoxNormalBorderKey = new (typeof(ResourceKeys), "BulletCheckBoxNormalBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BulletCheckBoxNormalBackgroundKey = new (typeof(ResourceKeys), "BulletCheckBoxNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BulletCheckBoxMouseOverBackgroundKey = new (typeof(ResourceKeys), "BulletCheckBoxMouseOverBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BulletCheckBoxPresedBackgroundKey = new (typeof(ResourceKeys), "BulletCheckBoxPresedBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BulletCheckBoxActiveBorderKey = new (typeof(ResourceKeys), "BulletCheckBoxActiveBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BulletCheckBoxDisabledBackgroundKey = new (typeof(ResourceKeys), "BulletCheckBoxDisabledBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BulletCheckBoxDisabledForegroundKey = new (typeof(ResourceKeys), "BulletCheckBoxDisabledForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BulletCheckBoxDisabledBorderKey = new (typeof(ResourceKeys), "BulletCheckBoxDisabledBorderKey");
    /// <summary>
    /// The corner-radius key sits among brush keys under the same Brushes.xaml message; the message
    /// wording does not change with the kind of value the key names.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BulletCheckBoxCornerRadiusKey = new (typeof(ResourceKeys), "BulletCheckBoxCornerRadiusKey");
    /// <summary>
    /// NumericUpDown family: arrow brush, foreground, background, border brush and a disabled
    /// background. The arrow glyph keys for this control are separate, non-obsolete fields near the
    /// end of the class.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey NumericUpDownArrowBrushKey = new (typeof(ResourceKeys), "NumericUpDownArrowBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey NumericUpDownForegroundKey = new (typeof(ResourceKeys), "NumericUpDownForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey NumericUpDownBackgroundKey = new (typeof(ResourceKeys), "NumericUpDownBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey NumericUpDownBorderBrushKey = new (typeof(ResourceKeys), "NumericUpDownBorderBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey NumericUpDownDisabledBackgroundKey = new (typeof(ResourceKeys), "NumericUpDownDisabledBackgroundKey");
    /// <summary>
    /// TextBox family in three states, normal, active and disabled, each with a border, background
    /// and inner border. The family also covers selection, read-only, search and grid variants.
    /// Each id equals its field name.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxNormalBorderKey = new (typeof(ResourceKeys), "TextBoxNormalBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxNormalBackgroundKey = new (typeof(ResourceKeys), "TextBoxNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxNormalInnerBorderKey = new (typeof(ResourceKeys), "TextBoxNormalInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxActiveBackgroundKey = new (typeof(ResourceKeys), "TextBoxActiveBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxActiveBorderKey = new (typeof(ResourceKeys), "TextBoxActiveBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxActiveInnerBorderKey = new (typeof(ResourceKeys), "TextBoxActiveInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxDisabledBorderKey = new (typeof(ResourceKeys), "TextBoxDisabledBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxDisabledBackgroundKey = new (typeof(ResourceKeys), "TextBoxDisabledBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxDisabledInnerBorderKey = new (typeof(ResourceKeys), "TextBoxDisabledInnerBorderKey");
    /// <summary>
    /// The selection brush and selection opacity are split into two keys, and read-only and grid
    /// text boxes repeat the pair with their own ids. The three selection looks can therefore be
    /// themed independently.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxSelectionBrushKey = new (typeof(ResourceKeys), "TextBoxSelectionBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxSelectionOpacityKey = new (typeof(ResourceKeys), "TextBoxSelectionOpacityKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxReadOnlyForegroundKey = new (typeof(ResourceKeys), "TextBoxReadOnlyForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxReadOnlySelectionOpacityKey = new (typeof(ResourceKeys), "TextBoxReadOnlySelectionOpacityKey");
    /// <summary>
    /// Search text box keys cover the foreground, a select-button fill, font sizes for text and
    /// watermark, and a watermark foreground. The text size and the watermark size are separate
    /// ids.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxSearchForegroundKey = new (typeof(ResourceKeys), "TextBoxSearchForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxSearchSelectButtonBackgroundFillKey = new (typeof(ResourceKeys), "TextBoxSearchSelectButtonBackgroundFillKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxSearchFontSizeKey = new (typeof(ResourceKeys), "TextBoxSearchFontSizeKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxSearchWatermarkFontSizeKey = new (typeof(ResourceKeys), "TextBoxSearchWatermarkFontSizeKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxSearchWatermarkForegroundKey = new (typeof(ResourceKeys), "TextBoxSearchWatermarkForegroundKey");
    /// <summary>
    /// Grid text box selection brush and opacity, distinct from the general TextBox selection pair
    /// above.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxGridSelectionBrushKey = new (typeof(ResourceKeys), "TextBoxGridSelectionBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextBoxGridSelectionOpacityKey = new (typeof(ResourceKeys), "TextBoxGridSelectionOpacityKey");
    /// <summary>
    /// CheckBox family: foreground and glyph keys for normal, mouse-over, active, pressed and
    /// disabled states. Most states have border, inner border and background variants, and the
    /// glyph foreground exists for the normal and mouse-over states. Each id equals its field name.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxNormalForegroundKey = new (typeof(ResourceKeys), "CheckBoxNormalForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxNormalGlyphBorderKey = new (typeof(ResourceKeys), "CheckBoxNormalGlyphBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxNormalGlyphInnerBorderKey = new (typeof(ResourceKeys), "CheckBoxNormalGlyphInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxNormalGlyphBackgroundKey = new (typeof(ResourceKeys), "CheckBoxNormalGlyphBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxNormalGlyphForegroundKey = new (typeof(ResourceKeys), "CheckBoxNormalGlyphForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxMouseOverGlyphBackgroundKey = new (typeof(ResourceKeys), "CheckBoxMouseOverGlyphBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxMouseOverGlyphBorderKey = new (typeof(ResourceKeys), "CheckBoxMouseOverGlyphBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxMouseOverGlyphInnerBorderKey = new (typeof(ResourceKeys), "CheckBoxMouseOverGlyphInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxActiveGlyphBackgroundKey = new (typeof(ResourceKeys), "CheckBoxActiveGlyphBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxActiveGlyphBorderKey = new (typeof(ResourceKeys), "CheckBoxActiveGlyphBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxActiveGlyphInnerBorderKey = new (typeof(ResourceKeys), "CheckBoxActiveGlyphInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxPressedGlyphBackgroundKey = new (typeof(ResourceKeys), "CheckBoxPressedGlyphBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxPressedGlyphBorderKey = new (typeof(ResourceKeys), "CheckBoxPressedGlyphBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxPressedGlyphInnerBorderKey = new (typeof(ResourceKeys), "CheckBoxPressedGlyphInnerBorderKey");
    /// <summary>
    /// Corner radius and size for the check box glyph come after the state brushes but share the
    /// same obsolete message.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxCornerRadiusKey = new (typeof(ResourceKeys), "CheckBoxCornerRadiusKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxSizeKey = new (typeof(ResourceKeys), "CheckBoxSizeKey");
    /// <summary>
    /// Mouse-over glyph foreground is declared after the size key, apart from the other mouse-over
    /// keys. Declaration order has no effect because every key is independent.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxMouseOverGlyphForegroundKey = new (typeof(ResourceKeys), "CheckBoxMouseOverGlyphForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxDisabledForegroundKey = new (typeof(ResourceKeys), "CheckBoxDisabledForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxDisabledGlyphBackgroundKey = new (typeof(ResourceKeys), "CheckBoxDisabledGlyphBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxDisabledGlyphBorderKey = new (typeof(ResourceKeys), "CheckBoxDisabledGlyphBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CheckBoxDisabledGlyphInnerBorderKey = new (typeof(ResourceKeys), "CheckBoxDisabledGlyphInnerBorderKey");
    /// <summary>
    /// ToolTip keys: a normal foreground, hyperlink foreground, background, border and inner
    /// border. The text box inside a tooltip has its own foreground, background and border keys.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToolTipNormalForegroundKey = new (typeof(ResourceKeys), "ToolTipNormalForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToolTipNormalHyperlinkForegroundKey = new (typeof(ResourceKeys), "ToolTipNormalHyperlinkForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToolTipNormalBackgroundKey = new (typeof(ResourceKeys), "ToolTipNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToolTipNormalBorderKey = new (typeof(ResourceKeys), "ToolTipNormalBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToolTipNormalInnerBorderKey = new (typeof(ResourceKeys), "ToolTipNormalInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToolTipTextBoxNormalForegroundKey = new (typeof(ResourceKeys), "ToolTipTextBoxNormalForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToolTipTextBoxNormalBackgroundKey = new (typeof(ResourceKeys), "ToolTipTextBoxNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToolTipTextBoxNormalBorderKey = new (typeof(ResourceKeys), "ToolTipTextBoxNormalBorderKey");
    /// <summary>
    /// Label foreground; LabelShortcutNormalForegroundKey further down has its own id and is not an
    /// alias of this key.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey LabelNormalForegroundKey = new (typeof(ResourceKeys), "LabelNormalForegroundKey");
    /// <summary>
    /// Separators are drawn with separate top and bottom border keys, for group separators and for
    /// search separators alike.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GroupSeparatorBorderTopKey = new (typeof(ResourceKeys), "GroupSeparatorBorderTopKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GroupSeparatorBorderBottomKey = new (typeof(ResourceKeys), "GroupSeparatorBorderBottomKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SearchSeparatorBorderTopKey = new (typeof(ResourceKeys), "SearchSeparatorBorderTopKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SearchSeparatorBorderBottomKey = new (typeof(ResourceKeys), "SearchSeparatorBorderBottomKey");
    /// <summary>
    /// ComboBox family: drop-down background, border, inner border, inner border thickness and
    /// popup padding, then normal and disabled looks. It also holds selected-item colours, three
    /// corner radii, closed and open icons, a filter foreground and a mouse-over arrow. Each id
    /// equals its field name.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxDropDownBackgroundKey = new (typeof(ResourceKeys), "ComboBoxDropDownBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxDropDownBorderKey = new (typeof(ResourceKeys), "ComboBoxDropDownBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxDropDownInnerBorderKey = new (typeof(ResourceKeys), "ComboBoxDropDownInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxDropDownInnerBorderThicknessKey = new (typeof(ResourceKeys), "ComboBoxDropDownInnerBorderThicknessKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxDropDownPopUpPaddingKey = new (typeof(ResourceKeys), "ComboBoxDropDownPopUpPaddingKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxNormalBackgroundKey = new (typeof(ResourceKeys), "ComboBoxNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxNormalBorderKey = new (typeof(ResourceKeys), "ComboBoxNormalBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxNormalInnerBorderKey = new (typeof(ResourceKeys), "ComboBoxNormalInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxDisabledBackgroundKey = new (typeof(ResourceKeys), "ComboBoxDisabledBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxDisabledBorderKey = new (typeof(ResourceKeys), "ComboBoxDisabledBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxDisabledInnerBorderKey = new (typeof(ResourceKeys), "ComboBoxDisabledInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxDisabledForegroundKey = new (typeof(ResourceKeys), "ComboBoxDisabledForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxSelectedItemBackgroundKey = new (typeof(ResourceKeys), "ComboBoxSelectedItemBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxSelectedItemForegroundKey = new (typeof(ResourceKeys), "ComboBoxSelectedItemForegroundKey");
    /// <summary>
    /// Three corner-radius keys (control, popup and opened) are separate ids, so the opened shape
    /// can differ from the closed one.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxCornerRadiusKey = new (typeof(ResourceKeys), "ComboBoxCornerRadiusKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxPopUpCornerRadiusKey = new (typeof(ResourceKeys), "ComboBoxPopUpCornerRadiusKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxOpenedCornerRadiusKey = new (typeof(ResourceKeys), "ComboBoxOpenedCornerRadiusKey");
    /// <summary>
    /// Icon keys exist for the closed and the open state under distinct ids.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxIconKey = new (typeof(ResourceKeys), "ComboBoxIconKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxIconOpenKey = new (typeof(ResourceKeys), "ComboBoxIconOpenKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxFilterForegroundKey = new (typeof(ResourceKeys), "ComboBoxFilterForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboBoxMouseOverArrowKey = new (typeof(ResourceKeys), "ComboBoxMouseOverArrowKey");
    /// <summary>
    /// TokenEditor keys: body and delete-cross brushes, each with a separate hover key.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TokenEditorBodyBrushKey = new (typeof(ResourceKeys), "TokenEditorBodyBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TokenEditorBodyHoverBrushKey = new (typeof(ResourceKeys), "TokenEditorBodyHoverBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TokenEditorDeleteCrossBrushKey = new (typeof(ResourceKeys), "TokenEditorDeleteCrossBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TokenEditorDeleteCrossHoverBrushKey = new (typeof(ResourceKeys), "TokenEditorDeleteCrossHoverBrushKey");
    /// <summary>
    /// ComboButton family: normal unchecked, normal selected, check-state bevel and symbol fills,
    /// then disabled checked and unchecked, then active border. Each id equals its field name.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonNormalBorderKey = new (typeof(ResourceKeys), "ComboButtonNormalBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonNormalUncheckedBackgroundKey = new (typeof(ResourceKeys), "ComboButtonNormalUncheckedBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonNormalUncheckedForegroundKey = new (typeof(ResourceKeys), "ComboButtonNormalUncheckedForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonNormalCheckStateBevelBorderKey = new (typeof(ResourceKeys), "ComboButtonNormalCheckStateBevelBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonNormalSymbolFillKey = new (typeof(ResourceKeys), "ComboButtonNormalSymbolFillKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonNormalSelectedBackgroundKey = new (typeof(ResourceKeys), "ComboButtonNormalSelectedBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonNormalSelectedBorderKey = new (typeof(ResourceKeys), "ComboButtonNormalSelectedBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonNormalSelectedForegroundKey = new (typeof(ResourceKeys), "ComboButtonNormalSelectedForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonNormalSelectedSymbolFillKey = new (typeof(ResourceKeys), "ComboButtonNormalSelectedSymbolFillKey");
    /// <summary>
    /// The selected symbol has both a fill key and a stroke key, while the unselected symbol above
    /// has only a fill key.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonNormalSelectedSymbolStrokeKey = new (typeof(ResourceKeys), "ComboButtonNormalSelectedSymbolStrokeKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonDisabledCheckedBorderKey = new (typeof(ResourceKeys), "ComboButtonDisabledCheckedBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonDisabledCheckedForegroundKey = new (typeof(ResourceKeys), "ComboButtonDisabledCheckedForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonDisabledCheckedBackgroundKey = new (typeof(ResourceKeys), "ComboButtonDisabledCheckedBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonDisabledUncheckedForegroundKey = new (typeof(ResourceKeys), "ComboButtonDisabledUncheckedForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ComboButtonActiveBorderKey = new (typeof(ResourceKeys), "ComboButtonActiveBorderKey");
    /// <summary>
    /// Button family: background, border and inner border for the normal, mouse-over, pressed and
    /// disabled states, active border and inner border, plus disabled foreground, general
    /// foreground and corner radius. Each id equals its field name exactly.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonNormalBackgroundKey = new (typeof(ResourceKeys), "ButtonNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonNormalBorderKey = new (typeof(ResourceKeys), "ButtonNormalBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonNormalInnerBorderKey = new (typeof(ResourceKeys), "ButtonNormalInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonActiveBorderKey = new (typeof(ResourceKeys), "ButtonActiveBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonActiveInnerBorderKey = new (typeof(ResourceKeys), "ButtonActiveInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonMouseOverBackgroundKey = new (typeof(ResourceKeys), "ButtonMouseOverBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonMouseOverBorderKey = new (typeof(ResourceKeys), "ButtonMouseOverBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonMouseOverInnerBorderKey = new (typeof(ResourceKeys), "ButtonMouseOverInnerBorderKey");
    /// <summary>
    /// The pressed-state ids use the same spelling as these field names, and XAML lookups must
    /// match it.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonPresedBackgroundKey = new (typeof(ResourceKeys), "ButtonPresedBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonPresedBorderKey = new (typeof(ResourceKeys), "ButtonPresedBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonPresedInnerBorderKey = new (typeof(ResourceKeys), "ButtonPresedInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonDisabledBackgroundKey = new (typeof(ResourceKeys), "ButtonDisabledBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonDisabledBorderKey = new (typeof(ResourceKeys), "ButtonDisabledBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonDisabledInnerBorderKey = new (typeof(ResourceKeys), "ButtonDisabledInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonDisabledForegroundKey = new (typeof(ResourceKeys), "ButtonDisabledForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonForegroundKey = new (typeof(ResourceKeys), "ButtonForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ButtonCornerRadiusKey = new (typeof(ResourceKeys), "ButtonCornerRadiusKey");
    /// <summary>
    /// Expander foreground and background for the normal state only.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ExpanderNormalForegroundKey = new (typeof(ResourceKeys), "ExpanderNormalForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ExpanderNormalBackgroundKey = new (typeof(ResourceKeys), "ExpanderNormalBackgroundKey");
    /// <summary>
    /// ScrollBar keys cover the thumb, button, active button, disabled and mouse-over backgrounds.
    /// The grid scroll keys and the arrow keys later in the class are separate ids.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ScrollBarThumbBackgroundKey = new (typeof(ResourceKeys), "ScrollBarThumbBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ScrollBarButtonBackgroundKey = new (typeof(ResourceKeys), "ScrollBarButtonBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ScrollBarActiveButtonBackgroundKey = new (typeof(ResourceKeys), "ScrollBarActiveButtonBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ScrollBarDisabledBackgroundKey = new (typeof(ResourceKeys), "ScrollBarDisabledBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ScrollBarMouseOverBackgroundKey = new (typeof(ResourceKeys), "ScrollBarMouseOverBackgroundKey");
    /// <summary>
    /// Properties panel keys: border, search highlight background and foreground, and header
    /// background. The legacy PanelPropertiesBackgroundKey near the top is a different id.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelPropertiesBorderKey = new (typeof(ResourceKeys), "PanelPropertiesBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelPropertiesSearchHighlightBackgroundKey = new (typeof(ResourceKeys), "PanelPropertiesSearchHighlightBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelPropertiesSearchHighlightForegroundKey = new (typeof(ResourceKeys), "PanelPropertiesSearchHighlightForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelPropertiesHeaderBackgroundKey = new (typeof(ResourceKeys), "PanelPropertiesHeaderBackgroundKey");
    /// <summary>
    /// Dialog border, background and inner border; the share dialog background just below is its
    /// own id.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey DialogBorderKey = new (typeof(ResourceKeys), "DialogBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey DialogBackgroundKey = new (typeof(ResourceKeys), "DialogBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey DialogInnerBorderKey = new (typeof(ResourceKeys), "DialogInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ShareDialogBackgroundKey = new (typeof(ResourceKeys), "ShareDialogBackgroundKey");
    /// <summary>
    /// ColorPicker keys for the tile border and for the drop-down colour border and background.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ColorPickerTileBorderKey = new (typeof(ResourceKeys), "ColorPickerTileBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ColorPickerDropDownColorBorderKey = new (typeof(ResourceKeys), "ColorPickerDropDownColorBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ColorPickerDropDownColorBackgroundKey = new (typeof(ResourceKeys), "ColorPickerDropDownColorBackgroundKey");
    /// <summary>
    /// ToggleButton keys for normal, checked and disabled states plus a corner radius. No
    /// mouse-over or pressed key exists for this control here.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToggleButtonNormalBackgroundKey = new (typeof(ResourceKeys), "ToggleButtonNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToggleButtonNormalBorderKey = new (typeof(ResourceKeys), "ToggleButtonNormalBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToggleButtonNormalInnerBorderKey = new (typeof(ResourceKeys), "ToggleButtonNormalInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToggleButtonCheckedBackgroundKey = new (typeof(ResourceKeys), "ToggleButtonCheckedBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToggleButtonDisabledBackgroundKey = new (typeof(ResourceKeys), "ToggleButtonDisabledBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToggleButtonDisabledBorderKey = new (typeof(ResourceKeys), "ToggleButtonDisabledBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToggleButtonDisabledForegroundKey = new (typeof(ResourceKeys), "ToggleButtonDisabledForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ToggleButtonCornerRadiusKey = new (typeof(ResourceKeys), "ToggleButtonCornerRadiusKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey LabelShortcutNormalForegroundKey = new (typeof(ResourceKeys), "LabelShortcutNormalForegroundKey");
    /// <summary>
    /// Preferences section header background, foreground, border brush and font size.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PreferencesSectionHeaderBackgroundKey = new (typeof(ResourceKeys), "PreferencesSectionHeaderBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PreferencesSectionHeaderForegroundKey = new (typeof(ResourceKeys), "PreferencesSectionHeaderForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PreferencesSectionHeaderBorderBrushKey = new (typeof(ResourceKeys), "PreferencesSectionHeaderBorderBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PreferencesSectionHeaderFontSizeKey = new (typeof(ResourceKeys), "PreferencesSectionHeaderFontSizeKey");
    /// <summary>
    /// Section header title key, kept apart from the preferences header keys above.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SectionHeaderTitleKey = new (typeof(ResourceKeys), "SectionHeaderTitleKey");
    /// <summary>
    /// Slider keys: glyph brush, thumb border, inner border and background, thumb active background
    /// and border, track background, border and inner border, and tick annotation foreground and
    /// font size.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SliderGlyphBrushKey = new (typeof(ResourceKeys), "SliderGlyphBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SliderThumbBorderKey = new (typeof(ResourceKeys), "SliderThumbBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SliderThumbInnerBorderKey = new (typeof(ResourceKeys), "SliderThumbInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SliderThumbBackgroundKey = new (typeof(ResourceKeys), "SliderThumbBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SliderThumbActiveBackgroundKey = new (typeof(ResourceKeys), "SliderThumbActiveBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SliderThumbActiveBorderKey = new (typeof(ResourceKeys), "SliderThumbActiveBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SliderTrackBackgroundKey = new (typeof(ResourceKeys), "SliderTrackBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SliderTrackBorderKey = new (typeof(ResourceKeys), "SliderTrackBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SliderTrackInnerBorderKey = new (typeof(ResourceKeys), "SliderTrackInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SliderTickAnnotationForegroundKey = new (typeof(ResourceKeys), "SliderTickAnnotationForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SliderTickAnnotationFontSizeKey = new (typeof(ResourceKeys), "SliderTickAnnotationFontSizeKey");
    /// <summary>
    /// RadioButton family: foreground, border and background, then mouse-over, active, pressed,
    /// check-mark and disabled variants. Each id equals its field name, including its spelling,
    /// which must be matched exactly.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonForegroundKey = new (typeof(ResourceKeys), "RadioButtonForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonBorderKey = new (typeof(ResourceKeys), "RadioButtonBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonBackgroundKey = new (typeof(ResourceKeys), "RadioButtonBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonMouseOverKey = new (typeof(ResourceKeys), "RadioButtonMouseOverKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonMouseOverBorderKey = new (typeof(ResourceKeys), "RadioButtonMouseOverBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonMouseOverMarkKey = new (typeof(ResourceKeys), "RadioButtonMouseOverMarkKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonMouseOverMarkBorderKey = new (typeof(ResourceKeys), "RadioButtonMouseOverMarkBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonActiveBackgroundKey = new (typeof(ResourceKeys), "RadioButtonActiveBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonActiveBorderKey = new (typeof(ResourceKeys), "RadioButtonActiveBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonPressedBackgroundKey = new (typeof(ResourceKeys), "RadioButtonPressedBackgroundKey");
    /// <summary>
    /// The pressed border field puts Border before the state word, unlike the other RadioButton
    /// names; the id copies that exact name.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonBorderPrssedKey = new (typeof(ResourceKeys), "RadioButtonBorderPrssedKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonCheckMarkBackgroundKey = new (typeof(ResourceKeys), "RadioButtonCheckMarkBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonCheckMarkPressedBorderKey = new (typeof(ResourceKeys), "RadioButtonCheckMarkPressedBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonCheckMarkBorderKey = new (typeof(ResourceKeys), "RadioButtonCheckMarkBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonDisabledBackgroundKey = new (typeof(ResourceKeys), "RadioButtonDisabledBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonDisabledBorderKey = new (typeof(ResourceKeys), "RadioButtonDisabledBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RadioButtonDisabledForegroundKey = new (typeof(ResourceKeys), "RadioButtonDisabledForegroundKey");
    /// <summary>
    /// Grid keys begin here. The foreground and background keys use ids that several other fields
    /// below reuse.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridNormalForegroundKey = new (typeof(ResourceKeys), "GridNormalForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridNormalBackgroundKey = new (typeof(ResourceKeys), "GridNormalBackgroundKey");
    /// <summary>
    /// Uses the id GridNormalBackgroundKey, the same as GridNormalBackgroundKey above. WPF compares
    /// type and id, so both fields select one resource.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridNormalBackgroundBrush = new (typeof(ResourceKeys), "GridNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridNormalBorderBrushKey = new (typeof(ResourceKeys), "GridNormalBorderBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridNormalColumnInnerBorderBrushKey = new (typeof(ResourceKeys), "GridNormalColumnInnerBorderBrushKey");
    /// <summary>
    /// Also uses the id GridNormalBackgroundKey, making it the third field that resolves to the
    /// grid's normal background resource.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RowMarginBackgroundBrush = new (typeof(ResourceKeys), "GridNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridDataRowDelimiterBrush = new (typeof(ResourceKeys), "GridDataRowDelimiterBrush");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridRowSubGridBackgroundKey = new (typeof(ResourceKeys), "GridRowSubGridBackgroundKey");
    /// <summary>
    /// This and the next two fields all use the id GridSelectedRowForegroundKey, the same id as the
    /// GridSelectedRowForegroundKey field declared much later. All four fields select one resource.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextFocusedBrush = new (typeof(ResourceKeys), "GridSelectedRowForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CellTextFocusedBrush = new (typeof(ResourceKeys), "GridSelectedRowForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TextRowSelectedBrush = new (typeof(ResourceKeys), "GridSelectedRowForegroundKey");
    /// <summary>
    /// This and BorderSelectedBrush use the id GridSelectedRowBackgroundKey, shared with the later
    /// GridSelectedRowBackgroundKey field, so the three fields select one resource.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BorderFocusedBrush = new (typeof(ResourceKeys), "GridSelectedRowBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BorderSelectedBrush = new (typeof(ResourceKeys), "GridSelectedRowBackgroundKey");
    /// <summary>
    /// Column header border, separator, background and foreground keys; the ids equal the field
    /// names, which here carry no Key suffix.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridColumnHeaderBorderBrush = new (typeof(ResourceKeys), "GridColumnHeaderBorderBrush");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridColumnHeaderSeparatorBrush = new (typeof(ResourceKeys), "GridColumnHeaderSeparatorBrush");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridColumnHeaderBackground = new (typeof(ResourceKeys), "GridColumnHeaderBackground");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridColumnHeaderForeground = new (typeof(ResourceKeys), "GridColumnHeaderForeground");
    /// <summary>
    /// Mouse-over and pressed header backgrounds both reuse the id GridColumnHeaderBackground. All
    /// three states therefore resolve to the same resource.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridColumnHeaderBackgroundMouseOver = new (typeof(ResourceKeys), "GridColumnHeaderBackground");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridColumnHeaderBackgroundPressed = new (typeof(ResourceKeys), "GridColumnHeaderBackground");
    /// <summary>
    /// The id adds a Key suffix to the field name and matches the id of the non-obsolete
    /// GridColumnHeaderSortUpGlyphKey field near the end, so both fields select one resource. The
    /// sort-down pair below follows the same pattern.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridColumnHeaderSortUpGlyph = new (typeof(ResourceKeys), "GridColumnHeaderSortUpGlyphKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridColumnHeaderSortDownGlyph = new (typeof(ResourceKeys), "GridColumnHeaderSortDownGlyphKey");
    /// <summary>
    /// Header height sits with the grid brushes under the same obsolete message.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridColumnHeaderHeightKey = new (typeof(ResourceKeys), "GridColumnHeaderHeightKey");
    /// <summary>
    /// Group panel keys: foreground, background, highlight border and its radius, and the corner
    /// radius of a grouped column.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridGroupPanelForegroundKey = new (typeof(ResourceKeys), "GridGroupPanelForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridGroupPanelBackgroundKey = new (typeof(ResourceKeys), "GridGroupPanelBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridGroupPanelHighlightBorderKey = new (typeof(ResourceKeys), "GridGroupPanelHighlightBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridGroupPanelHighlightBorderRadiusKey = new (typeof(ResourceKeys), "GridGroupPanelHighlightBorderRadiusKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridGroupedColumnCornerRadiusKey = new (typeof(ResourceKeys), "GridGroupedColumnCornerRadiusKey");
    /// <summary>
    /// Template keys for the data presenter and for the column filter button; ids equal the field
    /// names.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridDataPresenterTemplate = new (typeof(ResourceKeys), "GridDataPresenterTemplate");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridColumnFilterButtonTemplateKey = new (typeof(ResourceKeys), "GridColumnFilterButtonTemplateKey");
    /// <summary>
    /// Uses the id GridGroupPanelBackgroundKey, so the filter panel background and the group panel
    /// background resolve to the same resource.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridFilterPanelBackgroundKey = new (typeof(ResourceKeys), "GridGroupPanelBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridFilterPanelBorderKey = new (typeof(ResourceKeys), "GridGroupPanelBackgroundKey");
    /// <summary>
    /// Keys for the group expand button template, then the grid edit-button background and border
    /// with mouse-over background, border and inner border.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridGroupExpandButtonTemplateKey = new (typeof(ResourceKeys), "GridGroupExpandButtonTemplateKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridButtonEditBackgroundKey = new (typeof(ResourceKeys), "GridButtonEditBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridButtonEditBorderKey = new (typeof(ResourceKeys), "GridButtonEditBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridButtonEditMouseOverBackgroundKey = new (typeof(ResourceKeys), "GridButtonEditMouseOverBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridButtonEditMouseOverBorderKey = new (typeof(ResourceKeys), "GridButtonEditMouseOverBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridButtonEditMouseOverInnerBorderKey = new (typeof(ResourceKeys), "GridButtonEditMouseOverInnerBorderKey");
    /// <summary>
    /// The id SortUpGlyphKey is shared with the non-obsolete SortUpGlyphKey field further down, and
    /// SortDownGlyph below likewise shares SortDownGlyphKey.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SortUpGlyph = new (typeof(ResourceKeys), "SortUpGlyphKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SortDownGlyph = new (typeof(ResourceKeys), "SortDownGlyphKey");
    /// <summary>
    /// Normal glyph key for grids, followed by a font key for a selected row; both ids equal their
    /// field names.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridNormalGlyphKey = new (typeof(ResourceKeys), "GridNormalGlyphKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VersionControlGridRowSelectedFontKey = new (typeof(ResourceKeys), "VersionControlGridRowSelectedFontKey");
    /// <summary>
    /// Grid scrolling keys: background, arrow brush, a size, thumb margins, and up, down, left and
    /// right arrow geometries.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollBackgroundKey = new (typeof(ResourceKeys), "GridScrollBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollArrowBrushKey = new (typeof(ResourceKeys), "GridScrollArrowBrushKey");
    /// <summary>
    /// The vertical thumb has numbered pairs (1 and 2) for normal, hover and dragging looks and for
    /// its corner radius. Each number is a distinct id, so both parts must be defined separately.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollThumbVertical1Key = new (typeof(ResourceKeys), "GridScrollThumbVertical1Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollThumbVertical2Key = new (typeof(ResourceKeys), "GridScrollThumbVertical2Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollThumbVerticalHover1Key = new (typeof(ResourceKeys), "GridScrollThumbVerticalHover1Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollThumbVerticalHover2Key = new (typeof(ResourceKeys), "GridScrollThumbVerticalHover2Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollThumbVerticalDragging1Key = new (typeof(ResourceKeys), "GridScrollThumbVerticalDragging1Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollThumbVerticalDragging2Key = new (typeof(ResourceKeys), "GridScrollThumbVerticalDragging2Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollThumbVerticalCornerRadius1Key = new (typeof(ResourceKeys), "GridScrollThumbVerticalCornerRadius1Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollThumbVerticalCornerRadius2Key = new (typeof(ResourceKeys), "GridScrollThumbVerticalCornerRadius2Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollSizeKey = new (typeof(ResourceKeys), "GridScrollSizeKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollThumbVerticalMarginKey = new (typeof(ResourceKeys), "GridScrollThumbVerticalMarginKey");
    /// <summary>
    /// Arrow geometries for all four directions, with the horizontal thumb margin declared between
    /// the vertical and horizontal pairs.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollUpArrowGeometry = new (typeof(ResourceKeys), "GridScrollUpArrowGeometry");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollDownArrowGeometry = new (typeof(ResourceKeys), "GridScrollDownArrowGeometry");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollThumbHorizontalMarginKey = new (typeof(ResourceKeys), "GridScrollThumbHorizontalMarginKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollLeftArrowGeometry = new (typeof(ResourceKeys), "GridScrollLeftArrowGeometry");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridScrollRightArrowGeometry = new (typeof(ResourceKeys), "GridScrollRightArrowGeometry");
    /// <summary>
    /// Context menu background, border, foreground, and hover border and background.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ContextMenuBackgroundKey = new (typeof(ResourceKeys), "ContextMenuBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ContextMenuBorderKey = new (typeof(ResourceKeys), "ContextMenuBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ContextMenuForegroundKey = new (typeof(ResourceKeys), "ContextMenuForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ContextMenuHoverBorderKey = new (typeof(ResourceKeys), "ContextMenuHoverBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ContextMenuHoverBackgroundKey = new (typeof(ResourceKeys), "ContextMenuHoverBackgroundKey");
    /// <summary>
    /// Menu keys: background, border, foreground, disabled foreground, top-level header background
    /// and border. Item keys cover background, border, separator border, and hover background and
    /// foreground.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey MenuBackgroundKey = new (typeof(ResourceKeys), "MenuBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey MenuBorderKey = new (typeof(ResourceKeys), "MenuBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey MenuForegroundKey = new (typeof(ResourceKeys), "MenuForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey MenuDisabledForegroundKey = new (typeof(ResourceKeys), "MenuDisabledForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey MenuItemTopLevelHeaderBackgroundKey = new (typeof(ResourceKeys), "MenuItemTopLevelHeaderBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey MenuItemTopLevelBorderKey = new (typeof(ResourceKeys), "MenuItemTopLevelBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey MenuItemBackgroundKey = new (typeof(ResourceKeys), "MenuItemBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey MenuItemBorderKey = new (typeof(ResourceKeys), "MenuItemBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey MenuItemSeparatorBorderKey = new (typeof(ResourceKeys), "MenuItemSeparatorBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey MenuItemHoverBackgroundKey = new (typeof(ResourceKeys), "MenuItemHoverBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey MenuItemHoverForegroundKey = new (typeof(ResourceKeys), "MenuItemHoverForegroundKey");
    /// <summary>
    /// Context menu check box background and border, apart from the CheckBox family above.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ContextMenuCheckBoxBackgroundKey = new (typeof(ResourceKeys), "ContextMenuCheckBoxBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ContextMenuCheckBoxBorderKey = new (typeof(ResourceKeys), "ContextMenuCheckBoxBorderKey");
    /// <summary>
    /// ActionButton foregrounds for checked, mouse-over and selected states. The selected state
    /// combines with checked and with mouse-over to give separate ids.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ActionButtonForegroundKey = new (typeof(ResourceKeys), "ActionButtonForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ActionButtonCheckedForegroundKey = new (typeof(ResourceKeys), "ActionButtonCheckedForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ActionButtonMouseOverForegroundKey = new (typeof(ResourceKeys), "ActionButtonMouseOverForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ActionButtonSelectedForegroundKey = new (typeof(ResourceKeys), "ActionButtonSelectedForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ActionButtonSelectedCheckedForegroundKey = new (typeof(ResourceKeys), "ActionButtonSelectedCheckedForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ActionButtonSelectedMouseOverForegroundKey = new (typeof(ResourceKeys), "ActionButtonSelectedMouseOverForegroundKey");
    /// <summary>
    /// UI panel border and inner border brushes.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey UIPanelBorderBrushKey = new (typeof(ResourceKeys), "UIPanelBorderBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey UIPanelInnerBorderBrushKey = new (typeof(ResourceKeys), "UIPanelInnerBorderBrushKey");
    /// <summary>
    /// Popup editor text foregrounds for normal, mouse-over and checked states, and drop-down
    /// background, border and inner border.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PopupEditorTextForegroundKey = new (typeof(ResourceKeys), "PopupEditorTextForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PopupEditorMouseOverTextForegroundKey = new (typeof(ResourceKeys), "PopupEditorMouseOverTextForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PopupEditorCheckedTextForegroundKey = new (typeof(ResourceKeys), "PopupEditorCheckedTextForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PopupEditorDropDownBackgroundKey = new (typeof(ResourceKeys), "PopupEditorDropDownBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PopupEditorDropDownBorderKey = new (typeof(ResourceKeys), "PopupEditorDropDownBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PopupEditorDropDownInnerBorderKey = new (typeof(ResourceKeys), "PopupEditorDropDownInnerBorderKey");
    /// <summary>
    /// The general link foreground and the panel foreground have ids of their own, distinct from
    /// the legacy hyperlink key at the top of the class.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey LinkForegroundKey = new (typeof(ResourceKeys), "LinkForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelForegroundKey = new (typeof(ResourceKeys), "PanelForegroundKey");
    /// <summary>
    /// Corner radius for a details panel and an active border brush for panels.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey DetailsPanelCornerRadiusKey = new (typeof(ResourceKeys), "DetailsPanelCornerRadiusKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelBorderBrushActiveKey = new (typeof(ResourceKeys), "PanelBorderBrushActiveKey");
    /// <summary>
    /// TabControl keys: control border, background and foreground. Tab keys cover active, plain and
    /// hover looks, with a header corner radius.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TabControlBorderKey = new (typeof(ResourceKeys), "TabControlBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TabControlBackgroundKey = new (typeof(ResourceKeys), "TabControlBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TabControlForegroundKey = new (typeof(ResourceKeys), "TabControlForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TabControlActiveTabBackgroundKey = new (typeof(ResourceKeys), "TabControlActiveTabBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TabControlActiveTabForegroundKey = new (typeof(ResourceKeys), "TabControlActiveTabForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TabControlTabForegroundKey = new (typeof(ResourceKeys), "TabControlTabForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TabControlTabBackgroundKey = new (typeof(ResourceKeys), "TabControlTabBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TabControlTabHoverBackgroundKey = new (typeof(ResourceKeys), "TabControlTabHoverBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TabControlTabHeaderCornerRadiusKey = new (typeof(ResourceKeys), "TabControlTabHeaderCornerRadiusKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TabControlTabHoverForegroundKey = new (typeof(ResourceKeys), "TabControlTabHoverForegroundKey");
    /// <summary>
    /// Line editor preview border.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey LineEditorPreviewBorderKey = new (typeof(ResourceKeys), "LineEditorPreviewBorderKey");
    /// <summary>
    /// ListView keys: border, foreground, item foreground and font size. Selected-item foreground
    /// and background come in active and inactive forms. The list background is the legacy
    /// ListViewBackgroundKey.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ListViewBorderBrushKey = new (typeof(ResourceKeys), "ListViewBorderBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ListViewForegroundKey = new (typeof(ResourceKeys), "ListViewForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ListViewItemForegroundKey = new (typeof(ResourceKeys), "ListViewItemForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ListViewItemFontSizeKey = new (typeof(ResourceKeys), "ListViewItemFontSizeKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ListViewSelectedItemForegroundKey = new (typeof(ResourceKeys), "ListViewSelectedItemForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ListViewSelectedItemBackgroundKey = new (typeof(ResourceKeys), "ListViewSelectedItemBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ListViewSelectedInactiveItemBackgroundKey = new (typeof(ResourceKeys), "ListViewSelectedInactiveItemBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ListViewSelectedInactiveItemForegroundKey = new (typeof(ResourceKeys), "ListViewSelectedInactiveItemForegroundKey");
    /// <summary>
    /// TreeView keys: background, border, foregrounds for plain, hover, active and active-hover
    /// looks, and a drag-and-drop marker. Item foreground, item font size and selected-item colours
    /// follow.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TreeViewBackgroundKey = new (typeof(ResourceKeys), "TreeViewBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TreeViewBorderBrushKey = new (typeof(ResourceKeys), "TreeViewBorderBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TreeViewForegroundKey = new (typeof(ResourceKeys), "TreeViewForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TreeViewForegroundHoverKey = new (typeof(ResourceKeys), "TreeViewForegroundHoverKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TreeViewForegroundActiveKey = new (typeof(ResourceKeys), "TreeViewForegroundActiveKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TreeViewForegroundActiveHoverKey = new (typeof(ResourceKeys), "TreeViewForegroundActiveHoverKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TreeViewDragAndDropMarkerKey = new (typeof(ResourceKeys), "TreeViewDragAndDropMarkerKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TreeViewItemForegroundKey = new (typeof(ResourceKeys), "TreeViewItemForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TreeViewItemFontSizeKey = new (typeof(ResourceKeys), "TreeViewItemFontSizeKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TreeViewSelectedItemForegroundKey = new (typeof(ResourceKeys), "TreeViewSelectedItemForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TreeViewSelectedItemBackgroundKey = new (typeof(ResourceKeys), "TreeViewSelectedItemBackgroundKey");
    /// <summary>
    /// Validation keys for errors and warnings: background, inner border, foregrounds, icon glyphs,
    /// an icon back and tooltip colours. The icon keys near the end of the class are separate ids
    /// from these glyph keys.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ValidationErrorBackgroundKey = new (typeof(ResourceKeys), "ValidationErrorBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ValidationErrorInnerBorderKey = new (typeof(ResourceKeys), "ValidationErrorInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ValidationErrorForegroundKey = new (typeof(ResourceKeys), "ValidationErrorForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ValidationWarningForegroundKey = new (typeof(ResourceKeys), "ValidationWarningForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ValidationErrorIconGlyphKey = new (typeof(ResourceKeys), "ValidationErrorIconGlyphKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ValidationWarningIconGlyphKey = new (typeof(ResourceKeys), "ValidationWarningIconGlyphKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ValidationErrorIconBackKey = new (typeof(ResourceKeys), "ValidationErrorIconBackKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ValidationErrorToolTipBackgroundKey = new (typeof(ResourceKeys), "ValidationErrorToolTipBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ValidationErrorToolTipBorderKey = new (typeof(ResourceKeys), "ValidationErrorToolTipBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ValidationErrorToolTipForegroundKey = new (typeof(ResourceKeys), "ValidationErrorToolTipForegroundKey");
    /// <summary>
    /// Hyperlink mouse-over and disabled foregrounds; the plain hyperlink foreground is the legacy
    /// key that points to LinkBrush.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey HyperlinkForegroundMouseOverKey = new (typeof(ResourceKeys), "HyperlinkForegroundMouseOverKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey HyperlinkDisabledForegroundKey = new (typeof(ResourceKeys), "HyperlinkDisabledForegroundKey");
    /// <summary>
    /// Window keys: normal and inactive backgrounds, inactive border, and close-button backgrounds
    /// for normal, mouse-over and inactive mouse-over. Close-button foregrounds come in active and
    /// inactive forms, alongside other window-button backgrounds and window foregrounds.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowNormalBackgroundKey = new (typeof(ResourceKeys), "WindowNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowInactiveBackgroundKey = new (typeof(ResourceKeys), "WindowInactiveBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowInactiveBorderKey = new (typeof(ResourceKeys), "WindowInactiveBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowCloseButtonNormalBackgroundKey = new (typeof(ResourceKeys), "WindowCloseButtonNormalBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowCloseButtonMouseOverBackgroundKey = new (typeof(ResourceKeys), "WindowCloseButtonMouseOverBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowCloseButtonInactiveMouseOverBackgroundKey = new (typeof(ResourceKeys), "WindowCloseButtonInactiveMouseOverBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowCloseButtonInactiveForegroundKey = new (typeof(ResourceKeys), "WindowCloseButtonInactiveForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowCloseButtonActiveForegroundKey = new (typeof(ResourceKeys), "WindowCloseButtonActiveForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowButtonInactiveBackgroundKey = new (typeof(ResourceKeys), "WindowButtonInactiveBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowButtonActiveBackgroundKey = new (typeof(ResourceKeys), "WindowButtonActiveBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowInactiveForegroundKey = new (typeof(ResourceKeys), "WindowInactiveForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey WindowActiveForegroundKey = new (typeof(ResourceKeys), "WindowActiveForegroundKey");
    /// <summary>
    /// Selection filter checked background, border and inner border, plus its foreground.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SelectionFilterCheckedBackgroundKey = new (typeof(ResourceKeys), "SelectionFilterCheckedBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SelectionFilterCheckedBorderKey = new (typeof(ResourceKeys), "SelectionFilterCheckedBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SelectionFilterCheckedInnerBorderKey = new (typeof(ResourceKeys), "SelectionFilterCheckedInnerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SelectionFilterForegroundKey = new (typeof(ResourceKeys), "SelectionFilterForegroundKey");
    /// <summary>
    /// DatePicker disabled foreground and background and a normal glyph.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey DatePickerDisabledForegroundKey = new (typeof(ResourceKeys), "DatePickerDisabledForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey DatePickerDisabledBackgroundKey = new (typeof(ResourceKeys), "DatePickerDisabledBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey DatePickerNormalGlyphKey = new (typeof(ResourceKeys), "DatePickerNormalGlyphKey");
    /// <summary>
    /// Top and bottom keys for a model preview.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PreviewModelTopKey = new (typeof(ResourceKeys), "PreviewModelTopKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PreviewModelBottomKey = new (typeof(ResourceKeys), "PreviewModelBottomKey");
    /// <summary>
    /// Eight numbered image colour keys, ImageColor1Key to ImageColor8Key. The non-obsolete
    /// ImageBrush1Key to ImageBrush8Key further down are a separate numbered set with their own
    /// ids.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ImageColor1Key = new (typeof(ResourceKeys), "ImageColor1Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ImageColor2Key = new (typeof(ResourceKeys), "ImageColor2Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ImageColor3Key = new (typeof(ResourceKeys), "ImageColor3Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ImageColor4Key = new (typeof(ResourceKeys), "ImageColor4Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ImageColor5Key = new (typeof(ResourceKeys), "ImageColor5Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ImageColor6Key = new (typeof(ResourceKeys), "ImageColor6Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ImageColor7Key = new (typeof(ResourceKeys), "ImageColor7Key");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ImageColor8Key = new (typeof(ResourceKeys), "ImageColor8Key");
    /// <summary>
    /// ProgressBar background, foreground and border brush.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ProgressBarBackgroundKey = new (typeof(ResourceKeys), "ProgressBarBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ProgressBarForegroundKey = new (typeof(ResourceKeys), "ProgressBarForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ProgressBarBorderBrushKey = new (typeof(ResourceKeys), "ProgressBarBorderBrushKey");
    /// <summary>
    /// On and off backgrounds plus a border brush for the button named here.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TumblrButtonBackgroundOnKey = new (typeof(ResourceKeys), "TumblrButtonBackgroundOnKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TumblrButtonBackgroundOffKey = new (typeof(ResourceKeys), "TumblrButtonBackgroundOffKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey TumblrButtonBorderBrushKey = new (typeof(ResourceKeys), "TumblrButtonBorderBrushKey");
    /// <summary>
    /// Breadcrumb mouse-over background.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BreadcrumbMouseOverBackgroundKey = new (typeof(ResourceKeys), "BreadcrumbMouseOverBackgroundKey");
    /// <summary>
    /// Loading indicator keys: active and passive icon parts, background and border brush.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey LoadingIndicatorIconActivePartBackgroundKey = new (typeof(ResourceKeys), "LoadingIndicatorIconActivePartBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey LoadingIndicatorIconPassivePartBackgroundKey = new (typeof(ResourceKeys), "LoadingIndicatorIconPassivePartBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey LoadingIndicatorBackgroundKey = new (typeof(ResourceKeys), "LoadingIndicatorBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey LoadingIndicatorBorderBrushKey = new (typeof(ResourceKeys), "LoadingIndicatorBorderBrushKey");
    /// <summary>
    /// Comments keys: an assign-to panel background, and secondary and highlight foregrounds. The
    /// done-icon background and the panel caption keys sit between them.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CommentsPanelAssignToBackgroundKey = new (typeof(ResourceKeys), "CommentsPanelAssignToBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GreenIconDoneBackgroundKey = new (typeof(ResourceKeys), "GreenIconDoneBackgroundKey");
    /// <summary>
    /// Panel caption keys for selected and normal backgrounds and a faded foreground.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelCaptionSelectedBackgroundKey = new (typeof(ResourceKeys), "PanelCaptionSelectedBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelCaptionBackgroundKey = new (typeof(ResourceKeys), "PanelCaptionBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelCaptionFadedForegroundKey = new (typeof(ResourceKeys), "PanelCaptionFadedForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CommentsSecondaryForegroundKey = new (typeof(ResourceKeys), "CommentsSecondaryForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey CommentsHighlightForegroundKey = new (typeof(ResourceKeys), "CommentsHighlightForegroundKey");
    /// <summary>
    /// Print icon keys: background, border and shadow brushes, and layer icon background and
    /// shadow. The non-obsolete print page icons further down are different ids.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PCBPrintIconBackgroundBrushKey = new (typeof(ResourceKeys), "PCBPrintIconBackgroundBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PCBPrintIconBorderBrushKey = new (typeof(ResourceKeys), "PCBPrintIconBorderBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PCBPrintIconShadowBrushKey = new (typeof(ResourceKeys), "PCBPrintIconShadowBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PCBPrintLayerIconBackgroundBrushKey = new (typeof(ResourceKeys), "PCBPrintLayerIconBackgroundBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PCBPrintLayerIconShadowBrushKey = new (typeof(ResourceKeys), "PCBPrintLayerIconShadowBrushKey");
    /// <summary>
    /// Bordered glyph border and body backgrounds.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BorderedGlyphBorderBackgroundKey = new (typeof(ResourceKeys), "BorderedGlyphBorderBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey BorderedGlyphBodyBackgroundKey = new (typeof(ResourceKeys), "BorderedGlyphBodyBackgroundKey");
    /// <summary>
    /// Snippet loading image keys come as colour and brush pairs, for background, text and the
    /// image itself. Each has a distinct id, so a colour entry does not satisfy a brush lookup.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SnippetLoadingImageBackgroundColor = new (typeof(ResourceKeys), "SnippetLoadingImageBackgroundColor");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SnippetLoadingImageBackgroundBrush = new (typeof(ResourceKeys), "SnippetLoadingImageBackgroundBrush");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SnippetLoadingImageTextColor = new (typeof(ResourceKeys), "SnippetLoadingImageTextColor");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SnippetLoadingImageTextBrush = new (typeof(ResourceKeys), "SnippetLoadingImageTextBrush");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SnippetLoadingImageColor = new (typeof(ResourceKeys), "SnippetLoadingImageColor");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SnippetLoadingImageBrush = new (typeof(ResourceKeys), "SnippetLoadingImageBrush");
    /// <summary>
    /// Crosshair highlight for grids, then dim label and error text foregrounds.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridCrosshairHighlightBackground = new (typeof(ResourceKeys), "GridCrosshairHighlightBackground");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey DimLabelForegroundKey = new (typeof(ResourceKeys), "DimLabelForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ErrorTextForegroundKey = new (typeof(ResourceKeys), "ErrorTextForegroundKey");
    /// <summary>
    /// Panel keys for a shape holder and a footprint: backgrounds plus label, text and text block
    /// foregrounds.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelShapeHolderBackgroundKey = new (typeof(ResourceKeys), "PanelShapeHolderBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelPcbFootprintBackgroundKey = new (typeof(ResourceKeys), "PanelPcbFootprintBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelShapeTextForegroundKey = new (typeof(ResourceKeys), "PanelShapeTextForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelPcbFootprintLabelForegroundKey = new (typeof(ResourceKeys), "PanelPcbFootprintLabelForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey PanelPcbFootprintTextBlockForegroundKey = new (typeof(ResourceKeys), "PanelPcbFootprintTextBlockForegroundKey");
    /// <summary>
    /// Symbol preview background and text foreground.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SchSymbolPreviewBackgroundKey = new (typeof(ResourceKeys), "SchSymbolPreviewBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SchSymbolPreviewTextForegroundKey = new (typeof(ResourceKeys), "SchSymbolPreviewTextForegroundKey");
    /// <summary>
    /// Editor layer keys: name foreground and background, layer border, item top borders, active
    /// item borders, active content top border, description colours and active layer background.
    /// Each id equals its field name exactly.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey EditorLayerNameForegroundKey = new (typeof(ResourceKeys), "EditorLayerNameForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey EditorLayerNameBackgroundKey = new (typeof(ResourceKeys), "EditorLayerNameBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey EditorLayerBorderKey = new (typeof(ResourceKeys), "EditorLayerBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey EditorLayerItemTopBorderKey = new (typeof(ResourceKeys), "EditorLayerItemTopBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey EditorLayerActiveItemTopBorderKey = new (typeof(ResourceKeys), "EditorLayerActiveItemTopBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey EditorLayerActiveItemLeftRightBorderKey = new (typeof(ResourceKeys), "EditorLayerActiveItemLeftRightBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey EditorLayerActiveLayerContentTopBorderdKey = new (typeof(ResourceKeys), "EditorLayerActiveLayerContentTopBorderdKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey EditorLayerDescriptionBackgroundKey = new (typeof(ResourceKeys), "EditorLayerDescriptionBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey EditorLayerDescriptionForegroundKey = new (typeof(ResourceKeys), "EditorLayerDescriptionForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey EditorLayerActiveLayerBackgroundKey = new (typeof(ResourceKeys), "EditorLayerActiveLayerBackgroundKey");
    /// <summary>
    /// Symbol fill and stroke for a visual shape layer, with a disabled fill.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VisualShapeLayerSymbolFillKey = new (typeof(ResourceKeys), "VisualShapeLayerSymbolFillKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VisualShapeLayerSymbolStrokeKey = new (typeof(ResourceKeys), "VisualShapeLayerSymbolStrokeKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VisualShapeLayerDisabledSymbolFillKey = new (typeof(ResourceKeys), "VisualShapeLayerDisabledSymbolFillKey");
    /// <summary>
    /// Pad hole colour and pad hole direct-line colour.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VisualPadHoleColorKey = new (typeof(ResourceKeys), "VisualPadHoleColorKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VisualPadHoleDirectLineColorKey = new (typeof(ResourceKeys), "VisualPadHoleDirectLineColorKey");
    /// <summary>
    /// Corner style fill and stroke for interactive routing, with a selected stroke. The selected
    /// fill is declared further down.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey InteractiveRoutingCornerStyleFillKey = new (typeof(ResourceKeys), "InteractiveRoutingCornerStyleFillKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey InteractiveRoutingCornerStyleStrokeKey = new (typeof(ResourceKeys), "InteractiveRoutingCornerStyleStrokeKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey InteractiveRoutingCornerStyleSelectedStrokeKey = new (typeof(ResourceKeys), "InteractiveRoutingCornerStyleSelectedStrokeKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey InteractiveRoutingCornerStyleSelectedFillKey = new (typeof(ResourceKeys), "InteractiveRoutingCornerStyleFillKey");
    /// <summary>
    /// Border and inner border keys for the routing width control.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey InteractiveRoutingWithBorderKey = new (typeof(ResourceKeys), "InteractiveRoutingWithBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey InteractiveRoutingWithInnerBorderKey = new (typeof(ResourceKeys), "InteractiveRoutingWithInnerBorderKey");
    /// <summary>
    /// Arrow style line colours for plain, selected and highlighted lines.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ArrowStyleLineColorKey = new (typeof(ResourceKeys), "ArrowStyleLineColorKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ArrowStyleLineSelectedColorKey = new (typeof(ResourceKeys), "ArrowStyleLineSelectedColorKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ArrowStyleLineHighlightedColorKey = new (typeof(ResourceKeys), "ArrowStyleLineHighlightedColorKey");
    /// <summary>
    /// Explorer panel keys: lifecycle panel background, panel background and border, selected panel
    /// border, separator border and a state opacity.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VaultExplorerLifecyclePanelBackgroundKey = new (typeof(ResourceKeys), "VaultExplorerLifecyclePanelBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VaultExplorerPanelBackgroundKey = new (typeof(ResourceKeys), "VaultExplorerPanelBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VaultExplorerPanelBorderKey = new (typeof(ResourceKeys), "VaultExplorerPanelBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VaultExplorerSelectedPanelBorderKey = new (typeof(ResourceKeys), "VaultExplorerSelectedPanelBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VaultExplorerSeparatorBorderKey = new (typeof(ResourceKeys), "VaultExplorerSeparatorBorderKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey VaultExplorerStateOpacityKey = new (typeof(ResourceKeys), "VaultExplorerStateOpacityKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey StorageManagerTextBoxModifiedForegroundKey = new (typeof(ResourceKeys), "StorageManagerTextBoxModifiedForegroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey StorageManagerTextBoxModifiedBackgroundKey = new (typeof(ResourceKeys), "StorageManagerTextBoxModifiedForegroundKey");
    /// <summary>
    /// Storage manager link icon fill and stroke, and an inconsistent-state background.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey StorageManagerLinkIconFillKey = new (typeof(ResourceKeys), "StorageManagerLinkIconFillKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey StorageManagerLinkIconStrokeKey = new (typeof(ResourceKeys), "StorageManagerLinkIconStrokeKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey StorageManagerInconsistentBackgroundKey = new (typeof(ResourceKeys), "StorageManagerInconsistentBackgroundKey");
    /// <summary>
    /// Target id of the BorderFocusedBrush and BorderSelectedBrush aliases above; all three fields
    /// select the same resource.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridSelectedRowBackgroundKey = new (typeof(ResourceKeys), "GridSelectedRowBackgroundKey");
    /// <summary>
    /// Target id of TextFocusedBrush, CellTextFocusedBrush and TextRowSelectedBrush above; four
    /// fields share this resource.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GridSelectedRowForegroundKey = new (typeof(ResourceKeys), "GridSelectedRowForegroundKey");
    /// <summary>
    /// Coloured text foregrounds (green, red, orange), then light green, green, orange, red and
    /// neutral backgrounds. Each id equals its field name, with or without a Key suffix.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GreenTextForegroundBrushKey = new (typeof(ResourceKeys), "GreenTextForegroundBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RedTextForegroundBrushKey = new (typeof(ResourceKeys), "RedTextForegroundBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey OrangeTextForegroundBrushKey = new (typeof(ResourceKeys), "OrangeTextForegroundBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey LightGreenBackgroundBrush = new (typeof(ResourceKeys), "LightGreenBackgroundBrush");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey GreenBackgroundBrush = new (typeof(ResourceKeys), "GreenBackgroundBrush");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey OrangeBackgroundBrush = new (typeof(ResourceKeys), "OrangeBackgroundBrush");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey RedBackgroundBrush = new (typeof(ResourceKeys), "RedBackgroundBrush");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey NeutralBackgroundBrushKey = new (typeof(ResourceKeys), "NeutralBackgroundBrushKey");
    /// <summary>
    /// Rank brushes for system and user rankings.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SupplyChainSystemRankBrushKey = new (typeof(ResourceKeys), "SupplyChainSystemRankBrushKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey SupplyChainUserRankBrushKey = new (typeof(ResourceKeys), "SupplyChainUserRankBrushKey");
    /// <summary>
    /// Pin text and background keys, once for the active part and once for the inactive part.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ActivePartPinTextKey = new (typeof(ResourceKeys), "ActivePartPinTextKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ActivePartPinBackgroundKey = new (typeof(ResourceKeys), "ActivePartPinBackgroundKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey InactivePartPinTextKey = new (typeof(ResourceKeys), "InactivePartPinTextKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey InactivePartPinBackgroundKey = new (typeof(ResourceKeys), "InactivePartPinBackgroundKey");
    /// <summary>
    /// Connection manager colours: pin, changed connection and changed net, conflict connection and
    /// conflict net. These are the last of the obsolete keys.
    /// </summary>
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ConnectionManagerPinColorKey = new (typeof(ResourceKeys), "ConnectionManagerPinColorKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ConnectionManagerConnectionChangedColorKey = new (typeof(ResourceKeys), "ConnectionManagerConnectionChangedColorKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ConnectionManagerConnectionChangedNetColorKey = new (typeof(ResourceKeys), "ConnectionManagerConnectionChangedNetColorKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ConnectionManagerConnectionConflictColorKey = new (typeof(ResourceKeys), "ConnectionManagerConnectionConflictColorKey");
    [Obsolete("Please use StaticResource from Brushes.xaml", true)]
    public static readonly ComponentResourceKey ConnectionManagerConnectionConflictNetColorKey = new (typeof(ResourceKeys), "ConnectionManagerConnectionConflictNetColorKey");

    /// <summary>
    /// First of the five keys built with an extra index argument. They are not obsolete and are the
    /// only fields of type ComponentResourceKeyWithDxpIndex, so the reflection scan turns them into
    /// the table's entries. This one registers index 277, so GetKeyByDxpIndex(277) returns this
    /// field.
    /// </summary>
    public static readonly ComponentResourceKeyWithDxpIndex OutputMediumPrint =
        new (typeof(ResourceKeys), "OutputMediumPrint", 277);
    /// <summary>
    /// Index 278; GetKeyByDxpIndex(278) returns this key, and the id OutputMediumPdf still drives
    /// the resource lookup.
    /// </summary>
    public static readonly ComponentResourceKeyWithDxpIndex OutputMediumPdf =
        new (typeof(ResourceKeys), "OutputMediumPdf", 278);
    /// <summary>
    /// Index 279. Changing it to a value another field already uses, such as 277, would make
    /// ToDictionary throw on the first lookup by index.
    /// </summary>
    public static readonly ComponentResourceKeyWithDxpIndex OutputMediumWeb = 
        new (typeof(ResourceKeys), "OutputMediumWeb", 279);
    /// <summary>
    /// Index 280; the indexes run consecutively from 277, but the table does not need them to be
    /// consecutive, only distinct.
    /// </summary>
    public static readonly ComponentResourceKeyWithDxpIndex OutputMediumGenerateFiles =
        new (typeof(ResourceKeys), "OutputMediumGenerateFiles", 280);
    /// <summary>
    /// Index 281, the highest present, so GetKeyByDxpIndex(282) finds no entry.
    /// </summary>
    public static readonly ComponentResourceKeyWithDxpIndex OutputMediumMultiMedia =
        new (typeof(ResourceKeys), "OutputMediumMultiMedia", 281);

    /// <summary>
    /// Non-obsolete image and style keys start here. C# code can reference them freely, and each id
    /// equals its field name except where a comment says otherwise.
    /// </summary>
    public static readonly ComponentResourceKey ImagePlusKey = new(typeof(ResourceKeys), "ImagePlusKey");
    public static readonly ComponentResourceKey ImageMinusKey = new(typeof(ResourceKeys), "ImageMinusKey");
    /// <summary>
    /// Link and unlink images come in a horizontal pair here and a vertical pair a few lines below,
    /// each with its own id.
    /// </summary>
    public static readonly ComponentResourceKey ImageUnLinkKey = new(typeof(ResourceKeys), "ImageUnLinkKey");
    public static readonly ComponentResourceKey ImageLinkKey = new(typeof(ResourceKeys), "ImageLinkKey");
    /// <summary>
    /// Lock and unlock images; smaller lock images with separate ids appear further down.
    /// </summary>
    public static readonly ComponentResourceKey ImageLockKey = new(typeof(ResourceKeys), "ImageLockKey");
    public static readonly ComponentResourceKey ImageUnLockKey = new(typeof(ResourceKeys), "ImageUnLockKey");
    public static readonly ComponentResourceKey ImageUnLinkVerticalKey = new(typeof(ResourceKeys), "ImageUnLinkVerticalKey");
    public static readonly ComponentResourceKey ImageLinkVerticalKey = new(typeof(ResourceKeys), "ImageLinkVerticalKey");
    public static readonly ComponentResourceKey ImageSearchKey = new(typeof(ResourceKeys), "ImageSearchKey");
    public static readonly ComponentResourceKey ImageCloseKey = new(typeof(ResourceKeys), "ImageCloseKey");
    public static readonly ComponentResourceKey ImageReleaseKey = new(typeof(ResourceKeys), "ImageReleaseKey");
    /// <summary>
    /// The id is ImageFontOpenType, without the Key suffix the field name carries. XAML must
    /// register the resource under that shorter id, and the next three font-type keys follow the
    /// same pattern.
    /// </summary>
    public static readonly ComponentResourceKey ImageFontOpenTypeKey = new(typeof(ResourceKeys), "ImageFontOpenType");
    public static readonly ComponentResourceKey ImageFontOpenTypeActiveKey = new(typeof(ResourceKeys), "ImageFontOpenTypeActive");
    /// <summary>
    /// Id ImageFontTrueType, again without the Key suffix; the active variant below is
    /// ImageFontTrueTypeActive.
    /// </summary>
    public static readonly ComponentResourceKey ImageFontTrueTypeKey = new(typeof(ResourceKeys), "ImageFontTrueType");
    public static readonly ComponentResourceKey ImageFontTrueTypeActiveKey = new(typeof(ResourceKeys), "ImageFontTrueTypeActive");
    /// <summary>
    /// Font style images for strikethrough, underline, italic, bold and narrow; these ids keep the
    /// Key suffix.
    /// </summary>
    public static readonly ComponentResourceKey ImageFontStrikethroughKey = new(typeof(ResourceKeys), "ImageFontStrikethroughKey");
    public static readonly ComponentResourceKey ImageFontUnderlineKey = new(typeof(ResourceKeys), "ImageFontUnderlineKey");
    public static readonly ComponentResourceKey ImageFontItalicKey = new(typeof(ResourceKeys), "ImageFontItalicKey");
    public static readonly ComponentResourceKey ImageFontBoldKey = new(typeof(ResourceKeys), "ImageFontBoldKey");
    public static readonly ComponentResourceKey ImageFontNarrowKey = new(typeof(ResourceKeys), "ImageFontNarrowKey");
    /// <summary>
    /// Pad hole type images in round, square and slot forms. Each form has a separate selected
    /// variant, so both looks need their own resource.
    /// </summary>
    public static readonly ComponentResourceKey ImagePadHoleTypeRoundKey = new(typeof(ResourceKeys), "ImagePadHoleTypeRoundKey");
    public static readonly ComponentResourceKey ImagePadHoleTypeSelectedRoundKey = new(typeof(ResourceKeys), "ImagePadHoleTypeSelectedRoundKey");
    public static readonly ComponentResourceKey ImagePadHoleTypeSquareKey = new(typeof(ResourceKeys), "ImagePadHoleTypeSquareKey");
    public static readonly ComponentResourceKey ImagePadHoleTypeSelectedSquareKey = new(typeof(ResourceKeys), "ImagePadHoleTypeSelectedSquareKey");
    public static readonly ComponentResourceKey ImagePadHoleTypeSlotKey = new(typeof(ResourceKeys), "ImagePadHoleTypeSlotKey");
    public static readonly ComponentResourceKey ImagePadHoleTypeSelectedSlotKey = new(typeof(ResourceKeys), "ImagePadHoleTypeSelectedSlotKey");
    /// <summary>
    /// Expanding images for a control, with a distinct id for the active control.
    /// </summary>
    public static readonly ComponentResourceKey ImageExpandingOfControlKey = new(typeof(ResourceKeys), "ImageExpandingOfControlKey");
    public static readonly ComponentResourceKey ImageExpandingOfActiveControlKey = new(typeof(ResourceKeys), "ImageExpandingOfActiveControlKey");
    /// <summary>
    /// A geometry key rather than an image key, kept among the images.
    /// </summary>
    public static readonly ComponentResourceKey ImageThreePointsGeometryKey = new(typeof(ResourceKeys), "ImageThreePointsGeometryKey");
    public static readonly ComponentResourceKey ImageViewOnlyKey = new(typeof(ResourceKeys), "ImageViewOnlyKey");
    /// <summary>
    /// Eye images for visible and invisible states, for a selected grid cell, for a selected
    /// undefined state, and for a locked-visible state. Small lock and sync images follow.
    /// </summary>
    public static readonly ComponentResourceKey ImageEyeVisibleKey = new(typeof(ResourceKeys), "ImageEyeVisibleKey");
    public static readonly ComponentResourceKey ImageEyeInvisibleKey = new(typeof(ResourceKeys), "ImageEyeInvisibleKey");
    public static readonly ComponentResourceKey ImageEyeInGridSelectedKey = new(typeof(ResourceKeys), "ImageEyeInGridSelectedKey");
    public static readonly ComponentResourceKey ImageEyeUndefinedSelectedKey = new(typeof(ResourceKeys), "ImageEyeUndefinedSelectedKey");
    public static readonly ComponentResourceKey ImageEyeLockVisibleKey = new(typeof(ResourceKeys), "ImageEyeLockVisibleKey");
    public static readonly ComponentResourceKey ImageSmallUnLockKey = new(typeof(ResourceKeys), "ImageSmallUnLockKey");
    public static readonly ComponentResourceKey ImageSmallLockKey = new(typeof(ResourceKeys), "ImageSmallLockKey");
    public static readonly ComponentResourceKey ImageSyncOnKey = new(typeof(ResourceKeys), "ImageSyncOnKey");
    public static readonly ComponentResourceKey ImageSyncOffKey = new(typeof(ResourceKeys), "ImageSyncOffKey");
    /// <summary>
    /// Grey versions of the eye, small lock and sync images use separate ids, so the coloured and
    /// grey sets can differ.
    /// </summary>
    public static readonly ComponentResourceKey ImageGreyEyeVisibleKey = new(typeof(ResourceKeys), "ImageGreyEyeVisibleKey");
    public static readonly ComponentResourceKey ImageGreyEyeInvisibleKey = new(typeof(ResourceKeys), "ImageGreyEyeInvisibleKey");
    public static readonly ComponentResourceKey ImageGreySmallUnLockKey = new(typeof(ResourceKeys), "ImageGreySmallUnLockKey");
    public static readonly ComponentResourceKey ImageGreySmallLockKey = new(typeof(ResourceKeys), "ImageGreySmallLockKey");
    public static readonly ComponentResourceKey ImageGreySyncOnKey = new(typeof(ResourceKeys), "ImageGreySyncOnKey");
    public static readonly ComponentResourceKey ImageGreySyncOffKey = new(typeof(ResourceKeys), "ImageGreySyncOffKey");
    /// <summary>
    /// Action images: probe, delete, update, edit, undo, redo, settings and dissolve.
    /// </summary>
    public static readonly ComponentResourceKey ImageProbeKey = new(typeof(ResourceKeys), "ImageProbeKey");
    public static readonly ComponentResourceKey ImageDeleteKey = new(typeof(ResourceKeys), "ImageDeleteKey");
    public static readonly ComponentResourceKey ImageUpdateKey = new(typeof(ResourceKeys), "ImageUpdateKey");
    public static readonly ComponentResourceKey ImageEditKey = new(typeof(ResourceKeys), "ImageEditKey");
    public static readonly ComponentResourceKey ImageUndoKey = new(typeof(ResourceKeys), "ImageUndoKey");
    public static readonly ComponentResourceKey ImageRedoKey = new(typeof(ResourceKeys), "ImageRedoKey");
    public static readonly ComponentResourceKey ImageSettingsKey = new(typeof(ResourceKeys), "ImageSettingsKey");
    public static readonly ComponentResourceKey ImageDissolveKey = new(typeof(ResourceKeys), "ImageDissolveKey");
    /// <summary>
    /// Playback images: rewind, play, pause, and next and prior frame.
    /// </summary>
    public static readonly ComponentResourceKey ImageRewindKey = new(typeof(ResourceKeys), "ImageRewindKey");
    public static readonly ComponentResourceKey ImagePlayKey = new(typeof(ResourceKeys), "ImagePlayKey");
    public static readonly ComponentResourceKey ImagePauseKey = new(typeof(ResourceKeys), "ImagePauseKey");
    public static readonly ComponentResourceKey ImagePlayNextFrameKey = new(typeof(ResourceKeys), "ImagePlayNextFrameKey");
    public static readonly ComponentResourceKey ImagePlayPriorFrameKey = new(typeof(ResourceKeys), "ImagePlayPriorFrameKey");
    /// <summary>
    /// Move images for the four directions.
    /// </summary>
    public static readonly ComponentResourceKey ImageMoveUpKey = new(typeof(ResourceKeys), "ImageMoveUpKey");
    public static readonly ComponentResourceKey ImageMoveDownKey = new(typeof(ResourceKeys), "ImageMoveDownKey");
    public static readonly ComponentResourceKey ImageMoveLeftKey = new(typeof(ResourceKeys), "ImageMoveLeftKey");
    public static readonly ComponentResourceKey ImageMoveRightKey = new(typeof(ResourceKeys), "ImageMoveRightKey");
    /// <summary>
    /// One set of alignment images, with horizontal left, center and right and vertical top, center
    /// and bottom. A second set with the words in another order follows a few lines below, and the
    /// two sets have different ids.
    /// </summary>
    public static readonly ComponentResourceKey ImageHorizontalAlignmentLeftKey = new(typeof(ResourceKeys), "ImageHorizontalAlignmentLeftKey");
    public static readonly ComponentResourceKey ImageHorizontalAlignmentCenterKey = new(typeof(ResourceKeys), "ImageHorizontalAlignmentCenterKey");
    public static readonly ComponentResourceKey ImageHorizontalAlignmentRightKey = new(typeof(ResourceKeys), "ImageHorizontalAlignmentRightKey");
    public static readonly ComponentResourceKey ImageVerticalAlignmentTopKey = new(typeof(ResourceKeys), "ImageVerticalAlignmentTopKey");
    public static readonly ComponentResourceKey ImageVerticalAlignmentCenterKey = new(typeof(ResourceKeys), "ImageVerticalAlignmentCenterKey");
    public static readonly ComponentResourceKey ImageVerticalAlignmentBottomKey = new(typeof(ResourceKeys), "ImageVerticalAlignmentBottomKey");
    /// <summary>
    /// Images for a function parameter and for a filter, with the filter also having a geometry
    /// key.
    /// </summary>
    public static readonly ComponentResourceKey ImageFuncParameterKey = new(typeof(ResourceKeys), "ImageFuncParameterKey");
    public static readonly ComponentResourceKey ImageFilterGeometryKey = new(typeof(ResourceKeys), "ImageFilterGeometryKey");
    public static readonly ComponentResourceKey ImageFilterKey = new(typeof(ResourceKeys), "ImageFilterKey");
    /// <summary>
    /// Two selection scopes, each with a geometry key and an image key, four distinct ids in total.
    /// </summary>
    public static readonly ComponentResourceKey ImageSelectionOpenedDocumentsSameProjectGeometryKey = new(typeof(ResourceKeys), "ImageSelectionOpenedDocumentsSameProjectGeometryKey");
    public static readonly ComponentResourceKey ImageSelectionActiveDocumentOnlyGeometryKey = new(typeof(ResourceKeys), "ImageSelectionActiveDocumentOnlyGeometryKey");
    public static readonly ComponentResourceKey ImageSelectionOpenedDocumentsSameProjectKey = new(typeof(ResourceKeys), "ImageSelectionOpenedDocumentsSameProjectKey");
    public static readonly ComponentResourceKey ImageSelectionActiveDocumentOnlyKey = new(typeof(ResourceKeys), "ImageSelectionActiveDocumentOnlyKey");
    /// <summary>
    /// The second alignment set, ids ordered Alignment then direction, distinct from the
    /// HorizontalAlignment set above.
    /// </summary>
    public static readonly ComponentResourceKey ImageAlignmentHorizontalLeftKey = new(typeof(ResourceKeys), "ImageAlignmentHorizontalLeftKey");
    public static readonly ComponentResourceKey ImageAlignmentHorizontalCenterKey = new(typeof(ResourceKeys), "ImageAlignmentHorizontalCenterKey");
    public static readonly ComponentResourceKey ImageAlignmentHorizontalRightKey = new(typeof(ResourceKeys), "ImageAlignmentHorizontalRightKey");
    public static readonly ComponentResourceKey ImageAlignmentVerticalTopKey = new(typeof(ResourceKeys), "ImageAlignmentVerticalTopKey");
    public static readonly ComponentResourceKey ImageAlignmentVerticalCenterKey = new(typeof(ResourceKeys), "ImageAlignmentVerticalCenterKey");
    public static readonly ComponentResourceKey ImageAlignmentVerticalBottomKey = new(typeof(ResourceKeys), "ImageAlignmentVerticalBottomKey");
    /// <summary>
    /// Nine polygon alignment images covering a three by three grid of top, center and bottom
    /// against left, center and right. The middle cell is named only Center.
    /// </summary>
    public static readonly ComponentResourceKey ImageAlignmentPolyTopLeftKey = new(typeof(ResourceKeys), "ImageAlignmentPolyTopLeftKey");
    public static readonly ComponentResourceKey ImageAlignmentPolyTopCenterKey = new(typeof(ResourceKeys), "ImageAlignmentPolyTopCenterKey");
    public static readonly ComponentResourceKey ImageAlignmentPolyTopRightKey = new(typeof(ResourceKeys), "ImageAlignmentPolyTopRightKey");
    public static readonly ComponentResourceKey ImageAlignmentPolyCenterLeftKey = new(typeof(ResourceKeys), "ImageAlignmentPolyCenterLeftKey");
    public static readonly ComponentResourceKey ImageAlignmentPolyCenterKey = new(typeof(ResourceKeys), "ImageAlignmentPolyCenterKey");
    public static readonly ComponentResourceKey ImageAlignmentPolyCenterRightKey = new(typeof(ResourceKeys), "ImageAlignmentPolyCenterRightKey");
    public static readonly ComponentResourceKey ImageAlignmentPolyBottomLeftKey = new(typeof(ResourceKeys), "ImageAlignmentPolyBottomLeftKey");
    public static readonly ComponentResourceKey ImageAlignmentPolyBottomCenterKey = new(typeof(ResourceKeys), "ImageAlignmentPolyBottomCenterKey");
    public static readonly ComponentResourceKey ImageAlignmentPolyBottomRightKey = new(typeof(ResourceKeys), "ImageAlignmentPolyBottomRightKey");
    /// <summary>
    /// Folder selection image, followed by icons for project, user, board and system.
    /// </summary>
    public static readonly ComponentResourceKey ImageFolderSelectKey = new(typeof(ResourceKeys), "ImageFolderSelectKey");
    public static readonly ComponentResourceKey ImageIconProjectKey = new(typeof(ResourceKeys), "ImageIconProjectKey");
    public static readonly ComponentResourceKey ImageIconUserKey = new(typeof(ResourceKeys), "ImageIconUserKey");
    public static readonly ComponentResourceKey ImageIconPcbKey = new(typeof(ResourceKeys), "ImageIconPcbKey");
    public static readonly ComponentResourceKey ImageIconSystemKey = new(typeof(ResourceKeys), "ImageIconSystemKey");
    /// <summary>
    /// Arrow images for left, top, right and bottom.
    /// </summary>
    public static readonly ComponentResourceKey ImageArrowLeftKey = new(typeof(ResourceKeys), "ImageArrowLeftKey");
    public static readonly ComponentResourceKey ImageArrowTopKey = new(typeof(ResourceKeys), "ImageArrowTopKey");
    public static readonly ComponentResourceKey ImageArrowRightKey = new(typeof(ResourceKeys), "ImageArrowRightKey");
    public static readonly ComponentResourceKey ImageArrowBottomKey = new(typeof(ResourceKeys), "ImageArrowBottomKey");
    /// <summary>
    /// Scroll bar arrow keys for four directions, separate from the grid scroll arrow geometries
    /// above.
    /// </summary>
    public static readonly ComponentResourceKey ScrollBarArrowUpKey = new(typeof(ResourceKeys), "ScrollBarArrowUpKey");
    public static readonly ComponentResourceKey ScrollBarArrowDownKey = new(typeof(ResourceKeys), "ScrollBarArrowDownKey");
    public static readonly ComponentResourceKey ScrollBarArrowLeftKey = new(typeof(ResourceKeys), "ScrollBarArrowLeftKey");
    public static readonly ComponentResourceKey ScrollBarArrowRightKey = new(typeof(ResourceKeys), "ScrollBarArrowRightKey");
    /// <summary>
    /// Style keys for the properties panel expander, with and without a header.
    /// </summary>
    public static readonly ComponentResourceKey PanelPropertiesExpanderStyleKey = new(typeof(ResourceKeys), "PanelPropertiesExpanderStyleKey");
    public static readonly ComponentResourceKey PanelPropertiesExpanderWithNoHeaderStyleKey = new(typeof(ResourceKeys), "PanelPropertiesExpanderWithNoHeaderStyleKey");
    //constants

    public static readonly string DoubleToGridLengthConverter = "DoubleToGridLengthConverter";

    /// <summary>
    /// Message images for warning, error, confirmation and information. The field names carry no
    /// Key suffix, and each id equals its field name.
    /// </summary>
    public static readonly ComponentResourceKey ImageMessageWarning = new(typeof(ResourceKeys), "ImageMessageWarning");
    public static readonly ComponentResourceKey ImageMessageError = new(typeof(ResourceKeys), "ImageMessageError");
    public static readonly ComponentResourceKey ImageMessageConfirmation = new(typeof(ResourceKeys), "ImageMessageConfirmation");
    public static readonly ComponentResourceKey ImageMessageInformation = new(typeof(ResourceKeys), "ImageMessageInformation");

    #region Able to remove

    /// <summary>
    /// Numbered image brushes 1 to 8, a separate id set from the obsolete ImageColor1Key to
    /// ImageColor8Key.
    /// </summary>
    public static readonly ComponentResourceKey ImageBrush1Key = new(typeof(ResourceKeys), "ImageBrush1Key");
    public static readonly ComponentResourceKey ImageBrush2Key = new(typeof(ResourceKeys), "ImageBrush2Key");
    public static readonly ComponentResourceKey ImageBrush3Key = new(typeof(ResourceKeys), "ImageBrush3Key");
    public static readonly ComponentResourceKey ImageBrush4Key = new(typeof(ResourceKeys), "ImageBrush4Key");
    public static readonly ComponentResourceKey ImageBrush5Key = new(typeof(ResourceKeys), "ImageBrush5Key");
    public static readonly ComponentResourceKey ImageBrush6Key = new(typeof(ResourceKeys), "ImageBrush6Key");
    public static readonly ComponentResourceKey ImageBrush7Key = new(typeof(ResourceKeys), "ImageBrush7Key");
    public static readonly ComponentResourceKey ImageBrush8Key = new(typeof(ResourceKeys), "ImageBrush8Key");
    /// <summary>
    /// Filter control brushes for group type, first operand and clause operation.
    /// </summary>
    public static readonly ComponentResourceKey FilterControlGroupTypeBrushKey = new(typeof(ResourceKeys), "FilterControlGroupTypeBrushKey");
    public static readonly ComponentResourceKey FilterControlFirstOperandBrushKey = new(typeof(ResourceKeys), "FilterControlFirstOperandBrushKey");
    public static readonly ComponentResourceKey FilterControlClauseOperationBrushKey = new(typeof(ResourceKeys), "FilterControlClauseOperationBrushKey");
    /// <summary>
    /// Print icon keys for a simple layer, a layer set, a page, an all-layers page and a drill
    /// page.
    /// </summary>
    public static readonly ComponentResourceKey PCBPrintSimpleLayerIconKey = new(typeof(ResourceKeys), "PCBPrintSimpleLayerIconKey");
    public static readonly ComponentResourceKey PCBPrintLayerSetIconKey = new(typeof(ResourceKeys), "PCBPrintLayerSetIconKey");
    public static readonly ComponentResourceKey PCBPrintPageIconKey = new(typeof(ResourceKeys), "PCBPrintPageIconKey");
    public static readonly ComponentResourceKey PCBPrintAllLayersPageIconKey = new(typeof(ResourceKeys), "PCBPrintAllLayersPageIconKey");
    public static readonly ComponentResourceKey PCBPrintDrillPageIconKey = new(typeof(ResourceKeys), "PCBPrintDrillPageIconKey");
    /// <summary>
    /// Validation error and warning icon keys, distinct from the obsolete
    /// ValidationErrorIconGlyphKey and ValidationWarningIconGlyphKey.
    /// </summary>
    public static readonly ComponentResourceKey ValidationErrorIconKey = new(typeof(ResourceKeys), "ValidationErrorIconKey");
    public static readonly ComponentResourceKey ValidationWarningIconKey = new(typeof(ResourceKeys), "ValidationWarningIconKey");
    /// <summary>
    /// Same id as the obsolete GridColumnHeaderSortUpGlyph field, so both select one resource. C#
    /// code can only use this field because the other is an error-level obsolete member.
    /// </summary>
    public static readonly ComponentResourceKey GridColumnHeaderSortUpGlyphKey = new(typeof(ResourceKeys), "GridColumnHeaderSortUpGlyphKey");
    /// <summary>
    /// Shares its id with the obsolete GridColumnHeaderSortDownGlyph field.
    /// </summary>
    public static readonly ComponentResourceKey GridColumnHeaderSortDownGlyphKey = new(typeof(ResourceKeys), "GridColumnHeaderSortDownGlyphKey");
    /// <summary>
    /// Shares the id SortUpGlyphKey with the obsolete SortUpGlyph field; SortDownGlyphKey below
    /// does the same with SortDownGlyph.
    /// </summary>
    public static readonly ComponentResourceKey SortUpGlyphKey = new(typeof(ResourceKeys), "SortUpGlyphKey");
    public static readonly ComponentResourceKey SortDownGlyphKey = new(typeof(ResourceKeys), "SortDownGlyphKey");
    /// <summary>
    /// Up and down arrow glyphs for the numeric up-down control; its arrow brush is an obsolete key
    /// above.
    /// </summary>
    public static readonly ComponentResourceKey NumericUpDownArrowUpGlyphKey = new(typeof(ResourceKeys), "NumericUpDownArrowUpGlyphKey");
    public static readonly ComponentResourceKey NumericUpDownArrowDownGlyphKey = new(typeof(ResourceKeys), "NumericUpDownArrowDownGlyphKey");

    #endregion

    #region Images

    /// <summary>
    /// Images region: download and clock images.
    /// </summary>
    public static readonly ComponentResourceKey ImageDownloadKey = new(typeof(ResourceKeys), "ImageDownloadKey");
    public static readonly ComponentResourceKey ImageClockKey = new(typeof(ResourceKeys), "ImageClockKey");
    /// <summary>
    /// Corner link image for interactive routing.
    /// </summary>
    public static readonly ComponentResourceKey InteractiveRoutingImageCornerLinkKey = new(typeof(ResourceKeys), "InteractiveRoutingImageCornerLinkKey");
    /// <summary>
    /// Main images for routing, diff-pair routing, arcs, fills, tracks and embedded board arrays.
    /// </summary>
    public static readonly ComponentResourceKey PcbInteractiveRoutingMainImageKey = new(typeof(ResourceKeys), "PcbInteractiveRoutingMainImageKey");
    public static readonly ComponentResourceKey PcbDiffPairRoutingMainImageKey = new(typeof(ResourceKeys), "PcbDiffPairRoutingMainImageKey");
    public static readonly ComponentResourceKey PcbArcMainImageKey = new(typeof(ResourceKeys), "PcbArcMainImageKey");
    public static readonly ComponentResourceKey PcbFillMainImageKey = new(typeof(ResourceKeys), "PcbFillMainImageKey");
    public static readonly ComponentResourceKey PcbTrackMainImageKey = new(typeof(ResourceKeys), "PcbTrackMainImageKey");
    public static readonly ComponentResourceKey PcbEmbeddedBoardArrayMainImageKey = new(typeof(ResourceKeys), "PcbEmbeddedBoardArrayMainImageKey");
    /// <summary>
    /// Polygon pour images in hatched, solid and outlined forms.
    /// </summary>
    public static readonly ComponentResourceKey PcbPolygonPourHatchedImageKey = new(typeof(ResourceKeys), "PcbPolygonPourHatchedImageKey");
    public static readonly ComponentResourceKey PcbPolygonPourSolidImageKey = new(typeof(ResourceKeys), "PcbPolygonPourSolidImageKey");
    public static readonly ComponentResourceKey PcbPolygonPourOutlinedImageKey = new(typeof(ResourceKeys), "PcbPolygonPourOutlinedImageKey");
    /// <summary>
    /// Active route images covering diff-pair and single-ended routes, each with arc and line
    /// forms, four ids in all.
    /// </summary>
    public static readonly ComponentResourceKey PcbActiveRouteDiffPairArcImageKey = new(typeof(ResourceKeys), "PcbActiveRouteDiffPairArcImageKey");
    public static readonly ComponentResourceKey PcbActiveRouteDiffPairLineImageKey = new(typeof(ResourceKeys), "PcbActiveRouteDiffPairLineImageKey");
    public static readonly ComponentResourceKey PcbActiveRouteSingleEndedArcImageKey = new(typeof(ResourceKeys), "PcbActiveRouteSingleEndedArcImageKey");
    public static readonly ComponentResourceKey PcbActiveRouteSingleEndedLineImageKey = new(typeof(ResourceKeys), "PcbActiveRouteSingleEndedLineImageKey");
    /// <summary>
    /// Shielding and stitching images, plus an image for placing an object from a file. The ids
    /// match the field names exactly.
    /// </summary>
    public static readonly ComponentResourceKey PcbShieldingImageKey = new(typeof(ResourceKeys), "PcbShieldingImageKey");
    public static readonly ComponentResourceKey PcbStichingImageKey = new(typeof(ResourceKeys), "PcbStichingImageKey");
    public static readonly ComponentResourceKey PcbObjectFromFileImageKey = new(typeof(ResourceKeys), "PcbObjectFromFileImageKey");
    /// <summary>
    /// Net tuning images with lines, rounded corners or arcs, repeated for diff pairs. Each id
    /// copies its field name exactly, including its spelling.
    /// </summary>
    public static readonly ComponentResourceKey PcbNetTuningWithLinesImageKey = new(typeof(ResourceKeys), "PcbNetTuningWithLinesImageKey");
    public static readonly ComponentResourceKey PcbNetTuningWithRoundedImageKey = new(typeof(ResourceKeys), "PcbNetTuningWithRoundedImageKey");
    public static readonly ComponentResourceKey PcbNetTuningWithArcImageKey = new(typeof(ResourceKeys), "PcbNetTuningWithArcImageKey");
    public static readonly ComponentResourceKey PcbNetTuningDiffPairWithLinesImageKey = new(typeof(ResourceKeys), "PcbNetTuningDiffPairWithLinesImageKey");
    public static readonly ComponentResourceKey PcbNetTuningDiffPairWithRoundedImageKey = new(typeof(ResourceKeys), "PcbNetTuningDiffPairWithRoundedImageKey");
    public static readonly ComponentResourceKey PcbNetTuninDiffPairgWithArcImageKey = new(typeof(ResourceKeys), "PcbNetTuninDiffPairgWithArcImageKey");
    //Keys for SchDocument images
    public static readonly ComponentResourceKey SchPolylineImageKey = new(typeof(ResourceKeys), "SchPolylineImageKey");
    /// <summary>
    /// Schematic drawing images: arc, elliptical arc, ellipse, pin, port and harness connector. The
    /// polyline key above belongs to the same group.
    /// </summary>
    public static readonly ComponentResourceKey SchArcImageKey = new(typeof(ResourceKeys), "SchArcImageKey");
    public static readonly ComponentResourceKey SchEllipticalArcImageKey = new(typeof(ResourceKeys), "SchEllipticalArcImageKey");
    public static readonly ComponentResourceKey SchElipseImageKey = new(typeof(ResourceKeys), "SchElipseImageKey");
    public static readonly ComponentResourceKey SchPinImageKey = new(typeof(ResourceKeys), "SchPinImageKey");
    public static readonly ComponentResourceKey SchPortImageKey = new(typeof(ResourceKeys), "SchPortImageKey");
    public static readonly ComponentResourceKey SchHarnessConnectorImageKey = new(typeof(ResourceKeys), "SchHarnessConnectorImageKey");
    /// <summary>
    /// Power port images, one per port style: circle, arrow, bar, wave, power ground, signal ground
    /// and earth.
    /// </summary>
    public static readonly ComponentResourceKey SchPowerPortImageCircleKey = new(typeof(ResourceKeys), "SchPowerPortImageCircleKey");
    public static readonly ComponentResourceKey SchPowerPortImageArrowKey = new(typeof(ResourceKeys), "SchPowerPortImageArrowKey");
    public static readonly ComponentResourceKey SchPowerPortImageBarKey = new(typeof(ResourceKeys), "SchPowerPortImageBarKey");
    public static readonly ComponentResourceKey SchPowerPortImageWaveKey = new(typeof(ResourceKeys), "SchPowerPortImageWaveKey");
    public static readonly ComponentResourceKey SchPowerPortImagePowerGroundKey = new(typeof(ResourceKeys), "SchPowerPortImagePowerGroundKey");
    public static readonly ComponentResourceKey SchPowerPortImageSignalGroundKey = new(typeof(ResourceKeys), "SchPowerPortImageSignalGroundKey");
    public static readonly ComponentResourceKey SchPowerPortImageEarthKey = new(typeof(ResourceKeys), "SchPowerPortImageEarthKey");
    /// <summary>
    /// Power port styles with Gost in the name (arrow, power ground, earth and bar) have their own
    /// ids apart from the plain styles above.
    /// </summary>
    public static readonly ComponentResourceKey SchPowerPortImageGostArrowKey = new(typeof(ResourceKeys), "SchPowerPortImageGostArrowKey");
    public static readonly ComponentResourceKey SchPowerPortImageGostPowerGroundKey = new(typeof(ResourceKeys), "SchPowerPortImageGostPowerGroundKey");
    public static readonly ComponentResourceKey SchPowerPortImageGostEarthKey = new(typeof(ResourceKeys), "SchPowerPortImageGostEarthKey");
    public static readonly ComponentResourceKey SchPowerPortImageGostBarKey = new(typeof(ResourceKeys), "SchPowerPortImageGostBarKey");

    /// <summary>
    /// Font size for the message panel of the explorer.
    /// </summary>
    public static readonly ComponentResourceKey VaultExplorerMessagePanelFontSizeKey = new(typeof(ResourceKeys), "VaultExplorerMessagePanelFontSizeKey");
    //Key for getting the file linked folder data
    public static readonly ComponentResourceKey StorageManagerLinkedFolderDataKey = new(typeof(ResourceKeys), "StorageManagerLinkedFolderDataKey");
    //Key for getting the folder expander
    public static readonly ComponentResourceKey StorageManagerExpanderKey = new(typeof(ResourceKeys), "StorageManagerExpanderKey");

    /// <summary>
    /// Flip images for left-up and right-down.
    /// </summary>
    public static readonly ComponentResourceKey MbaFlipLeftUpImageKey = new(typeof(ResourceKeys), "MbaFlipLeftUpImageKey");
    public static readonly ComponentResourceKey MbaFlipRightDownImageKey = new(typeof(ResourceKeys), "MbaFlipRightDownImageKey");
    /// <summary>
    /// Left and right arrow images for the pin mapper.
    /// </summary>
    public static readonly ComponentResourceKey FpgaPinMapperArrowLeftImageKey = new(typeof(ResourceKeys), "FpgaPinMapperArrowLeftImageKey");
    public static readonly ComponentResourceKey FpgaPinMapperArrowRightImageKey = new(typeof(ResourceKeys), "FpgaPinMapperArrowRightImageKey");
    /// <summary>
    /// Server item images for component, symbol, footprint, simulation, component template and
    /// datasheet. A matching folder image for each follows below under separate ids.
    /// </summary>
    public static readonly ComponentResourceKey ServerComponentImageKey = new(typeof(ResourceKeys), "ServerComponentImageKey");
    public static readonly ComponentResourceKey ServerSymbolImageKey = new(typeof(ResourceKeys), "ServerSymbolImageKey");
    public static readonly ComponentResourceKey ServerFootprintImageKey = new(typeof(ResourceKeys), "ServerFootprintImageKey");
    public static readonly ComponentResourceKey ServerSimulationImageKey = new(typeof(ResourceKeys), "ServerSimulationImageKey");
    public static readonly ComponentResourceKey ServerComponentTemplateImageKey = new(typeof(ResourceKeys), "ServerComponentTemplateImageKey");
    public static readonly ComponentResourceKey ServerDatasheetImageKey = new(typeof(ResourceKeys), "ServerDatasheetImageKey");
    /// <summary>
    /// Folder images, a generic one plus one per item kind listed above.
    /// </summary>
    public static readonly ComponentResourceKey ServerGenericFolderImageKey = new(typeof(ResourceKeys), "ServerGenericFolderImageKey");
    public static readonly ComponentResourceKey ServerComponentFolderImageKey = new(typeof(ResourceKeys), "ServerComponentFolderImageKey");
    public static readonly ComponentResourceKey ServerSymbolFolderImageKey = new(typeof(ResourceKeys), "ServerSymbolFolderImageKey");
    public static readonly ComponentResourceKey ServerFootprintFolderImageKey = new(typeof(ResourceKeys), "ServerFootprintFolderImageKey");
    public static readonly ComponentResourceKey ServerSimulationFolderImageKey = new(typeof(ResourceKeys), "ServerSimulationFolderImageKey");
    public static readonly ComponentResourceKey ServerComponentTemplateFolderImageKey = new(typeof(ResourceKeys), "ServerComponentTemplateFolderImageKey");
    public static readonly ComponentResourceKey ServerDatasheetFolderImageKey = new(typeof(ResourceKeys), "ServerDatasheetFolderImageKey");
    /// <summary>
    /// Component type image for the server listing.
    /// </summary>
    public static readonly ComponentResourceKey ServerComponentTypeImageKey = new(typeof(ResourceKeys), "ServerComponentTypeImageKey");

    /// <summary>
    /// Images for cloud projects, a server, a custom server and one more service entry.
    /// </summary>
    public static readonly ComponentResourceKey CloudProjectsImageKey = new(typeof(ResourceKeys), "CloudProjectsImageKey");
    public static readonly ComponentResourceKey AfsServerImageKey = new(typeof(ResourceKeys), "AfsServerImageKey");
    public static readonly ComponentResourceKey AfsServerCustomImageKey = new(typeof(ResourceKeys), "AfsServerCustomImageKey");
    public static readonly ComponentResourceKey A365ImageKey = new(typeof(ResourceKeys), "A365ImageKey");

    /// <summary>
    /// Share snapshot icon.
    /// </summary>
    public static readonly ComponentResourceKey ShareSnapshotIconKey = new(typeof(ResourceKeys), "ShareSnapshotIconKey");

    /// <summary>
    /// Copy-to-clipboard image; the paste image below has its own id.
    /// </summary>
    public static readonly ComponentResourceKey ClipboardCopyImageKey = new(typeof(ResourceKeys), "ClipboardCopyImageKey");

    public static readonly ComponentResourceKey ClipboardPasteImageKey = new(typeof(ResourceKeys), "ClipboardPasteImageKey");

    #endregion

}
